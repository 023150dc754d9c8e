/*
 * Exercises the client's API call classes against the in-memory replacement server. Each test
 * builds a call object, subscribes to its DataCallBack through Result and asserts on the event
 * arguments it delivers. Most tests sign in first, which leaves the token and profile in
 * UserHolder for calls that need an owner, while guest, login and version calls go without one.
 * The expected figures follow from the server's arithmetic on data.json: a price is unit price
 * times quantity, less a floored percentage discount, plus 9 percent tax floored, and usage is
 * summed from logs by date.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using SharedProject;
using SharedProject.API;
using SharedProject.Classes;
using SharedProject.Classes.Calendar.PersianCalendarConvert;
using Xunit;
using static SharedProject.Classes.Enums;

namespace WelraVan.Tests
{
    public class AccountCallTests : ServerTest
    {
        [Fact]
        public async Task LoginKeepsTheTokenOrGivesTheServersMessage()
        {
            // A wrong password makes the server answer 417 with its Persian message, which the
            // client must pass on as Message while leaving AccessToken empty.
            var refused = new API_Login(new NameValueCollection { { "username", "ali" }, { "password", "wrong" } });
            var no = await Result<API_Login.DataRecievdEventArgs>(h => refused.DataCallBack += h, refused.Call);
            Assert.False(no.Status);
            Assert.Equal("نام کاربری یا رمز عبور اشتباه است", no.Message);
            Assert.Equal("", UserHolder.AccessToken);

            var login = new API_Login(new NameValueCollection { { "username", "ali" }, { "password", "1234" } });
            Assert.True((await Result<API_Login.DataRecievdEventArgs>(h => login.DataCallBack += h, login.Call)).Status);
            // The server's token is the user name, a dot and the hex HMAC of the name, so it
            // always starts with the name and a dot.
            Assert.StartsWith("ali.", UserHolder.AccessToken);
        }

        [Fact]
        public async Task ProfileFillsUserHolderAndAccountReadsTheUsage()
        {
            var anonymous = new API_Acc("ali");
            // With no token yet, the accounting route, which is not open, answers 401.
            Assert.Equal(HttpStatusCode.Unauthorized, (await Result<API_Acc.DataRecievdEventArgs>(h => anonymous.DataCallBack += h, anonymous.Call)).HttpCode);

            await SignIn("ali", "1234");
            Assert.Equal("علی رضایی", UserHolder.FullName);
            Assert.Equal("1001", UserHolder.UserId);
            Assert.Equal("12", UserHolder.PAP);
            Assert.Equal("1", UserHolder.HasGigBox);
            Assert.Equal("51,200", UserHolder.AmountTraffic);
            // DateEnd is today plus the user's DaysLeft, so the same 18 days show up below as
            // RemainedDays and in ExpireDate.
            Assert.Equal(DateTime.Today.AddDays(18), Convert.ToDateTime(UserHolder.DateEnd));

            var account = new API_Acc(UserHolder.UserName);
            var e = await Result<API_Acc.DataRecievdEventArgs>(h => account.DataCallBack += h, account.Call);
            Assert.Equal("18", e.RemainedDays);
            // RemainedCredit is the plan's gigabytes times 1024, less the in and out megabytes of
            // the logs started since the renewal, and never below zero.
            Assert.Equal("38960", e.RemainedCredit);
            Assert.Equal("1", e.IsOnline);
            Assert.Equal(DateTime.Today.AddDays(18).ToString("yyyy-MM-dd"), UserHolder.ExpireDate);
        }

        [Fact]
        public void UserHolderKeepsOneRowUntilDeleted()
        {
            UserHolder.UserName = "ali";
            UserHolder.FullName = "علی رضایی";
            Assert.Equal("ali", UserHolder.UserName);
            // Setting two fields still leaves a single stored row; after deletion the test expects
            // the getters to give an empty user name and the first name Name.
            Assert.Single(UserHolder.GetAllData());
            UserHolder.DeleteAllData();
            Assert.Equal("", UserHolder.UserName);
            Assert.Equal("Name", UserHolder.FirstName);
        }

        [Fact]
        public async Task VersionCheckTellsCurrentOutdatedAndNoServer()
        {
            var current = new API_VersionCheck(AppGlobal.AppVersion, DeviceType.android);
            var ok = await Result<API_VersionCheck.DataRecievdEventArgs>(h => current.DataCallBack += h, current.Call);
            Assert.True(ok.Status);
            Assert.False(ok.NeedToUpdate);

            // 0.8.0 is below the current 1.0.0, so the server answers update, and the test expects
            // it to be below minVersion as well, which makes forceUpdate 1.
            var old = new API_VersionCheck("0.8.0", DeviceType.android);
            var update = await Result<API_VersionCheck.DataRecievdEventArgs>(h => old.DataCallBack += h, old.Call);
            Assert.True(update.NeedToUpdate);
            Assert.True(update.ForceUpdate);
            Assert.Equal("1.0.0", update.AppVersion);

            // The test expects nothing to listen on port 1 of the loopback, so the call cannot
            // connect and must report NoInternet rather than a server answer.
            Environment.SetEnvironmentVariable("WELRAVAN_SERVER", "http://127.0.0.1:1/api/");
            var none = new API_VersionCheck(AppGlobal.AppVersion, DeviceType.android);
            Assert.True((await Result<API_VersionCheck.DataRecievdEventArgs>(h => none.DataCallBack += h, none.Call)).NoInternet);
        }

        [Fact]
        public async Task AnAnswerTheClientCannotReadStillReachesItsCallback()
        {
            await SignIn("ali", "1234");
            // Inside this block the test expects each call to get status 200 with an empty
            // Content, which has none of the fields the parsers read; each callback must still be
            // raised, with Status false.
            using (Answering(200, "{\"Content\":{}}"))
            {
                var account = new API_Acc("ali");
                Assert.False((await Result<API_Acc.DataRecievdEventArgs>(h => account.DataCallBack += h, account.Call)).Status);
                var profile = new API_Profile("ali");
                Assert.False((await Result<API_Profile.DataRecievdEventArgs>(h => profile.DataCallBack += h, profile.Call)).Status);
                var report = new API_InvoiceReport("880101");
                Assert.False((await Result<API_InvoiceReport.DataRecievdEventArgs>(h => report.DataCallBack += h, report.Call)).Status);
                var usage = new API_Report3Days();
                Assert.False((await Result<API_Report3Days.DataRecievdEventArgs>(h => usage.DataCallBack += h, usage.Call)).Status);
            }
            // A 500 answer is neither a success nor a lost connection, so Status and NoInternet
            // must both be false.
            using (Answering(500, "{}"))
            {
                var version = new API_VersionCheck(AppGlobal.AppVersion, DeviceType.android);
                var e = await Result<API_VersionCheck.DataRecievdEventArgs>(h => version.DataCallBack += h, version.Call);
                Assert.False(e.Status || e.NoInternet);
            }
        }

        [Fact]
        public async Task MyIpIsTheAddressTheServerSaw()
        {
            var ip = new API_GetMyIP();
            var e = await Result<API_GetMyIP.DataRecievdEventArgs>(h => ip.DataCallBack += h, ip.Call);
            Assert.True(e.Status);
            // The server returns the RemoteEndPoint address it saw, which is the loopback address
            // the client connects from.
            Assert.Equal("127.0.0.1", e.Data);
        }

        [Fact]
        public async Task PingReportsAnUnreachableServer()
        {
            var result = await new PingServer(ServerAddress).Test();
            Assert.Equal(PingServer.PingResult.ServerErr, result);
            Assert.Equal("Oops !!! Server Error", PingReport.Report(result));
            Assert.Equal("ok", PingReport.Report(PingServer.PingResult.Ok));
        }

        [Fact]
        public void PersianDatesFollowTheShamsiCalendar()
        {
            Assert.Equal("1 فروردین", new GetPersianDate().Convert(new DateTime(2026, 3, 21)));
            // The Shamsi date is zero-padded year, month and day, the same format the server's
            // Shamsi helper writes.
            Assert.Equal("1405/09/23", new DateWork().Miladi2Shamsi(new DateTime(2026, 12, 14)));
        }
    }

    public class PurchaseCallTests : ServerTest
    {
        [Fact]
        public async Task AvailableServicesByCategory()
        {
            await SignIn("ali", "1234");
            // Each tuple is a category with the service and gig box counts expected: All passes
            // every service, Unlimited only those with IsGigBase 0, and listgigbox returns the gig
            // box list instead of services.
            foreach (var (category, services, boxes) in new[] { (ServiceCategory.All, 4, 0), (ServiceCategory.Unlimited, 2, 0), (ServiceCategory.listgigbox, 0, 3) })
            {
                var call = new API_AvailableServices(category);
                var e = await Result<API_AvailableServices.DataRecievdEventArgs>(h => call.DataCallBack += h, call.Call);
                Assert.Equal(services, e.Services.Count);
                Assert.Equal(boxes, e.GigBoxes.Count);
            }
        }

        [Fact]
        public async Task PreInvoicePricesServicesAndTraffic()
        {
            await SignIn("ali", "1234");
            var renew = new API_PreInvoice(CalcType.ChangeService, "S8-50", "2", DayType.end, "W-1405");
            var service = await Result<API_PreInvoice.DataRecievdEventArgs>(h => renew.DataCallBack += h, renew.Call);
            // The figures fit a quantity of 2 at 250000: the amount is 500000, the 10 percent code
            // takes 50000, shown as -50000, and tax adds floor(450000 × 0.09) = 40500, giving
            // 490500.
            Assert.Equal(("250000", "-50000", "490500"), (service.Price, service.Discount, service.TotalCost));

            var box = new API_PreInvoice("20", CalcType.GIGBOX, null);
            var traffic = await Result<API_PreInvoice.DataRecievdEventArgs>(h => box.DataCallBack += h, box.Call);
            // For a gig box the unit price is the box price over its gigabytes, so 8000 for 20
            // means a 160000 box; with no code, tax adds 14400, giving 174400.
            Assert.Equal(("8000", "20", "174400"), (traffic.Price, traffic.Volume, traffic.TotalCost));
        }

        [Fact]
        public async Task DiscountCodeFoundOrNot()
        {
            await SignIn("ali", "1234");
            var valid = new API_PinCode("W-1405");
            var found = await Result<API_PinCode.DataRecievdEventArgs>(h => valid.DataCallBack += h, valid.Call);
            Assert.True(found.Status);
            Assert.Equal("10", found.Discount);
            // The server finds a code only while its ExpireDays is zero or more; the test expects
            // T-2020 to fail that, so no row comes back and Status is false.
            var expired = new API_PinCode("T-2020", "5");
            Assert.False((await Result<API_PinCode.DataRecievdEventArgs>(h => expired.DataCallBack += h, expired.Call)).Status);
        }

        private static async Task<string> CreateInvoice(string factorType, string service, double count)
        {
            // The server files the invoice under the token's user and does not read UserID; the
            // order number comes from its counter.
            var invoice = new API_CreatingInvoice(new Invoice_Model { UserID = 1001, FactorType = factorType, ServiceType = service, Count = count });
            var e = await Result<API_CreatingInvoice.DataRecievdEventArgs>(h => invoice.DataCallBack += h, invoice.Call);
            Assert.True(e.Status);
            return e.Orderid;
        }

        [Fact]
        public async Task CreatedInvoiceIsListedReportedAndDeleted()
        {
            await SignIn("ali", "1234");
            // GB5 is found among the gig boxes by ServiceID, so the invoice is priced as that
            // whole box, with its GigAmount as the quantity rather than Count.
            string order = await CreateInvoice("BuyGIG", "GB5", 1);

            var unpaid = new API_InvoiceList(FactorType.BuyGIG, PaymentType.UnPaid);
            var list = await Result<API_InvoiceList.DataRecievdEventArgs>(h => unpaid.DataCallBack += h, unpaid.Call);
            Assert.Equal(1, list.TotalCount);
            // 54500 is a box price of 50000 plus floor(50000 × 0.09) = 4500 tax.
            Assert.Equal(("54500", order), (list.Data[0].Totalprice, list.Data[0].Orderid));

            var get = new API_GetInvoice(order);
            var invoice = await Result<API_GetInvoice.DataRecievdEventArgs>(h => get.DataCallBack += h, get.Call);
            Assert.Equal(HttpStatusCode.OK, invoice.HttpCode);
            Assert.Contains(order, invoice.Data);

            var delete = new API_DeleteInvoice(order);
            var deleted = await Result<API_DeleteInvoice.DataRecievdEventArgs>(h => delete.DataCallBack += h, delete.Call);
            // The server removes only an unpaid invoice of the token's user before answering this
            // message, so the second listing finds none.
            Assert.Equal("فاکتور " + order + " حذف شد", deleted.Message);
            var again = new API_InvoiceList(FactorType.BuyGIG, PaymentType.UnPaid);
            Assert.Equal(0, (await Result<API_InvoiceList.DataRecievdEventArgs>(h => again.DataCallBack += h, again.Call)).TotalCount);
        }

        [Fact]
        public async Task InvoiceReportOfAPaidInvoice()
        {
            await SignIn("ali", "1234");
            var report = new API_InvoiceReport("880101");
            var row = (await Result<API_InvoiceReport.DataRecievdEventArgs>(h => report.DataCallBack += h, report.Call)).Data.Single();
            // The seeded invoice's total is computed at startup as price times quantity less
            // discount plus floored tax, so 272500 fits a net 250000 plus 22500.
            Assert.Equal("272500", row.Totalprice);
            // Paymentdate is filled only for a paid invoice, which is also why the token request
            // for 880101 below must fail.
            Assert.NotEmpty(row.Paymentdate);
        }

        [Fact]
        public async Task GatewaysAndPaymentTokenForAnUnpaidInvoice()
        {
            await SignIn("ali", "1234");
            var gateways = new API_PaymentGateWays();
            var bank = (await Result<API_PaymentGateWays.DataRecievdEventArgs>(h => gateways.DataCallBack += h, gateways.Call)).BankList;
            Assert.Equal(3, bank.Count);

            string order = await CreateInvoice("ChangeService", "S8-50", 1);
            // A token comes with 201 only for an unpaid invoice of this user and a bank whose name
            // and callback id both match a listed gateway; otherwise the server answers 404.
            var token = new API_GetToken(order, bank[0].Bankname, bank[0].Callbackid);
            var e = await Result<API_GetToken.DataRecievdEventArgs>(h => token.DataCallBack += h, token.Call);
            Assert.Equal(HttpStatusCode.Created, e.HttpCode);
            Assert.True(e.Status);
            Assert.NotEmpty(e.Token);

            var paid = new API_GetToken("880101", bank[0].Bankname, bank[0].Callbackid);
            Assert.False((await Result<API_GetToken.DataRecievdEventArgs>(h => paid.DataCallBack += h, paid.Call)).Status);
        }
    }

    public class InformationCallTests : ServerTest
    {
        [Fact]
        public async Task GuestReadsBannersFaqWifiAndPhoneLines()
        {
            var banners = new API_1544Promotions();
            // These calls run without signing in, which works because their routes are marked open
            // and skip the token check.
            Assert.Equal(2, (await Result<API_1544Promotions.DataRecievdEventArgs>(h => banners.DataCallBack += h, banners.Call)).SliderList.Count);
            var faq = new API_GetFAQ();
            // FaqList[1] is the second entry; the server numbers the rows from 1 in the order of
            // data.json.
            Assert.Equal("گیگ باکس چیست؟", (await Result<API_GetFAQ.DataRecievdEventArgs>(h => faq.DataCallBack += h, faq.Call)).FaqList[1].Question);
            var wifi = new API_PublicWifi();
            Assert.Equal("کافه کتاب", (await Result<API_PublicWifi.DataRecievdEventArgs>(h => wifi.DataCallBack += h, wifi.Call)).PublicWifi[0].loname);

            var line = new API_UserAdslStatus("02188776655");
            var e = await Result<API_UserAdslStatus.DataRecievdEventArgs>(h => line.DataCallBack += h, line.Call);
            Assert.Contains("۱۶ مگابیت", e.Description);
            var unknown = new API_UserAdslStatus("02100000000");
            // A number with no matching phone line gives zero rows, which the client must report
            // as Status false.
            Assert.False((await Result<API_UserAdslStatus.DataRecievdEventArgs>(h => unknown.DataCallBack += h, unknown.Call)).Status);
        }

        [Fact]
        public async Task GigBoxComesAsObjectOrNewestOfArray()
        {
            await SignIn("ali", "1234");
            var one = new API_UserGigbox();
            var single = await Result<API_UserGigbox.DataRecievdEventArgs>(h => one.DataCallBack += h, one.Call);
            // With one gig box the server sends GigBox as an object and with several as an array,
            // from which the client is expected to take the newest.
            Assert.Equal(("5120", "1280"), (single.TotalCredit, single.Usage));

            await SignIn("reza", "4321");
            var two = new API_UserGigbox();
            var newest = await Result<API_UserGigbox.DataRecievdEventArgs>(h => two.DataCallBack += h, two.Call);
            Assert.Equal(("5120", "0"), (newest.TotalCredit, newest.Usage));
            Assert.Equal(DateTime.Today.AddDays(-2), Convert.ToDateTime(newest.StartDate));

            await SignIn("sara", "5678");
            var none = new API_UserGigbox();
            // A user with no gig box gets an empty array, which the client must report as Status
            // false.
            Assert.False((await Result<API_UserGigbox.DataRecievdEventArgs>(h => none.DataCallBack += h, none.Call)).Status);
        }

        [Fact]
        public async Task TicketIsSentOnlyWithAMessage()
        {
            await SignIn("ali", "1234");
            var ticket = new API_SendTicket(new Message_Model { username = UserHolder.UserName, Description = "سلام، سرعت کم است" });
            Assert.True((await Result<API_SendTicket.DataRecievdEventArgs>(h => ticket.DataCallBack += h, ticket.Call)).Status);
            var empty = new API_SendTicket(new Message_Model { username = UserHolder.UserName, Description = "" });
            // The server keeps a ticket only when Description is not blank; a blank one gets zero
            // rows, so Status is false.
            Assert.False((await Result<API_SendTicket.DataRecievdEventArgs>(h => empty.DataCallBack += h, empty.Call)).Status);
        }

        /// <summary>
        /// Each count is ali's logs whose start lies from the period's first day up to the end of
        /// its last day; the test expects no logs older than the month, so the longer periods stay
        /// at 3.
        /// </summary>
        [Theory]
        [InlineData(ReportDays.Last3Days, 1)]
        [InlineData(ReportDays.Last7Days, 2)]
        [InlineData(ReportDays.LastMonth, 3)]
        [InlineData(ReportDays.Last3Month, 3)]
        [InlineData(ReportDays.Last6Month, 3)]
        public async Task UsageReportCoversItsPeriod(ReportDays days, int logs)
        {
            await SignIn("ali", "1234");
            var report = new API_ReportUsage(days);
            Assert.Equal(logs, (await Result<API_ReportUsage.DataRecievdEventArgs>(h => report.DataCallBack += h, report.Call)).Data.Count);
        }

        [Fact]
        public async Task ThreeDayReportReadsTheLiveUsage()
        {
            await SignIn("ali", "1234");
            var report = new API_Report3Days();
            var log = (await Result<API_Report3Days.DataRecievdEventArgs>(h => report.DataCallBack += h, report.Call)).Data.Single();
            // The live usage is sent in octets, each log's megabytes times 1048576, so the one
            // log's in and out megabytes must add up to 2000.
            Assert.Equal((1800L + 200L) * 1048576, long.Parse(log.CmlogInoctet) + long.Parse(log.CmlogOutoctet));
        }
    }
}
