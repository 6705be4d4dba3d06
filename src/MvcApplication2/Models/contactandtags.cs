using System.Collections.Generic;

namespace MvcApplication2.Models
{
    /// <summary>
    /// Bundles the three lists for one view. The lists are kept as the references passed in.
    /// </summary>
    public class contactandtags
    {
        public List<userCTag> ctags;
        public List<userFTag> ftags;
        public List<contact> contacts;

        public contactandtags(List<userCTag> ctags, List<userFTag> ftags, List<contact> contacts)
        {
            this.ctags = ctags;
            this.ftags = ftags;
            this.contacts = contacts;
        }
    }
}
