using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using MvcApplication2.Models;

namespace MvcApplication2
{
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            // Missing parts of the path fall back to Home/Index, and id may be left out.
            RouteTable.Routes.MapRoute(
                "Default",
                "{controller}/{action}/{id}",
                new { controller = "Home", action = "Index", id = UrlParameter.Optional });

            using (var db = new Database1Entities2())
            {
                // Creates the tables from the model if the database is absent; an existing
                // database is left as it is.
                db.Database.EnsureCreated();
            }
        }
    }
}
