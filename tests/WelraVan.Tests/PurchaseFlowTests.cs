/*
 * Walks each purchase path up to the bank page: gig box, normal traffic with a discount code,
 * renewal of the current service and a new gig-based service. InvoiceAndPay finishes the paid
 * paths. It taps next twice and picks the first bank. It expects exactly one VIEW intent to the
 * payment middleware, then asks the server through API_InvoiceList for unpaid invoices of the
 * given FactorType, which must number one. OpenGigBoxesOfAli brings a signed-in user to the gig
 * box list, so tests pick boxes by row index.
 */
using System.Linq;
using System.Threading.Tasks;
using SharedProject;
using Xunit;
using static SharedProject.Classes.Enums;

namespace WelraVan.Tests
{
    public class PurchaseFlowTests : AppTest
    {
        /// <summary>
        /// Registers the invoice (a second tap makes no second one), picks the first bank and checks
        /// its payment page opened.
        /// </summary>
        private async Task InvoiceAndPay(string next, string total, FactorType type)
        {
            // Waiting for the total first ensures the invoice screen has loaded before next is
            // tapped.
            Assert.True(Phone.Wait(total), Phone.Screen());
            Phone.Tap(next);
            Phone.Tap(next);
            Assert.True(Phone.Wait("txt_BankName TextView \"بانک تجارت\""), Phone.Screen());
            Phone.Row("payment_recyclerView", 0);
            Assert.True(Phone.Wait("MainActivity"), Phone.Screen());
            // Single fails if the bank row raised no intent or more than one.
            Assert.StartsWith("android.intent.action.VIEW https://bot.provider.example/api_middleware/public/payment?data=", Phone.Intents.Single());
            var unpaid = new API_InvoiceList(type, PaymentType.UnPaid);
            // Result subscribes to DataCallBack before Call runs, so a fast reply is not missed;
            // it gives up after 20 seconds.
            Assert.Equal(1, (await Result<API_InvoiceList.DataRecievdEventArgs>(h => unpaid.DataCallBack += h, unpaid.Call)).TotalCount);
        }

        private void OpenGigBoxesOfAli()
        {
            SignIn("ali", "1234", "38960");
            Phone.Tap("btn_buy_gigbox");
            Assert.True(Phone.Wait("radioBtnGigbox"));
            Phone.Tap("radioBtnGigbox");
            Phone.Tap("linearLayoutNext");
            Assert.True(Phone.Wait("گیگ باکس ۵ گیگ ۳۰ روزه"), Phone.Screen());
        }

        [Fact]
        public async Task GigBoxTrafficIsPaidAtTheBank()
        {
            OpenGigBoxesOfAli();
            Phone.Row("recyclerview", 0);
            Phone.Tap("linear_next");
            await InvoiceAndPay("linearLayoutNext", "textViewPrice TextView \" 54,500 تومان\"", FactorType.BuyGIG);
        }

        [Fact]
        public void NormalTrafficNeedsAnAmountAndAValidCodeLowersItsTotal()
        {
            SignIn("ali", "1234", "38960");
            Phone.Tap("bottomBar_buy");
            Phone.Tap("buttonBuyTraffic");
            Assert.True(Phone.Wait("radioBtnNormal"));
            Phone.Tap("linearLayoutNext");
            Phone.Tap("NormalTraffic_Next");
            // Next with no amount picked must raise this toast at once and stay on the step.
            Assert.Contains("لطفا حجم درخواستی را انتخاب کنید", Phone.Toasts);
            Phone.Tap("NormalTraffic_ChooseGigBtn");
            Phone.Pick("numberPicker1", 11);
            Phone.Tap("approveGig");
            Phone.Tap("NormalTraffic_Next");
            // An invalid code is tried first so the refusal is seen before the valid code is
            // accepted.
            Phone.Type("code", "X99");
            Phone.Tap("send_code");
            Assert.True(Phone.Wait("کد نامعتبر"));
            Phone.Type("code", "W1405");
            Phone.Tap("send_code");
            Assert.True(Phone.Wait("تایید کد"));
            Phone.PressDialog(true);
            Phone.Tap("linear_next");
            // The totals agree with a 9% addition after the discount: (120,000 − 12,000) × 1.09 =
            // 117,720, and without the code 120,000 × 1.09 = 130,800.
            Assert.True(Phone.Wait("textViewDiscount TextView \" -12,000 تومان\""), Phone.Screen());
            Assert.Contains("textViewPrice TextView \" 117,720 تومان\"", Phone.Screen());
            // Going back must show the code entry again, and going forward again must drop the
            // discount, so the total returns to 130,800.
            Phone.Tap("linearLayoutPrev");
            Assert.Contains("send_code Button", Phone.Screen());
            Phone.Tap("linear_next");
            Assert.True(Phone.Wait("textViewPrice TextView \" 130,800 تومان\""), Phone.Screen());
        }

        [Fact]
        public async Task RenewalIsPaidAtTheBankAndASecondOneMeetsTheUnpaidInvoice()
        {
            SignIn("ali", "1234", "38960");
            Phone.Tap("bottomBar_buy");
            Phone.Tap("buttonBuyCurrentService");
            Assert.True(Phone.Wait("RenewCurrentServiceActivity"));
            Phone.Tap("linear_next");
            Assert.True(Phone.Wait("service_dateend"));
            await InvoiceAndPay("linear_next", "price TextView \" 272,500 تومان\"", FactorType.ChangeService);
            // With the first renewal invoice still unpaid, a second renewal must open the
            // unpaid-invoice list instead of a new invoice.
            Phone.Tap("buttonBuyCurrentService");
            Assert.True(Phone.Wait("فهرست فاکتورهای پرداخت نشده"), Phone.Screen());
        }

        [Fact]
        public void AGigBoxThatNeedsACodeStopsOnlyItsOwnDiscountStep()
        {
            OpenGigBoxesOfAli();
            // Row 2 is a box that cannot pass its discount step without a code, so next raises a
            // toast instead of advancing.
            Phone.Row("recyclerview", 2);
            Phone.Tap("linear_next");
            Assert.Contains("این گیگ باکس بدون کد تخفیف فروخته نمی‌شود؛ کد را وارد کنید", Phone.Toasts);
            Phone.Type("code", "W1405");
            Phone.Tap("send_code");
            Assert.True(Phone.Wait("تایید کد"));
            Phone.PressDialog(true);
            Phone.Tap("linear_next");
            Assert.True(Phone.Wait("textViewPrice TextView \" 294,300 تومان\""), Phone.Screen());
            // After leaving the gig box, the renewal path must reach its price with no code
            // demanded. Single proves the code toast stayed the only toast.
            Phone.Back();
            Phone.Tap("bottomBar_buy");
            Phone.Tap("buttonBuyCurrentService");
            Assert.True(Phone.Wait("RenewCurrentServiceActivity"));
            Phone.Tap("linear_next");
            Assert.True(Phone.Wait("price TextView \" 272,500 تومان\""), Phone.Screen());
            Assert.Single(Phone.Toasts);
        }

        [Fact]
        public async Task NewGigBasedServiceIsPaidAtTheBank()
        {
            SignIn("sara", "5678", "آفلاین");
            Phone.Tap("bottomBar_buy");
            Phone.Tap("buttonBuyGig");
            Assert.True(Phone.Wait("سرویس ۱۶ مگابیت ۱۰۰ گیگ"), Phone.Screen());
            // The list must carry none of the entries with this label.
            Assert.DoesNotContain("نامحدود", Phone.Screen());
            Phone.Row("recyclerView", 1);
            Phone.Tap("linear_next");
            await InvoiceAndPay("linear_next", "price TextView \" 436,000 تومان\"", FactorType.ChangeService);
        }
    }
}
