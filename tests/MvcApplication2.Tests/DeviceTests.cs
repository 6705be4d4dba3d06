using System.Linq;
using System.Net.Http;
using System.Text.Json;
using Xunit;

namespace MvcApplication2.Tests
{
    public class DeviceTests
    {
        /// <summary>
        /// Reads each element's field as text, so numbers come back as strings such as "3".
        /// </summary>
        static string[] Values(JsonElement list, string field)
        {
            return list.EnumerateArray().Select(x => x.GetProperty(field).ToString()).ToArray();
        }

        [Fact]
        public void SignUpGivesEachNewUserAnIdOfTheirOwn()
        {
            int first = Site.SignUp(Site.NewName());
            int second = Site.SignUp(Site.NewName());

            // Ids come from the database, so two signups must never share one.
            Assert.NotEqual(first, second);
        }

        [Fact]
        public void GetdbloginReturnsThatUsersOwnLogin()
        {
            string name = Site.NewName();
            // Another user signs up first, so answering with any row other than this user's fails
            // the check.
            Site.SignUp(Site.NewName());
            int id = Site.SignUp(name);

            var login = Site.GetJson("Device/getdblogin?i=" + id);
            Assert.Equal(name, login.GetProperty("userName").GetString());
            Assert.Equal(JsonValueKind.Null, login.GetProperty("password").ValueKind);
            // An id that no login holds is answered with the text false, not with an error status.
            Assert.Equal("false", Site.Get("Device/getdblogin?i=2147483647"));
        }

        [Fact]
        public void ContactListReplacesOnlyThatUsersListAndComesDown()
        {
            int ann = Site.SignUp(Site.NewName());
            int bob = Site.SignUp(Site.NewName());
            // Both phones number their contacts from 1.
            Site.Post("Device/postcontactslist?i=" + bob, new[] { new { Id = 1, uid = bob, firstName = "Bea" } });
            // This uses the same Id as Bob's row, so replacing Ann's list must leave Bob's
            // untouched.
            Site.Post("Device/postcontactslist?i=" + ann, new[] { new { Id = 1, uid = ann, firstName = "Old" } });

            string answer = Site.Post("Device/postcontactslist?i=" + ann, new[]
            {
                new { Id = 1, uid = ann, firstName = "Amy" },
                new { Id = 2, uid = ann, firstName = "Al" },
            });

            // A successful list post always answers with this fixed text.
            Assert.Equal("evlevik", answer);
            // Row order is not guaranteed, so names are sorted before they are compared.
            Assert.Equal(new[] { "Al", "Amy" }, Values(Site.GetJson("Device/getdbcontact?i=" + ann), "firstName").OrderBy(x => x));
            Assert.Equal(new[] { "Al", "Amy" }, Values(Site.GetJson("Device/getdbcontactsync?i=" + ann).GetProperty("contacts"), "firstName").OrderBy(x => x));
            Assert.Equal(new[] { "Bea" }, Values(Site.GetJson("Device/getdbcontact?i=" + bob), "firstName"));
            // A user with no contacts gets false, not an empty array.
            Assert.Equal("false", Site.Get("Device/getdbcontact?i=999999"));

            // A list that fails to save leaves the old one; an empty list empties it.
            Assert.Throws<HttpRequestException>(() => Site.Post("Device/postcontactslist?i=" + ann, new[] { new { Id = 5, uid = ann }, new { Id = 5, uid = ann } }));
            Assert.Equal(new[] { "Al", "Amy" }, Values(Site.GetJson("Device/getdbcontact?i=" + ann), "firstName").OrderBy(x => x));
            Assert.Equal("evlevik", Site.Post("Device/postcontactslist?i=" + ann, new object[0]));
            Assert.Equal("false", Site.Get("Device/getdbcontact?i=" + ann));
        }

        [Fact]
        public void OneContactPostedAloneIsAddedToTheList()
        {
            int id = Site.SignUp(Site.NewName());
            // No Id is sent here; the database numbers the row.
            Site.Post("Device/postcontactslist?i=" + id, new[] { new { uid = id, firstName = "Amy" } });

            // postcontacts takes a single object with no i and adds it without replacing the list.
            Site.Post("Device/postcontacts", new { uid = id, firstName = "Al" });

            Assert.Equal(new[] { "Al", "Amy" }, Values(Site.GetJson("Device/getdbcontact?i=" + id), "firstName").OrderBy(x => x));
        }

        [Fact]
        public void TagsGoUpAndComeDown()
        {
            int id = Site.SignUp(Site.NewName());
            // With no tags, the CTag sync still answers an object with an empty array, while the
            // FTag sync answers false.
            Assert.Equal(0, Site.GetJson("Device/getdbuserCTagsync?i=" + id).GetProperty("userctags").GetArrayLength());
            Assert.Equal("false", Site.Get("Device/getdbuserfTagsync?i=" + id));

            Site.Post("Device/postuserctaglist?i=" + id, new[] { new { uid = id, cTagName = "family" } });
            Site.Post("Device/postuserftaglist?i=" + id, new[] { new { uid = id, fTagName = "work" } });

            Assert.Equal(new[] { "family" }, Values(Site.GetJson("Device/getdbuserCTag?i=" + id), "cTagName"));
            Assert.Equal(new[] { "family" }, Values(Site.GetJson("Device/getdbuserCTagsync?i=" + id).GetProperty("userctags"), "cTagName"));
            Assert.Equal(new[] { "work" }, Values(Site.GetJson("Device/getdbuserfTag?i=" + id), "fTagName"));
            Assert.Equal(new[] { "work" }, Values(Site.GetJson("Device/getdbuserfTagsync?i=" + id).GetProperty("userftags"), "fTagName"));
        }

        [Fact]
        public void ContactTagLinksAndFtagDetailsGoUpAndComeDown()
        {
            int id = Site.SignUp(Site.NewName());

            Site.Post("Device/postcontactctaglist?i=" + id, new[] { new { uid = id, cid = 7, cTagId = 3 } });
            Site.Post("Device/postftagdetailslist?i=" + id, new[] { new { uid = id, cid = 8, fTagId = 4 } });

            // Ints are compared as their text, by way of Values.
            Assert.Equal(new[] { "3" }, Values(Site.GetJson("Device/getdbcontactctag?i=" + id), "cTagId"));
            Assert.Equal(new[] { "7" }, Values(Site.GetJson("Device/getdbcontactctagsync?i=" + id).GetProperty("contactctags"), "cid"));
            Assert.Equal(new[] { "4" }, Values(Site.GetJson("Device/getdbftagdetails?i=" + id), "fTagId"));
            Assert.Equal(new[] { "8" }, Values(Site.GetJson("Device/getdbftagdetailssync?i=" + id).GetProperty("ftagdetails"), "cid"));
        }

        /// <summary>
        /// Columns: list post, label post, get, sync get, the array field in the sync reply, and
        /// label get. Route names are used exactly as the site spells them.
        /// </summary>
        [Theory]
        [InlineData("postmobilenumslist", "postmobilenumslabellist", "getdbmobilenum", "getdbmobilenumsync", "mobilenums", "getdbmobilenolabel")]
        [InlineData("postaddresslist", "postaddresslabellist", "getdbaddresses", "getdbaddressessync", "addresses", "getdbaddresslabel")]
        [InlineData("postdateslist", "postdateslabelist", "getdbdates", "getdbdatessync", "dates", "getdbdatelabel")]
        [InlineData("postemaillist", "postemaillabellist", "getdbemail", "getdbemailsync", "emails", "getdbemaillabel")]
        [InlineData("postrelativenamelist", "postrelativenamelabellist", "getdbrelativename", "getdbrelativenamesync", "relativenames", "getdbrelativenamelabel")]
        [InlineData("posturllist", "posturllabellist", "getdburl", "getdburlsync", "url", "getdburllabel")]
        [InlineData("postsocialprofilelist", "postsocialprofilelabellist", "getdbsocialprofile", "getdbsocialprofilesync", "socialprofile", "getdbsocialprofilelabel")]
        public void ContactDetailsAndTheirLabelsGoUpAndComeDown(string post, string postLabels, string get, string getSync, string syncField, string getLabels)
        {
            int id = Site.SignUp(Site.NewName());
            // Before anything is posted, the get answers false.
            Assert.Equal("false", Site.Get("Device/" + get + "?i=" + id));

            Site.Post("Device/" + post + "?i=" + id, new[] { new { uid = id, cid = 1, label = "home" } });
            Site.Post("Device/" + postLabels + "?i=" + id, new[] { new { uid = id, label = "cottage" } });

            Assert.Equal(new[] { "home" }, Values(Site.GetJson("Device/" + get + "?i=" + id), "label"));
            Assert.Equal(new[] { "home" }, Values(Site.GetJson("Device/" + getSync + "?i=" + id).GetProperty(syncField), "label"));
            // Labels posted on their own come back through their own endpoint, apart from the
            // detail rows.
            Assert.Equal(new[] { "cottage" }, Values(Site.GetJson("Device/" + getLabels + "?i=" + id), "label"));
        }

        [Fact]
        public void DeletecontactsyncWipesThatUsersSyncedRowsOnly()
        {
            int ann = Site.SignUp(Site.NewName());
            int bob = Site.SignUp(Site.NewName());
            foreach (int id in new[] { ann, bob })
            {
                Site.Post("Device/postcontactslist?i=" + id, new[] { new { uid = id, firstName = "Amy" } });
                Site.Post("Device/postuserctaglist?i=" + id, new[] { new { uid = id, cTagName = "family" } });
                Site.Post("Device/postemaillist?i=" + id, new[] { new { uid = id, cid = 1, label = "home" } });
            }

            // The reply echoes the uid as a JSON string, not as a number.
            Assert.Equal("{\"uid\":\"" + ann + "\"}", Site.Get("Device/deletecontactsync?i=" + ann));

            Assert.Equal("false", Site.Get("Device/getdbcontact?i=" + ann));
            Assert.Equal("false", Site.Get("Device/getdbuserCTag?i=" + ann));
            Assert.Equal("false", Site.Get("Device/getdbemail?i=" + ann));
            // Bob's rows in every table survive Ann's wipe.
            Assert.Equal(new[] { "Amy" }, Values(Site.GetJson("Device/getdbcontact?i=" + bob), "firstName"));
            Assert.Equal(new[] { "family" }, Values(Site.GetJson("Device/getdbuserCTag?i=" + bob), "cTagName"));
            Assert.Equal(new[] { "home" }, Values(Site.GetJson("Device/getdbemail?i=" + bob), "label"));
        }

        [Fact]
        public void PostwholedbEchoesWhatItIsSent()
        {
            // The field a comes back verbatim, even when it is itself JSON.
            Assert.Equal("whole db", Site.Post("Device/postwholedb", new { a = "whole db" }));
            Assert.Equal("{\"x\":1}", Site.Post("Device/postwholedb", new { a = "{\"x\":1}" }));
        }
    }
}
