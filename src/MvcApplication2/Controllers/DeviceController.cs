using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Web.Http;
using System.Web.Mvc;
using Google.GData.Client;
using Google.GData.Extensions;
using Google.Contacts;
using Google.GData.Contacts;
using MvcApplication2.Models;


namespace MvcApplication2.Controllers
{
    /// <summary>
    /// MVC controller that exposes each per-user table as GET reads returning JSON, and as POST
    /// writes that either add one row or replace all of a user's rows. Read actions return the JSON
    /// literal false both when the login id is unknown and when it has no rows, so a client cannot
    /// tell those two cases apart.
    /// </summary>
    public class DeviceController : Controller
    {
        /// <summary>
        /// Only the tag reads use c; every other action queries dbnew directly.
        /// </summary>
        @base c = new @base();

        
       /// <summary>
       /// These public fields are overwritten by each tag read, so their contents only reflect the
       /// most recent call on this controller instance.
       /// </summary>
       public List<userCTag> lt1 = new List<userCTag>();
       public List<userFTag> lt1f = new List<userFTag>();
        /// <summary>
        /// One context serves every action on this controller instance, so entities read or changed
        /// by one action stay tracked by it.
        /// </summary>
        public Database1Entities2 dbnew = new Database1Entities2();


        /// <summary>
        /// Returns the raw contact rows of login i. The pattern repeated below: confirm the login
        /// exists, then filter the table by uid equal to that login's Id.
        /// </summary>
        public JsonResult getdbcontact(string i)
        {

            // int.Parse throws on a null, empty or non-numeric i, and also on values outside the
            // Int32 range, so a bad id surfaces as an exception instead of the false reply.
            int id = int.Parse(i);
            var user = (from x in dbnew.logins where x.Id == id select x).ToList();
            if (user.Count > 0)
            {
                login log = user.First();
                var contactlist = (from x in dbnew.contacts where x.uid == log.Id select x).ToList();
                if (contactlist.Count > 0)
                {
                    // AllowGet is required because MVC refuses to serialize JSON for GET requests
                    // unless told otherwise.
                    return Json(contactlist, JsonRequestBehavior.AllowGet);
                }
                return Json(false, JsonRequestBehavior.AllowGet);
            }
            return Json(false, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Same rows as getdbcontact but wrapped in contactsync. The wrapper is built even when the
        /// list is empty, so this action answers false only for an unknown login.
        /// </summary>
        public JsonResult getdbcontactsync(string i)
        {

            int id = int.Parse(i);
            var user = (from x in dbnew.logins where x.Id == id select x).ToList();
            
            if (user.Count > 0)
            {
                login log = user.First();
                var query = (from x in dbnew.contacts where x.uid == log.Id select x);
                  // Each row is copied field by field into a new contact, so the serialized
                  // objects carry exactly these sixteen fields. Any contact property not listed
                  // here keeps its default value in the reply.
                  List<contact> contactlist = new List<contact>();
                  foreach (var i1 in query)
                  {
                      contact v = new contact();
                      v.Id = i1.Id;
                      v.uid = i1.uid;
                      v.firstName = i1.firstName;
                      v.middleName = i1.middleName;
                      v.lastName = i1.lastName;
                      v.dob = i1.dob;
                      v.note = i1.note;
                      v.phoneticFirstName = i1.phoneticFirstName;
                      v.phoneticMiddleName = i1.phoneticMiddleName;
                      v.phoneticLastName = i1.phoneticLastName;
                      v.prefix = i1.prefix;
                      v.suffix = i1.suffix;
                      v.nickName = i1.nickName;
                      v.jobTitle = i1.jobTitle;
                      v.company = i1.company;
                      v.department = i1.department;
                      contactlist.Add(v);
                  
                  }
                  contactsync w = new contactsync(contactlist);
                   return Json(w, JsonRequestBehavior.AllowGet);
            }
            return Json(false, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns the single login row for id i with the password cleared.
        /// </summary>
        public JsonResult getdblogin(string i)
        {
            int id = int.Parse(i);
            var user = (from x in dbnew.logins where x.Id == id select x).ToList();


            if (user.Count > 0)
            {
                login log = user.First();

                // Cleared before serializing so the stored salt:hash string never leaves the
                // server. The tracked entity is modified here but not saved, because this method
                // never calls SaveChanges.
                log.password = null;

                    return Json(log, JsonRequestBehavior.AllowGet);
            }
            return Json(false, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Tag lists come from c.getallctag rather than dbnew. Unlike the other reads, there is no
        /// login existence check, so an unknown id simply yields an empty list and then false.
        /// </summary>
        public JsonResult getdbuserCTag(string i)
        {
            int id = int.Parse(i);
            lt1 = c.getallctag(id);
            

            if (lt1.Count > 0)
            {
                return Json(lt1, JsonRequestBehavior.AllowGet);
            }
            return Json(false, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Unlike the other sync reads, this one never answers false. An empty tag list still
        /// produces a userctagsync wrapping an empty list.
        /// </summary>
        public JsonResult getdbuserCTagsync(string i)
        {
            int id = int.Parse(i);
            List<userCTag> u1 = new List<userCTag>();
            lt1 = c.getallctag(id);
             foreach (var i1 in lt1)
                {
            // Copies only Id, cTagName and uid into new objects, so the reply holds just those
            // fields.
            userCTag val = new userCTag();
            val.Id = i1.Id;
            val.cTagName = i1.cTagName;
            val.uid = i1.uid;
            u1.Add(val);
                }
             userctagsync sync = new userctagsync(u1);
            return Json(sync, JsonRequestBehavior.AllowGet);
        }
        public JsonResult getdbuserfTag(string i)
        {
            int id = int.Parse(i);
            lt1f = c.getallftag(id);
            if (lt1f.Count > 0)
            {
                return Json(lt1f, JsonRequestBehavior.AllowGet);
            }
            return Json(false, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Copies Id, fTagName and uid into new userFTag objects. Unlike getdbuserCTagsync, an
        /// empty result answers false instead of an empty wrapper.
        /// </summary>
        public JsonResult getdbuserfTagsync(string i)
        {
            int id = int.Parse(i);
            
            List<userFTag> lt1fsync = new List<userFTag>();
            lt1f = c.getallftag(id);
            foreach (var i1 in lt1f)
              {
                  userFTag val = new userFTag();
                  val.Id = i1.Id;
                  val.fTagName = i1.fTagName;
                  val.uid = i1.uid;
                
                  lt1fsync.Add(val);
              }
            
                if (lt1fsync.Count > 0)
                {
                    userftagsync syncft=new userftagsync(lt1fsync);
                    return Json(syncft, JsonRequestBehavior.AllowGet);
                }
                return Json(false, JsonRequestBehavior.AllowGet);
            
        }
        public JsonResult getdbcontactctag(string i)
        {
            int id = int.Parse(i);
            var user = (from x in dbnew.logins where x.Id == id select x).ToList();

            if (user.Count > 0)
            {
                login log = user.First();
                var contactctaglist = (from x in dbnew.contactCTags where x.uid == log.Id select x).ToList();
                if (contactctaglist.Count > 0)
                {
                    return Json(contactctaglist, JsonRequestBehavior.AllowGet);
                }
                return Json(false, JsonRequestBehavior.AllowGet);
            }
            return Json(false, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Sync variant: same filter as getdbcontactctag, with the list wrapped in contactctagsync.
        /// Raw entities are passed to the wrapper without copying.
        /// </summary>
        public JsonResult getdbcontactctagsync(string i)
        {
            int id = int.Parse(i);
            var user = (from x in dbnew.logins where x.Id == id select x).ToList();

            if (user.Count > 0)
            {
                login log = user.First();
                var contactctaglist = (from x in dbnew.contactCTags where x.uid == log.Id select x).ToList();
                if (contactctaglist.Count > 0)
                { contactctagsync contactctagsync=new contactctagsync(contactctaglist);
                    return Json(contactctagsync, JsonRequestBehavior.AllowGet);
                }
                return Json(false, JsonRequestBehavior.AllowGet);
            }
            return Json(false, JsonRequestBehavior.AllowGet);
        }

        public JsonResult getdbftagdetails(string i)
        {
            int id = int.Parse(i);
            var user = (from x in dbnew.logins where x.Id == id select x).ToList();

            if (user.Count > 0)
            {
                login log = user.First();
                List<fTagDetail> ftag = new List<fTagDetail>();
                ftag = (from x in dbnew.fTagDetails where x.uid == log.Id select x).ToList();
                if (ftag.Count > 0)
                {
                    return Json(ftag, JsonRequestBehavior.AllowGet);
                }
                return Json(false, JsonRequestBehavior.AllowGet);
            }
            return Json(false, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Sync variants from here on return false for both a missing login and an empty table, and
        /// pass the queried entities straight into their wrapper type.
        /// </summary>
        public JsonResult getdbftagdetailssync(string i)
        {
            int id = int.Parse(i);
            var user = (from x in dbnew.logins where x.Id == id select x).ToList();

            if (user.Count > 0)
            {
                login log = user.First();
                List<fTagDetail> ftag = new List<fTagDetail>();
                ftag = (from x in dbnew.fTagDetails where x.uid == log.Id select x).ToList();
                if (ftag.Count > 0)
                {
                    ftagdetailssync ftagdetailssync=new ftagdetailssync(ftag);
                    return Json(ftagdetailssync, JsonRequestBehavior.AllowGet);
                }
                return Json(false, JsonRequestBehavior.AllowGet);
            }
            return Json(false, JsonRequestBehavior.AllowGet);
        }





        public JsonResult getdbmobilenum(string i)
        {
            int id = int.Parse(i);
            var user = (from x in dbnew.logins where x.Id == id select x).ToList();

            if (user.Count > 0)
            {
                 List<mobileNo>u2=new List<mobileNo>();
                login log = user.First();
               
                u2 = (from x in dbnew.mobileNoes where x.uid == log.Id select x).ToList();
                if (u2.Count > 0)
                {
                    return Json(u2, JsonRequestBehavior.AllowGet);
                }
                return Json(false, JsonRequestBehavior.AllowGet);
            }
            return Json(false, JsonRequestBehavior.AllowGet);
        }

        public JsonResult getdbmobilenumsync(string i)
        {
            int id = int.Parse(i);
            var user = (from x in dbnew.logins where x.Id == id select x).ToList();

            if (user.Count > 0)
            {
                List<mobileNo> u2 = new List<mobileNo>();
                login log = user.First();

                u2 = (from x in dbnew.mobileNoes where x.uid == log.Id select x).ToList();
                if (u2.Count > 0)
                {
                    mobilenumsync  syncm=new mobilenumsync(u2);
                    return Json(syncm, JsonRequestBehavior.AllowGet);
                }
                return Json(false, JsonRequestBehavior.AllowGet);
            }
            return Json(false, JsonRequestBehavior.AllowGet);
        }



        
        public JsonResult getdbaddresses(string i)
        {
            int id = int.Parse(i);
            var user = (from x in dbnew.logins where x.Id == id select x).ToList();

            if (user.Count > 0)
            {
                List<address> a1 = new List<address>();
                login log = user.First();
                a1 = (from x in dbnew.addresses where x.uid == log.Id select x).ToList();
                if (a1.Count > 0)
                {
                    return Json(a1, JsonRequestBehavior.AllowGet);
                }
                return Json(false, JsonRequestBehavior.AllowGet);
            }
            return Json(false, JsonRequestBehavior.AllowGet);
        }

        public JsonResult getdbaddressessync(string i)
        {
            int id = int.Parse(i);
            var user = (from x in dbnew.logins where x.Id == id select x).ToList();

            if (user.Count > 0)
            {
                List<address> a1 = new List<address>();
                login log = user.First();
                a1 = (from x in dbnew.addresses where x.uid == log.Id select x).ToList();
                if (a1.Count > 0)
                {
                    addressessync a2=new addressessync(a1);
                    return Json(a2, JsonRequestBehavior.AllowGet);
                }
                return Json(false, JsonRequestBehavior.AllowGet);
            }
            return Json(false, JsonRequestBehavior.AllowGet);
        }

        public JsonResult getdbdates(string i)
        {
            int id = int.Parse(i);
            var user = (from x in dbnew.logins where x.Id == id select x).ToList();

            if (user.Count > 0)
            {
                List<date> a1 = new List<date>();
                login log = user.First();
                a1 = (from x in dbnew.dates where x.uid == log.Id select x).ToList();
                if (a1.Count > 0)
                {
                    return Json(a1, JsonRequestBehavior.AllowGet);
                }
                return Json(false, JsonRequestBehavior.AllowGet);
            }
            return Json(false, JsonRequestBehavior.AllowGet);
        }

        public JsonResult getdbdatessync(string i)
        {
            int id = int.Parse(i);
            var user = (from x in dbnew.logins where x.Id == id select x).ToList();

            if (user.Count > 0)
            {
                List<date> a1 = new List<date>();
                login log = user.First();
                a1 = (from x in dbnew.dates where x.uid == log.Id select x).ToList();
                if (a1.Count > 0)
                {
                    datessync   a2=new datessync(a1);
                    return Json(a2, JsonRequestBehavior.AllowGet);
                }
                return Json(false, JsonRequestBehavior.AllowGet);
            }
            return Json(false, JsonRequestBehavior.AllowGet);
        }
        public JsonResult getdbemail(string i)
        {
            int id = int.Parse(i);
            var user = (from x in dbnew.logins where x.Id == id select x).ToList();

            if (user.Count > 0)
            {
                List<email> e1 = new List<email>();
                login log = user.First();
                e1 = (from x in dbnew.emails where x.uid == log.Id select x).ToList();
                if (e1.Count > 0)
                {
                    return Json(e1, JsonRequestBehavior.AllowGet);
                }
                return Json(false, JsonRequestBehavior.AllowGet);
            }
            return Json(false, JsonRequestBehavior.AllowGet);
        }


        public JsonResult getdbemailsync(string i)
        {
            int id = int.Parse(i);
            var user = (from x in dbnew.logins where x.Id == id select x).ToList();

            if (user.Count > 0)
            {
                List<email> e1 = new List<email>();
                login log = user.First();
                e1 = (from x in dbnew.emails where x.uid == log.Id select x).ToList();
                if (e1.Count > 0)
                {
                    return Json(new emailsync(e1), JsonRequestBehavior.AllowGet);
                }
                return Json(false, JsonRequestBehavior.AllowGet);
            }
            return Json(false, JsonRequestBehavior.AllowGet);
        }

        public JsonResult getdburl(string i)
        {
            int id = int.Parse(i);
            var user = (from x in dbnew.logins where x.Id == id select x).ToList();

            if (user.Count > 0)
            {
                List<url> u1 = new List<url>();
                login log = user.First();
                u1 = (from x in dbnew.urls where x.uid == log.Id select x).ToList();
                if (u1.Count > 0)
                {
                    return Json(u1, JsonRequestBehavior.AllowGet);
                }
                return Json(false, JsonRequestBehavior.AllowGet);
            }
            return Json(false, JsonRequestBehavior.AllowGet);
        }

        public JsonResult getdburlsync(string i)
        {
            int id = int.Parse(i);
            var user = (from x in dbnew.logins where x.Id == id select x).ToList();

            if (user.Count > 0)
            {
                List<url> u1 = new List<url>();
                login log = user.First();
                u1 = (from x in dbnew.urls where x.uid == log.Id select x).ToList();
                if (u1.Count > 0)
                {
                    urlsync syncu = new urlsync(u1);
                    return Json(syncu, JsonRequestBehavior.AllowGet);
                }
                return Json(false, JsonRequestBehavior.AllowGet);
            }
            return Json(false, JsonRequestBehavior.AllowGet);
        }

        public JsonResult getdbrelativename(string i)
        {
            int id = int.Parse(i);
            var user = (from x in dbnew.logins where x.Id == id select x).ToList();

            if (user.Count > 0)
            {
                List<relativeName> rn = new List<relativeName>();
                login log = user.First();
                rn = (from x in dbnew.relativeNames where x.uid == log.Id select x).ToList();
                if (rn.Count > 0)
                {
                    return Json(rn, JsonRequestBehavior.AllowGet);
                }
                return Json(false, JsonRequestBehavior.AllowGet);
            }
            return Json(false, JsonRequestBehavior.AllowGet);
        }

        public JsonResult getdbrelativenamesync(string i)
        {
            int id = int.Parse(i);
            var user = (from x in dbnew.logins where x.Id == id select x).ToList();

            if (user.Count > 0)
            {
                List<relativeName> rn = new List<relativeName>();
                login log = user.First();
                rn = (from x in dbnew.relativeNames where x.uid == log.Id select x).ToList();
                if (rn.Count > 0)
                {
                    relativenamesync rnsync = new relativenamesync(rn);
                    return Json(rnsync, JsonRequestBehavior.AllowGet);
                }
                return Json(false, JsonRequestBehavior.AllowGet);
            }
            return Json(false, JsonRequestBehavior.AllowGet);
        }

        public JsonResult getdbsocialprofile(string i)
        {
            int id = int.Parse(i);
            var user = (from x in dbnew.logins where x.Id == id select x).ToList();

            if (user.Count > 0)
            {
                List<socialProfile> s1 = new List<socialProfile>();
                login log = user.First();
                s1 = (from x in dbnew.socialProfiles where x.uid == log.Id select x).ToList();
                if (s1.Count > 0)
                {
                    return Json(s1, JsonRequestBehavior.AllowGet);
                }
                return Json(false, JsonRequestBehavior.AllowGet);
            }
            return Json(false, JsonRequestBehavior.AllowGet);
        }
        public JsonResult getdbsocialprofilesync(string i)
        {
            int id = int.Parse(i);
            var user = (from x in dbnew.logins where x.Id == id select x).ToList();

            if (user.Count > 0)
            {
                List<socialProfile> s1 = new List<socialProfile>();
                login log = user.First();
                s1 = (from x in dbnew.socialProfiles where x.uid == log.Id select x).ToList();
                if (s1.Count > 0)
                {
                    socialProfilesync s2 = new socialProfilesync(s1);
                    return Json(s2, JsonRequestBehavior.AllowGet);
                }
                return Json(false, JsonRequestBehavior.AllowGet);
            }
            return Json(false, JsonRequestBehavior.AllowGet);
        }



        /// <summary>
        /// Label tables are offered only in raw form; there is no sync variant for them.
        /// </summary>
        public JsonResult getdbmobilenolabel(string i)
        {
            int id = int.Parse(i);
            var user = (from x in dbnew.logins where x.Id == id select x).ToList();

            if (user.Count > 0)
            {
                List<mobileNoLabel> m1 = new List<mobileNoLabel>();
                login log = user.First();
                m1 = (from x in dbnew.mobileNoLabels where x.uid == log.Id select x).ToList();
                if (m1.Count > 0)
                {
                    return Json(m1, JsonRequestBehavior.AllowGet);
                }
                return Json(false, JsonRequestBehavior.AllowGet);
            }
            return Json(false, JsonRequestBehavior.AllowGet);
        }

        public JsonResult getdbaddresslabel(string i)
        {
            int id = int.Parse(i);
            var user = (from x in dbnew.logins where x.Id == id select x).ToList();

            if (user.Count > 0)
            {
                List<addressLabel> a2 = new List<addressLabel>();
                login log = user.First();
                a2 = (from x in dbnew.addressLabels where x.uid == log.Id select x).ToList();
                if (a2.Count > 0)
                {
                    return Json(a2, JsonRequestBehavior.AllowGet);
                }
                return Json(false, JsonRequestBehavior.AllowGet);
            }
            return Json(false, JsonRequestBehavior.AllowGet);
        }

        public JsonResult getdbdatelabel(string i)
        {
            int id = int.Parse(i);
            var user = (from x in dbnew.logins where x.Id == id select x).ToList();

            if (user.Count > 0)
            {
                List<dateLabel> a2 = new List<dateLabel>();
                login log = user.First();
                a2 = (from x in dbnew.dateLabels where x.uid == log.Id select x).ToList();
                if (a2.Count > 0)
                {
                    return Json(a2, JsonRequestBehavior.AllowGet);
                }
                return Json(false, JsonRequestBehavior.AllowGet);
            }
            return Json(false, JsonRequestBehavior.AllowGet);
        }

        public JsonResult getdbemaillabel(string i)
        {
            int id = int.Parse(i);
            var user = (from x in dbnew.logins where x.Id == id select x).ToList();

            if (user.Count > 0)
            {
                List<emailLabel> e2 = new List<emailLabel>();
                login log = user.First();
                e2 = (from x in dbnew.emailLabels where x.uid == log.Id select x).ToList();
                if (e2.Count > 0)
                {
                    return Json(e2, JsonRequestBehavior.AllowGet);
                }
                return Json(false, JsonRequestBehavior.AllowGet);
            }
            return Json(false, JsonRequestBehavior.AllowGet);
        }
        public JsonResult getdbrelativenamelabel(string i)
        {
            int id = int.Parse(i);
            var user = (from x in dbnew.logins where x.Id == id select x).ToList();

            if (user.Count > 0)
            {
                List<relativeNameLabel> rn1 = new List<relativeNameLabel>();
                login log = user.First();
                rn1 = (from x in dbnew.relativeNameLabels where x.uid == log.Id select x).ToList();
                if (rn1.Count > 0)
                {
                    return Json(rn1, JsonRequestBehavior.AllowGet);
                }
                return Json(false, JsonRequestBehavior.AllowGet);
            }
            return Json(false, JsonRequestBehavior.AllowGet);
        }
        public JsonResult getdbsocialprofilelabel(string i)
        {
            int id = int.Parse(i);
            var user = (from x in dbnew.logins where x.Id == id select x).ToList();

            if (user.Count > 0)
            {
                List<socialProfileLabel> s2 = new List<socialProfileLabel>();
                login log = user.First();
                s2 = (from x in dbnew.socialProfileLabels where x.uid == log.Id select x).ToList();
                if (s2.Count > 0)
                {
                    return Json(s2, JsonRequestBehavior.AllowGet);
                }
                return Json(false, JsonRequestBehavior.AllowGet);
            }
            return Json(false, JsonRequestBehavior.AllowGet);
        }
        public JsonResult getdburllabel(string i)
        {
            int id = int.Parse(i);
            var user = (from x in dbnew.logins where x.Id == id select x).ToList();

            if (user.Count > 0)
            {
                List<urlLabel> u1 = new List<urlLabel>();
                login log = user.First();
                u1 = (from x in dbnew.urlLabels where x.uid == log.Id select x).ToList();
                if (u1.Count > 0)
                {
                    return Json(u1, JsonRequestBehavior.AllowGet);
                }
                return Json(false, JsonRequestBehavior.AllowGet);
            }
            return Json(false, JsonRequestBehavior.AllowGet);
        }

       
        
       

        //data retreival over.


        //data sending starts here  -->  

        public string signup([FromBody]login a)
        {
            // Every new account starts active regardless of what the client sent in isActive.
            a.isActive = 1;
            // A fresh 16-byte random salt is drawn per signup, so two users with the same password
            // still end up with different stored values.
            byte[] salt = new byte[16];
            new RNGCryptoServiceProvider().GetBytes(salt);
            // Stored form is base64(salt) + ":" + base64(PBKDF2-SHA256 with 10000 iterations and a
            // 32-byte output). 16 bytes encode to 24 base64 characters and 32 bytes to 44, so the
            // stored string is 24 + 1 + 44 = 69 characters. Checking a password requires splitting
            // on ':' and rerunning the same derivation with the same iteration count and length.
            // If the password is null it is stored as null.
            if (a.password != null)
                a.password = Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(new Rfc2898DeriveBytes(a.password, salt, 10000, HashAlgorithmName.SHA256).GetBytes(32));
           
            // Ids are assigned here as the current maximum plus one, or 1 for an empty table. The
            // client's a.Id is always replaced.
            a.Id = dbnew.logins.Any() ? (dbnew.logins.Max(x => x.Id) + 1) : 1;
            dbnew.logins.Add(a);
            dbnew.SaveChanges();
            // Reads the new row back by user name and the exact stored string. Because the salt is
            // random, this string is unique to this insert, so the lookup finds this row even when
            // the user name repeats.
            int id = dbnew.logins.FirstOrDefault(x => x.userName.Equals(a.userName) && x.password.Equals(a.password)).Id;
            // The id's digits contain no braces, so String.Format returns them unchanged. The
            // reply is just the new id as text, for example "42".
            string result = String.Format(id.ToString(),0);
            return result;

        }

        /// <summary>
        /// Inserts a single contact exactly as sent. No uid or login check is made here.
        /// </summary>
        public string postcontacts([FromBody] contact v)
        {
          
            dbnew.contacts.Add(v);
            dbnew.SaveChanges();
           
            // With no placeholder in the format string, String.Format returns it as is. The extra
            // 0 is ignored and the reply is always this fixed text.
            string result = String.Format("evlevik", 0);
            return result;

        }

        /// <summary>
        /// Replaces every contact of uid i with the posted list. The delete and the insert run in
        /// one transaction, so the user is never left with a half-replaced set.
        /// </summary>
        public string postcontactslist(string i, [FromBody] List<contact> cl)
        {
            int id = int.Parse(i);
            // The using declaration disposes tx at method exit. If any step throws before Commit,
            // disposing rolls back both the deletes and the inserts.
            using var tx = dbnew.Database.BeginTransaction();
            var user = (from x in dbnew.contacts where x.uid == id select x).ToList();
            foreach (var item in user)
            {
                dbnew.contacts.Remove(item);
            }
            // Deletes are flushed before any insert is queued, so the inserts execute against a
            // table already cleared for this uid, all within the same transaction.
            dbnew.SaveChanges();
            
            // A missing or null body is treated as an empty list, so the call then just clears all
            // of the user's rows. Posted rows are added with whatever uid they carry; i only
            // selects what gets deleted.
            foreach (var item in cl ?? new List<contact>())
            {
                dbnew.contacts.Add(item);
            }
            dbnew.SaveChanges();
            // Nothing is visible to other connections until this commit succeeds.
            tx.Commit();
            string result = String.Format("evlevik", 0);
            return result;

        }

        /// <summary>
        /// Same replace-all pattern as postcontactslist, applied to userCTags. The same pattern is
        /// used for every *list action below, each on its own table.
        /// </summary>
        public string postuserctaglist(string i, [FromBody] List<userCTag> cl)
        {
            int id = int.Parse(i);
            using var tx = dbnew.Database.BeginTransaction();
            var user = (from x in dbnew.userCTags where x.uid == id select x).ToList();
            foreach (var item in user)
            {
                dbnew.userCTags.Remove(item);
            }
            dbnew.SaveChanges();
            foreach (var item in cl ?? new List<userCTag>())
            {
                dbnew.userCTags.Add(item);
            }
             dbnew.SaveChanges();
            tx.Commit();
            string result = String.Format("evlevik", 0);
            return result;

        }

        public string postuserftaglist(string i, [FromBody] List<userFTag> cl)
        {

            int id = int.Parse(i);
            using var tx = dbnew.Database.BeginTransaction();
            var user = (from x in dbnew.userFTags where x.uid == id select x).ToList();
            foreach (var item in user)
            {
                dbnew.userFTags.Remove(item);
            }
            dbnew.SaveChanges();
            foreach (var item in cl ?? new List<userFTag>())
            {
                dbnew.userFTags.Add(item);
            }
            dbnew.SaveChanges();
            tx.Commit();
            string result = String.Format("evlevik", 0);
            return result;

        }
        /// <summary>
        /// Single-row adds like this one are not wrapped in a transaction. A SaveChanges failure
        /// throws, and nothing is written.
        /// </summary>
        public string postuserctag([FromBody] userCTag cl)
        {
            dbnew.userCTags.Add(cl);
            dbnew.SaveChanges();
            string result = String.Format("evlevik", 0);
            return result;

        }

        public string postuserftag([FromBody] userFTag cl)
        {
            dbnew.userFTags.Add(cl);
            dbnew.SaveChanges();
            string result = String.Format("evlevik", 0);
            return result;

        }



        public string postcontactctaglist(string i,[FromBody] List<contactCTag> cl)
        {


            int id = int.Parse(i);
            using var tx = dbnew.Database.BeginTransaction();
            var user = (from x in dbnew.contactCTags where x.uid == id select x).ToList();
            foreach (var item in user)
            {
                dbnew.contactCTags.Remove(item);
            }
            dbnew.SaveChanges();
            foreach (var item in cl ?? new List<contactCTag>())
            {
                dbnew.contactCTags.Add(item);
            }
            dbnew.SaveChanges();
            tx.Commit();
            string result = String.Format("evlevik", 0);
            return result;

        }
        public string postcontactctag([FromBody] contactCTag cl)
        {
            dbnew.contactCTags.Add(cl);
            dbnew.SaveChanges();
            string result = String.Format("evlevik", 0);
            return result;

        }
        public string postftagdetailslist(string i,[FromBody] List<fTagDetail> cl)
        {

            int id = int.Parse(i);
            using var tx = dbnew.Database.BeginTransaction();
            var user = (from x in dbnew.fTagDetails where x.uid == id select x).ToList();
            foreach (var item in user)
            {
                dbnew.fTagDetails.Remove(item);
            }
            dbnew.SaveChanges();
            foreach (var item in cl ?? new List<fTagDetail>())
            {
                dbnew.fTagDetails.Add(item);
            }
            dbnew.SaveChanges();
            tx.Commit();
            string result = String.Format("evlevik", 0);
            return result;

        }
        public string postftagdetails([FromBody] fTagDetail cl)
        {
            dbnew.fTagDetails.Add(cl);
            dbnew.SaveChanges();
            string result = String.Format("evlevik", 0);
            return result;

        }


        public string postmobilenumslist(string i,[FromBody] List<mobileNo> cl)
        {

            int id = int.Parse(i);
            using var tx = dbnew.Database.BeginTransaction();
            var user = (from x in dbnew.mobileNoes where x.uid == id select x).ToList();
            foreach (var item in user)
            {
                dbnew.mobileNoes.Remove(item);
            }
            dbnew.SaveChanges();
            foreach (var item in cl ?? new List<mobileNo>())
            {
                dbnew.mobileNoes.Add(item);
            }
            dbnew.SaveChanges();
            tx.Commit();
            string result = String.Format("evlevik", 0);
            return result;

        }
        /// <summary>
        /// Label lists are replaced the same way as data lists, keyed by uid i and run in their own
        /// transaction.
        /// </summary>
        public string postmobilenumslabellist(string i, [FromBody] List<mobileNoLabel> cl)
        {

            int id = int.Parse(i);
            using var tx = dbnew.Database.BeginTransaction();
            var user = (from x in dbnew.mobileNoLabels where x.uid == id select x).ToList();
            foreach (var item in user)
            {
                dbnew.mobileNoLabels.Remove(item);
            }
            dbnew.SaveChanges();
            foreach (var item in cl ?? new List<mobileNoLabel>())
            {
                dbnew.mobileNoLabels.Add(item);
            }
            dbnew.SaveChanges();
            tx.Commit();
            string result = String.Format("evlevik", 0);
            return result;

        }
        /// <summary>
        /// Single-row adds of mobile numbers, addresses, dates, emails, relative names, urls and
        /// social profiles and their labels reply with an empty string, not the fixed text used by
        /// the tag and contact adds.
        /// </summary>
        public string postmobilenums([FromBody] mobileNo c)
        {
           dbnew.mobileNoes.Add(c);
            dbnew.SaveChanges();

            return "";

        }
        public string postmobilenumslabel([FromBody] mobileNoLabel c)
        {

            dbnew.mobileNoLabels.Add(c);
            dbnew.SaveChanges();

            return "";

        }

        public string postaddresslist(string i,[FromBody] List<address> cl)
        {
            int id = int.Parse(i);
            using var tx = dbnew.Database.BeginTransaction();
            var user = (from x in dbnew.addresses where x.uid == id select x).ToList();
            foreach (var item in user)
            {
                dbnew.addresses.Remove(item);
            }
            dbnew.SaveChanges();
            foreach (var item in cl ?? new List<address>())
            {
                dbnew.addresses.Add(item);
            }
            dbnew.SaveChanges();
            tx.Commit();
            string result = String.Format("evlevik", 0);
            return result;

        }
        public string postaddresslabellist(string i, [FromBody] List<addressLabel> cl)
        {
            int id = int.Parse(i);
            using var tx = dbnew.Database.BeginTransaction();
            var user = (from x in dbnew.addressLabels where x.uid == id select x).ToList();
            foreach (var item in user)
            {
                dbnew.addressLabels.Remove(item);
            }
            dbnew.SaveChanges();
            foreach (var item in cl ?? new List<addressLabel>())
            {
                dbnew.addressLabels.Add(item);
            }
            dbnew.SaveChanges();
            tx.Commit();
            string result = String.Format("evlevik", 0);
            return result;

        }
        public string postaddress([FromBody] address c)
        {
            dbnew.addresses.Add(c);
            dbnew.SaveChanges();
            return "";

        }
        public string postaddresslabel([FromBody] addressLabel c)
        {
            dbnew.addressLabels.Add(c);
            dbnew.SaveChanges();
            return "";

        }

        public string postdateslist(string i, [FromBody] List<date> cl)
        {
            int id = int.Parse(i);
            using var tx = dbnew.Database.BeginTransaction();
            var user = (from x in dbnew.dates where x.uid == id select x).ToList();
            foreach (var item in user)
            {
                dbnew.dates.Remove(item);
            }
            dbnew.SaveChanges();
            foreach (var item in cl ?? new List<date>())
            {
                dbnew.dates.Add(item);
            }
            dbnew.SaveChanges();
            tx.Commit();
            string result = String.Format("evlevik", 0);
            return result;

        }
        public string postdateslabelist(string i, [FromBody] List<dateLabel> cl)
        {
            int id = int.Parse(i);
            using var tx = dbnew.Database.BeginTransaction();
            var user = (from x in dbnew.dateLabels where x.uid == id select x).ToList();
            foreach (var item in user)
            {
                dbnew.dateLabels.Remove(item);
            }
            dbnew.SaveChanges();
            foreach (var item in cl ?? new List<dateLabel>())
            {
                dbnew.dateLabels.Add(item);
            }
            dbnew.SaveChanges();
            tx.Commit();
            string result = String.Format("evlevik", 0);
            return result;

        }
        public string postdates([FromBody] date c)
        {
            dbnew.dates.Add(c);
            dbnew.SaveChanges();
            return "";

        }
        public string postdateslabel([FromBody] dateLabel c)
        {
            dbnew.dateLabels.Add(c);
            dbnew.SaveChanges();
            return "";

        }

        public string postemaillist(string i, [FromBody] List<email> cl)
        {
            int id = int.Parse(i);
            using var tx = dbnew.Database.BeginTransaction();
            var user = (from x in dbnew.emails where x.uid == id select x).ToList();
            foreach (var item in user)
            {
                dbnew.emails.Remove(item);
            }
            dbnew.SaveChanges();
            foreach (var item in cl ?? new List<email>())
            {
                dbnew.emails.Add(item);
            }
            dbnew.SaveChanges();
            tx.Commit();
            string result = String.Format("evlevik", 0);
            return result;

        }
        public string postemaillabellist(string i,[FromBody] List<emailLabel> cl)
        {
            int id = int.Parse(i);
            using var tx = dbnew.Database.BeginTransaction();
            var user = (from x in dbnew.emailLabels where x.uid == id select x).ToList();
            foreach (var item in user)
            {
                dbnew.emailLabels.Remove(item);
            }
            dbnew.SaveChanges();
            foreach (var item in cl ?? new List<emailLabel>())
            {
                dbnew.emailLabels.Add(item);
            }
            dbnew.SaveChanges();
            tx.Commit();
            string result = String.Format("evlevik", 0);
            return result;

        }
        public string postemail([FromBody] email c)
        {
            dbnew.emails.Add(c);
            dbnew.SaveChanges();
            return "";

        }
        public string postemaillabel([FromBody] emailLabel c)
        {
            dbnew.emailLabels.Add(c);
            dbnew.SaveChanges();
            return "";

        }

        public string postrelativenamelist(string i, [FromBody] List<relativeName> cl)
        {
            int id = int.Parse(i);
            using var tx = dbnew.Database.BeginTransaction();
            var user = (from x in dbnew.relativeNames where x.uid == id select x).ToList();
            foreach (var item in user)
            {
                dbnew.relativeNames.Remove(item);
            }
            dbnew.SaveChanges();
            foreach (var item in cl ?? new List<relativeName>())
            {
                dbnew.relativeNames.Add(item);
            }
            dbnew.SaveChanges();
            tx.Commit();
            string result = String.Format("evlevik", 0);
            return result;

        }
        public string postrelativenamelabellist(string i, [FromBody] List<relativeNameLabel> cl)
        {
            int id = int.Parse(i);
            using var tx = dbnew.Database.BeginTransaction();
            var user = (from x in dbnew.relativeNameLabels where x.uid == id select x).ToList();
            foreach (var item in user)
            {
                dbnew.relativeNameLabels.Remove(item);
            }
            dbnew.SaveChanges();
            foreach (var item in cl ?? new List<relativeNameLabel>())
            {
                dbnew.relativeNameLabels.Add(item);
            }
            dbnew.SaveChanges();
            tx.Commit();
            string result = String.Format("evlevik", 0);
            return result;

        }
        public string postrelativename([FromBody] relativeName c)
        {
            dbnew.relativeNames.Add(c);
            dbnew.SaveChanges();
            return "";

        }
        public string postrelativenamelabel([FromBody] relativeNameLabel c)
        {
            dbnew.relativeNameLabels.Add(c);
            dbnew.SaveChanges();
            return "";

        }

        public string posturllist(string i, [FromBody] List<url> cl)
        {
            int id = int.Parse(i);
            using var tx = dbnew.Database.BeginTransaction();
            var user = (from x in dbnew.urls where x.uid == id select x).ToList();
            foreach (var item in user)
            {
                dbnew.urls.Remove(item);
            }
            dbnew.SaveChanges();
            foreach (var item in cl ?? new List<url>())
            {
                dbnew.urls.Add(item);
            }
            dbnew.SaveChanges();
            tx.Commit();
            string result = String.Format("evlevik", 0);
            return result;

        }
        public string posturllabellist(string i, [FromBody] List<urlLabel> cl)
        {
            int id = int.Parse(i);
            using var tx = dbnew.Database.BeginTransaction();
            var user = (from x in dbnew.urlLabels where x.uid == id select x).ToList();
            foreach (var item in user)
            {
                dbnew.urlLabels.Remove(item);
            }
            dbnew.SaveChanges();
            foreach (var item in cl ?? new List<urlLabel>())
            {
                dbnew.urlLabels.Add(item);
            }
            dbnew.SaveChanges();
            tx.Commit();
            string result = String.Format("evlevik", 0);
            return result;

        }
        public string posturl([FromBody] url c)
        {
            dbnew.urls.Add(c);
            dbnew.SaveChanges();
            return "";

        }
        public string posturllabel([FromBody] urlLabel c)
        {
            dbnew.urlLabels.Add(c);
            dbnew.SaveChanges();
            return "";

        }

        public string postsocialprofilelist(string i, [FromBody] List<socialProfile> cl)
        {
            int id = int.Parse(i);
            using var tx = dbnew.Database.BeginTransaction();
            var user = (from x in dbnew.socialProfiles where x.uid == id select x).ToList();
            foreach (var item in user)
            {
                dbnew.socialProfiles.Remove(item);
            }
            dbnew.SaveChanges();
            foreach (var item in cl ?? new List<socialProfile>())
            {
                dbnew.socialProfiles.Add(item);
            }
            dbnew.SaveChanges();
            tx.Commit();
            string result = String.Format("evlevik", 0);
            return result;

        }
        public string postsocialprofilelabellist(string i, [FromBody] List<socialProfileLabel> cl)
        {
            int id = int.Parse(i);
            using var tx = dbnew.Database.BeginTransaction();
            var user = (from x in dbnew.socialProfileLabels where x.uid == id select x).ToList();
            foreach (var item in user)
            {
                dbnew.socialProfileLabels.Remove(item);
            }
            dbnew.SaveChanges();
            foreach (var item in cl ?? new List<socialProfileLabel>())
            {
                dbnew.socialProfileLabels.Add(item);
            }
            dbnew.SaveChanges();
            tx.Commit();
            string result = String.Format("evlevik", 0);
            return result;

        }
        public string postsocialprofile([FromBody] socialProfile c)
        {
            dbnew.socialProfiles.Add(c);
            dbnew.SaveChanges();
            return "";

        }
        public string postsocialprofilelabel([FromBody] socialProfileLabel c)
        {
            dbnew.socialProfileLabels.Add(c);
            dbnew.SaveChanges();
            return "";

        }

        /// <summary>
        /// Echoes the posted string unchanged and touches no table.
        /// </summary>
        public string postwholedb([FromBody] string a)
        {
            return a;

        }



        

        /// <summary>
        /// Removes the rows for uid i from the contact, tag, contact-tag, tag-detail, mobile,
        /// address, url, relative-name, social-profile, date and email tables. Only the tables
        /// listed here are cleared; the *Label tables keep their rows. The login row itself is also
        /// left in place.
        /// </summary>
        public string deletecontactsync(string i)
        {
            // The uid is taken as given, with no check that a login with this id exists. An
            // unknown id just removes nothing.
            int id = int.Parse(i);
            var user = (from x in dbnew.contacts where x.uid == id select x).ToList();
            foreach (var item in user)
            {
                dbnew.contacts.Remove(item);
            }
            

            var user3 = (from x in dbnew.userFTags where x.uid == id select x).ToList();
            foreach (var item in user3)
            {
                dbnew.userFTags.Remove(item);
            }
           

            var user1 = (from x in dbnew.userCTags where x.uid == id select x).ToList();
            foreach (var item in user1)
            {
                dbnew.userCTags.Remove(item);
            }
            

            var user5 = (from x in dbnew.contactCTags where x.uid == id select x).ToList();
            foreach (var item in user5)
            {
                dbnew.contactCTags.Remove(item);
            }
            

            var user6 = (from x in dbnew.fTagDetails where x.uid == id select x).ToList();
            foreach (var item in user6)
            {
                dbnew.fTagDetails.Remove(item);
            }
            

            var user7 = (from x in dbnew.mobileNoes where x.uid == id select x).ToList();
            foreach (var item in user7)
            {
                dbnew.mobileNoes.Remove(item);
            }

            

            var user8 = (from x in dbnew.addresses where x.uid == id select x).ToList();
            foreach (var item in user8)
            {
                dbnew.addresses.Remove(item);
            }
            
            var user9 = (from x in dbnew.urls where x.uid == id select x).ToList();
            foreach (var item in user9)
            {
                dbnew.urls.Remove(item);
            }
            
            var user10 = (from x in dbnew.relativeNames where x.uid == id select x).ToList();
            foreach (var item in user10)
            {
                dbnew.relativeNames.Remove(item);
            }
            

            var user11 = (from x in dbnew.socialProfiles where x.uid == id select x).ToList();
            foreach (var item in user11)
            {
                dbnew.socialProfiles.Remove(item);
            }
            

            var user12 = (from x in dbnew.dates where x.uid == id select x).ToList();
            foreach (var item in user12)
            {
                dbnew.dates.Remove(item);
            }
            

            // This query is enumerated directly by the foreach instead of being copied into a list
            // first, unlike the other tables above.
            var user13 = (from x in dbnew.emails where x.uid == id select x);
            foreach (var item in user13)
            {
                dbnew.emails.Remove(item);
            }
            
            // A single SaveChanges applies every queued removal across all tables together, so
            // either all of them are written or, on failure, none are.
            dbnew.SaveChanges();
            // Hand-built JSON with the uid quoted as a string. For id 7 the reply is {"uid":"7"}.
            string result =("{\"uid\":\""+id+"\"}");
            return result;
            
         

        }

        /// <summary>
        /// Inserts one contact as sent and replies with text that embeds v.
        /// </summary>
        public string posttry([FromBody] contact v)
        {

            dbnew.contacts.Add(v);
            dbnew.SaveChanges();
            // Only {0} appears in the format, so the output is the prefix followed by v's
            // ToString(). The third argument has no placeholder and is not part of the result.
            string result = String.Format("From Server:  {0}", v, " is Registered");
            return result;

        }
    }



    
}
