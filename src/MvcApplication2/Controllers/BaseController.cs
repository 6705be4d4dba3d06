using System.Web.Mvc;
using MvcApplication2.Models;

namespace MvcApplication2.Controllers
{
    public class BaseController : Controller
    {
        /// <summary>
        /// Each controller instance opens its own context; none is shared across requests.
        /// </summary>
        protected Database1Entities2 cx = new Database1Entities2();
    }
}
