/*
 * Drives the signed-in app through its information screens: unpaid and paid invoice lists, the
 * FAQ, the support message form and the public Wi-Fi list. Each test taps view ids on Phone and
 * matches the text dump from Phone.Screen, where an id and widget type are followed by the shown
 * value. A failed wait prints that dump as its message.
 */
using System.Threading.Tasks;
using Xunit;

namespace WelraVan.Tests
{
    public class InformationScreenTests : AppTest
    {
        [Fact]
        public async Task UnpaidInvoiceFromTheHomeDialogIsDeleted()
        {
            SignIn("ali", "1234", "38960");
            // Unpaid is awaited before the first tap, so what it sets up for BuyGIG and GB5 is in
            // place when the buy button is pressed and the unpaid-invoice dialog appears.
            await Unpaid("BuyGIG", "GB5");
            Phone.Tap("btn_buy_gigbox");
            Assert.True(Phone.Wait("فاکتور پرداخت نشده ترافیک دارید"), Phone.Screen());
            // The dialog must sit over MainActivity: pressing buy with an open invoice must not
            // move on to the purchase screens.
            Assert.Equal("MainActivity", Phone.Foreground.GetType().Name);
            Assert.Contains("مشاهده فاکتورها", Phone.Screen());
            Phone.PressDialog(true);
            Assert.True(Phone.Wait("txt_item_cost TextView \"54,500 ریال\""), Phone.Screen());
            Assert.Contains("title TextView \"فاکتورهای گیگ باکس\"", Phone.Screen());
            // Picking row 0 and confirming the second dialog deletes it. The empty-list view, the
            // toast naming invoice 900001 and the absence of any cost row together prove the list
            // emptied.
            Phone.Row("recyclerViewUnpaid", 0);
            Phone.PressDialog(true);
            Assert.True(Phone.Wait("textViewNoInvoice TextView"), Phone.Screen());
            Assert.Contains("فاکتور 900001 حذف شد", Phone.Toasts);
            Assert.DoesNotContain("txt_item_cost", Phone.Screen());
        }

        [Fact]
        public async Task ServiceInvoicesFromTheBuyDialogUnpaidAndPaid()
        {
            SignIn("ali", "1234", "38960");
            await Unpaid("ChangeService", "S16-100");
            Phone.Tap("bottomBar_buy");
            Phone.Tap("buttonBuyGig");
            Assert.True(Phone.Wait("فهرست فاکتورهای پرداخت نشده"));
            Phone.PressDialog(true);
            Assert.True(Phone.Wait("txt_item_cost TextView \"436,000 ریال\""), Phone.Screen());
            // Switching to the paid tab must replace the 436,000 unpaid row with the 272,500 paid
            // one, not add to it, as the last check enforces.
            Phone.Tap("paidinvoice_btn");
            Assert.True(Phone.Wait("txt_item_cost TextView \"272,500 ریال\""), Phone.Screen());
            Assert.DoesNotContain("436,000", Phone.Screen());
        }

        [Fact]
        public void FaqListsQuestionsWithAnswers()
        {
            SignIn("ali", "1234", "38960");
            Phone.Tap("bottomBar_support");
            Phone.Tap("fagBtn");
            Assert.True(Phone.Wait("question TextView \"گیگ باکس چیست؟\""), Phone.Screen());
            Assert.Contains("answer TextView \"بسته ترافیک اضافه‌ای که در مدت مشخصی مصرف می‌شود.\"", Phone.Screen());
        }

        [Fact]
        public void MessageIsSentOnlyWhenTyped()
        {
            SignIn("ali", "1234", "38960");
            Phone.Tap("bottomBar_support");
            Phone.Tap("sendMessageBtn");
            Phone.Tap("send_message_btn");
            // Equal on the whole toast list means the empty send produced exactly this one toast
            // and nothing else.
            Assert.Equal(new[] { "متن پیام را بنویسید" }, Phone.Toasts);
            Phone.Type("input_message", "سرعت اینترنت کم است");
            Phone.Tap("send_message_btn");
            Assert.True(Phone.Wait("پیام شما برای پشتیبانی فرستاده شد"));
            Assert.True(Phone.Wait("MainActivity"));
        }

        [Fact]
        public void PublicWifiListsTheSpots()
        {
            SignIn("ali", "1234", "38960");
            Phone.Tap("wifi_btn");
            Assert.True(Phone.Wait("txt_pwifi_title TextView \"پارک ناژوان\""), Phone.Screen());
            // Read once after the wait so the three checks below test the same snapshot.
            string screen = Phone.Screen();
            Assert.Contains("txt_povineAndCity TextView \"تهران -تهران\"", screen);
            Assert.Contains("img_wifi_logo ImageView https://cdn.example/wifi/cafe.png", screen);
            Assert.Contains("txt_address TextView \"نا مشخص\"", screen);
        }
    }
}
