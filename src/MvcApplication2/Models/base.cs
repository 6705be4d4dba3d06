using System.Collections.Generic;
using System.Linq;

namespace MvcApplication2.Models
{
    public class @base
    {
        /// <summary>
        /// Each instance opens its own context.
        /// </summary>
        Database1Entities2 db = new Database1Entities2();

        /// <summary>
        /// Returns an empty list, not null, when the user has no tags.
        /// </summary>
        public List<userCTag> getallctag(int id)
        {
            return (from x in db.userCTags where x.uid == id select x).ToList();
        }

        public List<userFTag> getallftag(int id)
        {
            return (from x in db.userFTags where x.uid == id select x).ToList();
        }
    }
}
