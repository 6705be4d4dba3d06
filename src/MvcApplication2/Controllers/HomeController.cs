/*
 * Declares small holder classes that each wrap one list of model records, plus an MVC controller
 * whose actions return views. Index sends the view an empty contact set. gettags loads all records
 * from cx.contacts and renders them through the _Layout partial. Contacts renders its default view
 * with no model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Google.GData.Client;
using Google.Contacts;
using Google.GData.Contacts;
using System.Data.SqlClient;
using MvcApplication2.Models;
 

namespace MvcApplication2.Controllers
{
    /// <summary>
    /// The constructor stores the caller's list by reference without copying it, so changes made
    /// through either reference are seen by both; each holder class below follows the same pattern
    /// for its own record type.
    /// </summary>
    class socialProfilesync
    {
        public List<socialProfile> socialprofile;
        public socialProfilesync(List<socialProfile> socialprofile)
        {
            this.socialprofile = socialprofile;
        }
    }
    class relativenamesync
    {
        public List<relativeName> relativenames;
        public relativenamesync(List<relativeName> relativenames)
        {
            this.relativenames = relativenames;
        }
    }
    class urlsync
    {
        public List<url> url;
        public urlsync(List<url> url)
        {
            this.url = url;
        }
    }
    class emailsync
    {
        public List<email> emails;
        public emailsync(List<email> emails)
        {
            this.emails = emails;
        }
    }
    class contactsync
    {
        public List<contact> contacts;
        public contactsync(List<contact> contacts)
        {
            this.contacts = contacts;
        }
    }
    class userctagsync
    {
        public List<userCTag> userctags;
        public userctagsync(List<userCTag> userctags)
        {
            this.userctags = userctags;
        }
    }
    class userftagsync
    {
        public List<userFTag> userftags;
        public userftagsync(List<userFTag> userftags)
        {
            this.userftags = userftags;
        }
    }
    class contactctagsync
    {
        public List<contactCTag> contactctags;
        public contactctagsync(List<contactCTag> contactctags)
        {
            this.contactctags = contactctags;
        }
    }
    class ftagdetailssync
    {
        public List<fTagDetail> ftagdetails;
        public ftagdetailssync(List<fTagDetail> ftagdetails)
        {
            this.ftagdetails = ftagdetails;
        }
    }
    class mobilenumsync
    {
        public List<mobileNo> mobilenums;
        public mobilenumsync(List<mobileNo> mobilenums)
        {
            this.mobilenums = mobilenums;
        }
    }
    class addressessync
    {
        public List<address> addresses;
        public addressessync(List<address> addresses)
        {
            this.addresses = addresses;
        }
    }
    class datessync
    {
        public List<date> dates;
        public datessync(List<date> dates)
        {
            this.dates = dates;
        }
    }




    public class HomeController : BaseController
    {

        /// <summary>
        /// Created together with the controller instance, like db below, so each controller gets
        /// its own instances.
        /// </summary>
        private @base c = new @base();
        Database1Entities2 db = new Database1Entities2();
       
        /// <summary>
        /// Only Index assigns this before passing it to the view; the other actions leave it unset.
        /// </summary>
        contactandtags ct;

        public ActionResult Index()
        {
            List<contact> con = new List<contact>();
           
            // Passes null for the first two arguments and an empty, non-null contact list, so the
            // page starts out with no contacts.
            ct = new contactandtags(null, null, con);
       
            return (View(ct));
        }
        public ActionResult gettags()
        {

             // ToList runs the query at once, so every contact is loaded into memory before the
             // partial view renders rather than during rendering.
             List<contact> con = (cx.contacts.ToList());
             // Renders _Layout as a partial view, without a master layout, using the contact list
             // as its model.
             return (PartialView("_Layout", con));
        }
        public ActionResult Contacts()
        {
            return View();
        }

	}
}
