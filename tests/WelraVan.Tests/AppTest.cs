using System;
using System.IO;
using System.Threading.Tasks;
using SharedProject;
using WelraVan.Host;
using Xunit;

namespace WelraVan.Tests
{
    /// <summary>
    /// The app on a new phone (the host example) against the server replacement; a test fails when
    /// the app crashed.
    /// </summary>
    public abstract class AppTest : ServerTest
    {
        protected readonly Phone Phone;
        private readonly string data = Path.Combine(Path.GetTempPath(), "welravan-phone-" + Guid.NewGuid().ToString("N"));

        protected AppTest()
        {
            Phone = new Phone(data, TextWriter.Null);
        }

        /// <summary>Signs in on the login screen and waits for the home screen's figures.</summary>
        protected void SignIn(string username, string password, string homeShows)
        {
            Phone.Launch();
            Phone.Type("username_edit_text", username);
            Phone.Type("password_edit_text", password);
            Phone.Tap("button_login");
            Assert.True(Phone.Wait(homeShows), Phone.Screen());
        }

        /// <summary>Makes an unpaid invoice on the server for the signed-in user.</summary>
        protected static async Task Unpaid(string factorType, string service)
        {
            var invoice = new API_CreatingInvoice(new Invoice_Model { UserID = int.Parse(UserHolder.UserId), FactorType = factorType, ServiceType = service, Count = 1 });
            Assert.True((await Result<API_CreatingInvoice.DataRecievdEventArgs>(h => invoice.DataCallBack += h, invoice.Call)).Status);
        }

        public override void Dispose()
        {
            Phone.Dispose();
            base.Dispose();
            Directory.Delete(data, true);
            Assert.Empty(Phone.Crashes);
        }
    }
}
