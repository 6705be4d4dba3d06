using Xunit;

namespace MvcApplication2.Tests
{
    public class PageTests
    {
        [Theory]
        [InlineData("", "<h1>Contacts and tags</h1>")]
        [InlineData("Home/Index", "<h1>Contacts and tags</h1>")]
        [InlineData("Home/Contacts", "<h1>Contacts</h1>")]
        [InlineData("SyncToServer/Index", "<h1>Sync to server</h1>")]
        public void PageOpensWithItsContent(string path, string content)
        {
            // Pages are matched on one fragment, so the rest of the markup may change without
            // breaking this.
            Assert.Contains(content, Site.Get(path));
        }

        [Fact]
        public void GettagsListsAnUploadedContact()
        {
            int id = Site.SignUp(Site.NewName());
            string name = Site.NewName();
            Site.Post("Device/postcontactslist?i=" + id, new[] { new { uid = id, firstName = name, lastName = "Smith" } });

            // Each list item is first and last name joined by a single space.
            Assert.Contains("<li>" + name + " Smith</li>", Site.Get("Home/gettags"));
        }
    }
}
