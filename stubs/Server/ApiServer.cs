// Replacement for the provider's API server (not the provider's code): a small HTTP server on
// 127.0.0.1 that does the provider's work for the calls the client makes, from state it keeps in
// memory, seeded from data.json. Answers are computed from that state and the request.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WelraVan.Server
{
    public class ApiServer : IDisposable
    {
        private const decimal TaxRate = 0.09m;
        private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        private readonly HttpListener listener = new HttpListener();
        private readonly JObject data;
        private readonly List<JObject> invoices = new List<JObject>();
        private readonly List<JObject> tickets = new List<JObject>();
        private readonly List<(Regex Path, bool Open, Func<Match, JObject, string, Answer> Handle)> routes;
        private readonly PersianCalendar persian = new PersianCalendar();
        private int nextOrder = 900001;

        /// <summary>A status code and the JSON body sent with it.</summary>
        private class Answer
        {
            public int Code = 200;
            public object Body;
        }

        public ApiServer(string dataFile, int port)
        {
            data = JObject.Parse(File.ReadAllText(dataFile));
            foreach (JObject paid in data["invoices"])
            {
                var invoice = (JObject)paid.DeepClone();
                invoice["Regdate"] = DateTime.Today.AddDays(-(int)paid["DaysAgo"]);
                invoice["Totalprice"] = Total(Number(paid["Price"]) * Number(paid["Quantity"]), Number(paid["Discount"])).ToString(Invariant);
                invoices.Add(invoice);
            }
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            routes = new List<(Regex, bool, Func<Match, JObject, string, Answer>)>
            {
                (Route(@"gate/is/UserInfo/UserName/(?<user>[^/]+)"), false, (m, u, d) => Rows(new[] { UserInfo(u) }, "TotalCount")),
                (Route(@"gate/accounting/UserInfo/username/(?<user>[^/]+)/pap/(?<pap>[^/]*)"), false, (m, u, d) => Accounting(u)),
                (Route(@"gate/is/factor/"), false, (m, u, d) => CreateInvoice(u, d)),
                (Route(@"gate/is/factor/OrderID/(?<order>[^/]+)"), false, (m, u, d) => Rows(Orders(u).Where(o => (string)o["Orderid"] == m.Groups["order"].Value).Select(Report), "Totalcount")),
                (Route(@"gate/IS/AvailableService/category/(?<category>[^/]+)/UserID/(?<uid>[^/]*)/IsNew/[^/]*/bandwith/[^/]*/"), false, (m, u, d) => AvailableServices(m.Groups["category"].Value)),
                (Route(@"gate/accounting/(LiveUsage|ArchiveUsage|ExactUsage)/username/(?<user>[^/]+)/pap/(?<pap>[^/]*)/from/(?<from>[^/]+)/to/(?<to>[^/]+)/"), false, (m, u, d) => Usage(u, m)),
                (Route(@"gate/is/OpenFactors/FactorType/(?<type>[^/]+)/paymenttype/(?<paid>[01])/UserID/(?<uid>[^/]*)"), false, (m, u, d) => Rows(Orders(u).Where(o => (string)o["FactorType"] == m.Groups["type"].Value && (bool)o["Paid"] == (m.Groups["paid"].Value == "1")).Select(ListRow), "Totalcount")),
                (Route(@"gate/is/PinCode/UserID/(?<uid>[^/]*)/PinCode/(?<pin>[^/]+)/GigAmount/[^/]+/IsRegister/[^/]+"), false, (m, u, d) => PinCode(m.Groups["pin"].Value)),
                (Route(@"gate/accounting/UserGigBox/pap/(?<pap>[^/]*)/username/(?<user>[^/]+)"), false, (m, u, d) => UserGigBoxes(u)),
                (Route(@"gate/is/PaymentGateway/pap/(?<pap>[^/]*)/UserName/(?<user>[^/]+)"), false, (m, u, d) => new Answer { Body = new { Content = data["banks"] } }),
                (Route(@"gate/is/Token/duration/600/app/PaymentAPI/info/(?<order>[^;]*);(?<pap>[^;]*);(?<callback>[^;]*);(?<bank>[^;]*)"), false, (m, u, d) => PaymentToken(u, m)),
                (Route(@"gate/is/CalcPrice/UserID/(?<uid>[^/]*)/Volume/(?<volume>[^/]+)/CalcType/(?<calc>[^/]+)/ServiceType/(?<service>[^/]+)/Duration/(?<duration>[^/]+)/TypeDate/[^/]+/Pincode/(?<pin>[^/]+)"), false, (m, u, d) => PreInvoice(u, m)),
                (Route(@"gate/oss/PublicWifi"), true, (m, u, d) => new Answer { Body = new { Content = data["wifi"] } }),
                (Route(@"gate/is/factor/IP/[^/]*/OrderID/(?<order>[^/]+)/OperatorID/(?<uid>[^/]*)"), false, (m, u, d) => DeleteInvoice(u, m.Groups["order"].Value)),
                (Route(@"gate/IS/ActiveIncident"), false, (m, u, d) => Ticket(u, d)),
                (Route(@"gate/IS/FAQ"), true, (m, u, d) => Rows(data["faq"].Select((f, i) => (object)new JObject((JObject)f) { ["Rowid"] = (i + 1).ToString() }), "TotalCount")),
                (Route(@"gate/is/SliderLinks"), true, (m, u, d) => Rows(data["banners"], "TotalCount")),
                (Route(@"gate/is/UserAdslStatus/username/(?<number>[^/]*)"), true, (m, u, d) => Rows(data["phoneLines"].Where(l => (string)l["Number"] == m.Groups["number"].Value).Select(l => new { Description = (string)l["Description"] }), "Totalcount")),
            };
        }

        public void Start()
        {
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = await listener.GetContextAsync(); }
                    catch (Exception) { return; }
                    _ = Task.Run(() => Serve(context));
                }
            });
        }

        public void Dispose() => listener.Close();

        private static Regex Route(string pattern) => new Regex("^" + pattern + "$", RegexOptions.IgnoreCase);

        private void Serve(HttpListenerContext context)
        {
            Answer answer;
            try
            {
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                var form = HttpUtility.ParseQueryString(body);
                string path = context.Request.Url.AbsolutePath;
                lock (data)
                {
                    if (path.EndsWith("/loginAlways")) answer = Login(form["username"], form["password"]);
                    else if (path.EndsWith("/app/version")) answer = Version(form["app_version"]);
                    else if (path.EndsWith("/get-my-ip")) answer = new Answer { Body = new { ip = context.Request.RemoteEndPoint.Address.ToString() } };
                    else if (path.EndsWith("/call-welravan-api")) answer = Call(form["token"], form["url"] ?? "", form["data"]);
                    else answer = Error(404, "Not found");
                }
            }
            catch (Exception ex) when (ex is JsonException || ex is FormatException || ex is ArgumentException)
            {
                answer = Error(400, ex.Message);
            }
            var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer.Body));
            context.Response.StatusCode = answer.Code;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static Answer Error(int code, string message) =>
            new Answer { Code = code, Body = new { StatusCode = code.ToString(), Content = new { Error = message } } };

        private static Answer Rows(IEnumerable<object> rows, string countName)
        {
            var list = rows.ToList();
            return new Answer { Body = new JObject { ["Content"] = new JObject { [countName] = list.Count.ToString(), ["Rows"] = JArray.FromObject(list) } } };
        }

        private Answer Login(string username, string password)
        {
            var user = data["users"].Cast<JObject>().FirstOrDefault(u => (string)u["UserName"] == username && (string)u["Password"] == password);
            if (user == null)
                return new Answer { Code = 417, Body = new { StatusCode = "417", Content = new { Error = "نام کاربری یا رمز عبور اشتباه است" } } };
            return new Answer { Body = new { StatusCode = "200", Content = new { Token = username + "." + Signature(username) } } };
        }

        /// <summary>
        /// A token is the user name and its HMAC under data.json's tokenKey, so a token stays valid
        /// when the server restarts.
        /// </summary>
        private string Signature(string username)
        {
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes((string)data["tokenKey"])))
                return Convert.ToHexString(hmac.ComputeHash(Encoding.UTF8.GetBytes(username)));
        }

        private JObject TokenUser(string token)
        {
            int dot = token?.LastIndexOf('.') ?? -1;
            if (dot < 0 || token.Substring(dot + 1) != Signature(token.Substring(0, dot)))
                return null;
            return data["users"].Cast<JObject>().FirstOrDefault(u => (string)u["UserName"] == token.Substring(0, dot));
        }

        private Answer Version(string appVersion)
        {
            var version = data["version"];
            var current = System.Version.Parse((string)version["appVersion"]);
            var asked = System.Version.Parse(appVersion ?? throw new FormatException("app_version is required"));
            return new Answer
            {
                Body = new
                {
                    data = new
                    {
                        appVersion = current.ToString(),
                        forceUpdate = asked < System.Version.Parse((string)version["minVersion"]) ? "1" : "0",
                        description = (string)version["description"],
                        url = (string)version["url"],
                        status = asked >= current ? "ok" : "update"
                    }
                }
            };
        }

        /// <summary>
        /// Routes a forwarded call on its path. Paths that need a signed-in user answer 401 without
        /// a token this server issued, and 403 when the path names another user.
        /// </summary>
        private Answer Call(string token, string url, string body)
        {
            foreach (var route in routes)
            {
                var match = route.Path.Match(url);
                if (!match.Success)
                    continue;
                JObject user = null;
                if (!route.Open)
                {
                    if ((user = TokenUser(token)) == null)
                        return Error(401, "Unauthorized");
                    if (!Own(match, "user", user, "UserName") || !Own(match, "uid", user, "UserId") || !Own(match, "pap", user, "Pap"))
                        return Error(403, "Forbidden");
                }
                return route.Handle(match, user, body);
            }
            return Error(404, "No such path: " + url);
        }

        private static bool Own(Match match, string group, JObject user, string field) =>
            !match.Groups[group].Success || match.Groups[group].Value == (string)user[field];

        private JObject Service(string id) =>
            data["services"].Cast<JObject>().FirstOrDefault(s => (string)s["ServiceID"] == id);

        private string Shamsi(DateTime date) =>
            string.Format("{0:0000}/{1:00}/{2:00}", persian.GetYear(date), persian.GetMonth(date), persian.GetDayOfMonth(date));

        private static string Day(DateTime date) => date.ToString("yyyy-MM-dd", Invariant);

        private static decimal Number(JToken value) => decimal.Parse(((string)value).Replace(",", ""), Invariant);

        private static decimal Total(decimal amount, decimal discount) =>
            amount - discount + Math.Floor((amount - discount) * TaxRate);

        private object UserInfo(JObject user)
        {
            var service = Service((string)user["ServiceID"]);
            var start = DateTime.Today.AddDays(-(int)user["StartDaysAgo"]);
            return new
            {
                AdslId = (string)user["AdslId"],
                Adslusername = (string)user["UserName"],
                Adsltelnum = (string)user["Tel"],
                FullName = user["Name"] + " " + user["Family"],
                Name = (string)user["Name"],
                Family = (string)user["Family"],
                AlarmEmail = (string)user["Email"],
                AlarmMelliCode = (string)user["MelliCode"],
                AlarmMobile = (string)user["Mobile"],
                PostalCode = (string)user["PostalCode"],
                AlarmAddress = (string)user["Address"],
                State = (string)user["State"],
                City = (string)user["City"],
                ProdGoodTitle = (string)service["Title"],
                Adsltype = (string)service["ServiceID"],
                Chargeduration = (string)service["duration"],
                Price = (string)service["Price"],
                Canrenewcurrentservice = (string)user["CanRenew"],
                BandWid = (string)service["Bandwid"],
                Dateend = Day(DateTime.Today.AddDays((int)user["DaysLeft"])),
                Amount = (string)service["GigAmount"],
                Shahradid = (string)user["ShahradId"],
                BulkDuration = ((string)service["GigAmount"]).Replace(".", "/"),
                PapRepIdX = (string)user["Pap"],
                UserId = (string)user["UserId"],
                Datestart = Day(start),
                Daterenew = Day(start),
                HasGigBox = user["GigBoxes"].Any() ? "1" : "0"
            };
        }

        private IEnumerable<JObject> UsageLogs(JObject user) =>
            data["usage"].Cast<JObject>().Where(l => (string)l["UserName"] == (string)user["UserName"]);

        private static DateTime LogStart(JObject log) =>
            DateTime.Today.AddDays(-(int)log["DaysAgo"]).Add(TimeSpan.Parse((string)log["Start"], Invariant));

        /// <summary>Remaining traffic is the plan's traffic less what the logs used since the renewal.</summary>
        private Answer Accounting(JObject user)
        {
            var service = Service((string)user["ServiceID"]);
            var renewed = DateTime.Today.AddDays(-(int)user["StartDaysAgo"]);
            decimal total = Number(service["GigAmount"]) * 1024;
            decimal used = UsageLogs(user).Where(l => LogStart(l) >= renewed).Sum(l => (decimal)l["InMB"] + (decimal)l["OutMB"]);
            var end = DateTime.Today.AddDays((int)user["DaysLeft"]);
            return new Answer
            {
                Body = new
                {
                    Content = new
                    {
                        USER = new
                        {
                            RemainedDays = ((string)user["DaysLeft"]),
                            TotalCredit = total.ToString(Invariant),
                            RemainedCredit = Math.Max(0, total - used).ToString(Invariant),
                            IsOnline = (string)user["Online"],
                            ExpireDate = Day(end),
                            ExpireDateShamsi = Shamsi(end),
                            OnlineuserIp = (string)user["OnlineIp"]
                        }
                    }
                }
            };
        }

        private Answer AvailableServices(string category)
        {
            var services = data["services"].Cast<JObject>();
            switch (category)
            {
                case "All":
                    break;
                case "Unlimited":
                    services = services.Where(s => (string)s["IsGigBase"] == "0");
                    break;
                case "gig_base":
                    services = services.Where(s => (string)s["IsGigBase"] == "1");
                    break;
                case "listgigbox":
                    return Rows(data["gigBoxes"], "TotalCount");
                default:
                    return Rows(Enumerable.Empty<object>(), "TotalCount");
            }
            return Rows(services, "TotalCount");
        }

        private Answer Usage(JObject user, Match match)
        {
            var from = DateTime.Parse(match.Groups["from"].Value, Invariant);
            var to = DateTime.Parse(match.Groups["to"].Value, Invariant).AddDays(1);
            var logs = UsageLogs(user).Where(l => LogStart(l) >= from && LogStart(l) < to).Select(l => new
            {
                CmlogUsername = (string)user["UserName"],
                IpAddress = (string)l["Ip"],
                CmlogStartTime = LogStart(l).ToString("yyyy-MM-dd HH:mm:ss", Invariant),
                CmlogStopTime = LogStart(l).AddMinutes((int)l["Minutes"]).ToString("yyyy-MM-dd HH:mm:ss", Invariant),
                CmlogInoctet = ((long)l["InMB"] * 1048576).ToString(Invariant),
                CmlogOutoctet = ((long)l["OutMB"] * 1048576).ToString(Invariant)
            });
            return new Answer { Body = new { Content = new { USER = new { UsageLog = logs } } } };
        }

        private JObject Code(string pin) =>
            data["discountCodes"].Cast<JObject>().FirstOrDefault(c => (string)c["PinCode"] == pin && (int)c["ExpireDays"] >= 0);

        private Answer PinCode(string pin)
        {
            var code = Code(pin);
            var rows = code == null ? new object[0] : new object[]
            {
                new { PinCode = pin, Discount = (string)code["Percent"], Expiredate = Shamsi(DateTime.Today.AddDays((int)code["ExpireDays"])) }
            };
            return Rows(rows, "TotalCount");
        }

        private Answer UserGigBoxes(JObject user)
        {
            var boxes = user["GigBoxes"].Select(b => new
            {
                Id = (string)b["Id"],
                Descr = (string)b["Descr"],
                StartDate = Day(DateTime.Today.AddDays(-(int)b["StartDaysAgo"])),
                EndDate = Day(DateTime.Today.AddDays((int)b["DaysLeft"])),
                StartTime = "00:00",
                EndTime = "23:59",
                TotalCredit = (string)b["TotalCredit"],
                TotalUsage = (string)b["TotalUsage"]
            }).ToList();
            // One package comes as an object, several as an array.
            object gigBox = boxes.Count == 1 ? boxes[0] : (object)boxes;
            return new Answer { Body = new { Content = new { GigBoxes = new { GigBox = gigBox } } } };
        }

        /// <summary>
        /// Prices a purchase: the catalogue price times the quantity, less the discount code's
        /// percentage, plus tax. The discount is written as a negative amount, so that the total is
        /// price times quantity plus discount plus tax. Null when the service or gig box does not
        /// exist.
        /// </summary>
        private JObject Quote(JObject user, string calcType, string serviceId, decimal quantity, string pin)
        {
            decimal price;
            string title, volume;
            if (calcType == "ChangeService")
            {
                var service = Service(serviceId);
                if (service == null) return null;
                price = Number(service["Price"]);
                title = (string)service["Title"];
                volume = (string)service["GigAmount"];
            }
            else if (calcType == "GIGBOX")
            {
                var box = data["gigBoxes"].FirstOrDefault(b => Number(b["GigAmount"]) == quantity);
                if (box == null) return null;
                price = Number(box["price"]) / quantity;
                title = (string)box["Title"];
                volume = (string)box["GigAmount"];
            }
            else
            {
                price = (decimal)data["gigPrice"];
                title = "ترافیک اضافه " + quantity.ToString(Invariant) + " گیگ";
                volume = quantity.ToString(Invariant);
            }
            var code = Code(pin);
            decimal amount = price * quantity;
            decimal discount = code == null ? 0 : Math.Floor(amount * (int)code["Percent"] / 100);
            var end = DateTime.Today.AddDays((int)user["DaysLeft"]);
            return new JObject
            {
                ["Volume"] = volume,
                ["Price"] = price.ToString("0", Invariant),
                ["Dayforused"] = ((string)user["DaysLeft"]),
                ["Totalcost"] = Total(amount, discount).ToString("0", Invariant),
                ["Discount"] = (-discount).ToString("0", Invariant),
                ["Expiredate"] = Shamsi(end),
                ["Service"] = title
            };
        }

        private Answer PreInvoice(JObject user, Match match)
        {
            string calc = match.Groups["calc"].Value;
            decimal quantity = decimal.Parse(calc == "ChangeService" ? match.Groups["duration"].Value : match.Groups["volume"].Value.Replace(",", ""), Invariant);
            var quote = Quote(user, calc, match.Groups["service"].Value, quantity, match.Groups["pin"].Value);
            return Rows(quote == null ? new object[0] : new object[] { quote }, "TotalCount");
        }

        private IEnumerable<JObject> Orders(JObject user) =>
            invoices.Where(o => (string)o["UserName"] == (string)user["UserName"]);

        /// <summary>
        /// Creates an unpaid invoice from the posted invoice: traffic (BuyGIG) for a gig box or an
        /// amount of gigabytes, a service (ChangeService) for a number of months.
        /// </summary>
        private Answer CreateInvoice(JObject user, string body)
        {
            var request = JObject.Parse(body ?? "{}");
            string factorType = (string)request["FactorType"], serviceId = (string)request["ServiceType"];
            decimal count = (decimal)request["Count"];
            var box = data["gigBoxes"].FirstOrDefault(b => (string)b["ServiceID"] == serviceId);
            string calc = factorType == "ChangeService" ? "ChangeService" : box != null ? "GIGBOX" : "NormalGIG";
            decimal quantity = calc == "GIGBOX" ? Number(box["GigAmount"]) : count;
            var quote = factorType == "ChangeService" || factorType == "BuyGIG" ? Quote(user, calc, serviceId, quantity, (string)request["Pincode"]) : null;
            if (quote == null)
                return Rows(new object[0], "Totalcount");
            var invoice = new JObject
            {
                ["Orderid"] = (nextOrder++).ToString(),
                ["UserName"] = user["UserName"],
                ["FactorType"] = factorType,
                ["Paid"] = false,
                ["ServiceID"] = serviceId,
                ["Title"] = quote["Service"],
                ["Quantity"] = calc == "ChangeService" ? count.ToString(Invariant) : quote["Volume"],
                ["Price"] = quote["Price"],
                ["Discount"] = quote["Discount"],
                ["Totalprice"] = quote["Totalcost"],
                ["Regdate"] = DateTime.Today,
                ["UserIP"] = request["UserIP"]
            };
            invoices.Add(invoice);
            return Rows(new[] { Report(invoice) }, "Totalcount");
        }

        private object Report(JObject invoice) => new
        {
            Orderid = (string)invoice["Orderid"],
            Title = (string)invoice["Title"],
            Quantity = (string)invoice["Quantity"],
            Price = (string)invoice["Price"],
            Totalprice = (string)invoice["Totalprice"],
            Discount = (string)invoice["Discount"],
            Ussdcode = "*1544*" + invoice["Orderid"] + "#",
            Paymentdate = (bool)invoice["Paid"] ? Shamsi((DateTime)invoice["Regdate"]) : ""
        };

        private object ListRow(JObject invoice) => new
        {
            Orderid = (string)invoice["Orderid"],
            Totalprice = (string)invoice["Totalprice"],
            Servicename = (string)invoice["Title"],
            Regdate = Shamsi((DateTime)invoice["Regdate"])
        };

        private Answer DeleteInvoice(JObject user, string orderId)
        {
            var invoice = Orders(user).FirstOrDefault(o => (string)o["Orderid"] == orderId && !(bool)o["Paid"]);
            if (invoice != null)
                invoices.Remove(invoice);
            var rows = invoice == null ? new object[0] : new object[] { new { Description = "فاکتور " + orderId + " حذف شد" } };
            return Rows(rows, "Totalcount");
        }

        private Answer PaymentToken(JObject user, Match match)
        {
            bool unpaid = Orders(user).Any(o => (string)o["Orderid"] == match.Groups["order"].Value && !(bool)o["Paid"]);
            bool bank = data["banks"].Any(b => (string)b["Bankname"] == match.Groups["bank"].Value && (string)b["Callbackid"] == match.Groups["callback"].Value);
            if (!unpaid || !bank)
                return Error(404, "No unpaid invoice or bank for this payment");
            return new Answer { Code = 201, Body = new { StatusCode = "201", Content = new { token = Guid.NewGuid().ToString("N") } } };
        }

        private Answer Ticket(JObject user, string body)
        {
            var message = JObject.Parse(body ?? "{}");
            if (string.IsNullOrWhiteSpace((string)message["Description"]))
                return Rows(new object[0], "Totalcount");
            message["UserName"] = user["UserName"];
            tickets.Add(message);
            return Rows(new[] { message }, "Totalcount");
        }
    }
}
