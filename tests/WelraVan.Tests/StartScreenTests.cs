/*
 * Covers what the app shows from launch: home figures after sign-in, a kept sign-in after a server
 * restart, sign-in refusals, a home without a gig box, the guest home and its line check, the buy
 * tab's refusal to renew, and the support tab's links. Each test starts on the fresh server and
 * emptied user database that ServerTest builds, so a stored sign-in can only come from SignIn in
 * the same test.
 */
using Xunit;

namespace WelraVan.Tests
{
    public class StartScreenTests : AppTest
    {
        [Fact]
        public void SignInShowsTheHomeWithTheServersFigures()
        {
            SignIn("ali", "1234", "38960");
            string home = Phone.Screen();
            Assert.Contains("txt_username TextView \"علی رضایی\"", home);
            Assert.Contains("txt_status TextView \"آنلاین\"", home);
            // Progress bars print as value/maximum, so these pin both the used amount and the
            // total.
            Assert.Contains("progress_meg ProgressBar 770/1000", home);
            Assert.Contains("progress_day ProgressBar 18/30", home);
            // Waited for, not read from the snapshot, so the gig box bar may appear later than the
            // other figures.
            Assert.True(Phone.Wait("progress_gigbox ProgressBar 750/1000"));
        }

        [Fact]
        public void AKeptSignInLoadsTheHomeAfterTheServerRestarts()
        {
            SignIn("ali", "1234", "38960");
            // RestartServer reuses the port and re-reads data.json, so WELRAVAN_SERVER stays
            // valid. The relaunch must load the home from the stored sign-in without a failure
            // toast.
            RestartServer();
            Phone.Launch();
            Assert.True(Phone.Wait("progress_meg ProgressBar 770/1000"), Phone.Screen());
            Assert.DoesNotContain("دریافت اطلاعات انجام نشد", Phone.Toasts);
        }

        [Fact]
        public void SignInRefusalsAreToasted()
        {
            Phone.Launch();
            Phone.Tap("button_login");
            // With both fields empty the toast must already be present right after the tap, so
            // Contains is used rather than Wait.
            Assert.Contains("نام کاربری و رمز عبور را وارد کنید", Phone.Toasts);
            Phone.Type("username_edit_text", "ali");
            Phone.Type("password_edit_text", "4321");
            Phone.Tap("button_login");
            Assert.True(Phone.Wait("نام کاربری یا رمز عبور اشتباه است"));
            // A refused sign-in must leave LoginActivity in front.
            Assert.Equal("LoginActivity", Phone.Foreground.GetType().Name);
        }

        [Fact]
        public void HomeOfAUserWithoutGigBoxHasNoGigBoxCard()
        {
            SignIn("sara", "5678", "آفلاین");
            Assert.True(Phone.Wait("progress_day ProgressBar 5/30"));
            Assert.DoesNotContain("card_gigbox", Phone.Screen());
        }

        [Fact]
        public void GuestHomeListsBannersAndChecksAPhoneLine()
        {
            Phone.Launch();
            Phone.Tap("guest_button");
            Assert.True(Phone.Wait("https://cdn.example/banner/gigbox.jpg"), Phone.Screen());
            Phone.Tap("checkLineBtn");
            // The first check runs with the city code empty and must raise a toast.
            Assert.Contains("کد شهر را وارد کنید", Phone.Toasts);
            Phone.Type("HomeGuest_CheckLine_cityCode_EditText", "021");
            Phone.Type("HomeGuest_CheckLine_adslNumber_EditText", "88776655");
            Phone.Tap("checkLineBtn");
            Assert.True(Phone.Wait("تا سرعت ۱۶ مگابیت"), Phone.Screen());
            // The result shows the city code and number joined by a hyphen.
            Assert.Contains("021-88776655", Phone.Screen());
            Phone.PressDialog(true);
            Phone.Tap("HomeGuest_Button_SignUpReq");
            // Equal on the whole list means the sign-up button raised exactly one intent.
            Assert.Equal(new[] { "android.intent.action.VIEW http://welravan.example/signup" }, Phone.Intents);
        }

        [Fact]
        public void BuyTabRefusesToRenewAServiceThatCannotBe()
        {
            SignIn("sara", "5678", "آفلاین");
            Phone.Tap("bottomBar_buy");
            Phone.Tap("buttonBuyCurrentService");
            Assert.Contains("سرویس جاری قابل تمدید نیست", Phone.Toasts);
        }

        [Fact]
        public void SupportShowsTheVersionAndOpensFaqAndMessages()
        {
            SignIn("ali", "1234", "38960");
            Phone.Tap("bottomBar_support");
            Assert.Contains("versionTxtView TextView \"Ver.1.0.0\"", Phone.Screen());
            Phone.Tap("contactBtn");
            Phone.Tap("telegramBtn");
            // The intents must come in tap order: the dial first, then the link.
            Assert.Equal(new[] { "android.intent.action.DIAL tel:1544", "android.intent.action.VIEW https://telegram.example/welravan" }, Phone.Intents);
            Phone.Tap("fagBtn");
            Assert.Equal("FaqActivity", Phone.Foreground.GetType().Name);
            Phone.Back();
            Phone.Tap("sendMessageBtn");
            Assert.Equal("SendMessageActivity", Phone.Foreground.GetType().Name);
        }

        [Fact]
        public void GuestIsRefusedTheMessageScreen()
        {
            Phone.Launch();
            Phone.Tap("guest_button");
            Assert.True(Phone.Wait("https://cdn.example/banner/gigbox.jpg"));
            Phone.Tap("bottomBar_support");
            Phone.Tap("sendMessageBtn");
            // A guest is shown a dialog instead of the message screen, and MainActivity stays in
            // front.
            Assert.Contains("dialog: AlertDialog", Phone.Screen());
            Assert.Equal("MainActivity", Phone.Foreground.GetType().Name);
        }
    }
}
