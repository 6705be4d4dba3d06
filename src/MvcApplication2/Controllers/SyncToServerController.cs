/*
 * Controller with a single Index action that does no work and only renders its default view with
 * no model.
 */
using Google.GData.Client;
using Google.GData.Contacts;
using MvcApplication2.Models;
using System;
using System.Data.SqlClient;
using System.Web.Mvc;

namespace MvcApplication2.Controllers
{
    public class SyncToServerController : Controller
    {
        // synctoserver
        public ActionResult Index()
        {
            return View();

        }

    }
}
