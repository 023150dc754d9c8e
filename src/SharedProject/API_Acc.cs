/*
 * Fetches the signed-in user's account figures, stores some of them in UserHolder and passes them
 * to DataCallBack subscribers. Call posts to the API proxy with a target path made of the
 * accounting path, the username, "/pap/" and UserHolder.PAP. Data_DataRecieved reads seven values
 * under Content.USER. Only an OK reply with all seven paths present counts as success; every other
 * outcome raises the event with Status false and no figures.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Specialized;
using System.Net;
using System.Threading.Tasks;

namespace SharedProject
{
    public class API_Acc
    {
        private readonly string username;
        public event EventHandler<DataRecievdEventArgs> DataCallBack;

        public API_Acc(string Username)
        {
            username = Username;
        }

        public async Task<bool> Call()
        {
            NameValueCollection nameValue = new NameValueCollection();
            nameValue.Add(Requests_API.Token, UserHolder.AccessToken);
            // For example, with username u1 and PAP 5 the target is the accounting path followed
            // directly by u1/pap/5.
            nameValue.Add(Requests_API.Url, Welravan_API.UserAccounting + username + "/pap/" + UserHolder.PAP);
            nameValue.Add(Requests_API.Data, "{}");
            WebService data = new WebService(ApiAddresses.CallAPi, nameValue, "POST");
            data.DataRecieved += Data_DataRecieved;
            await data.Connect();
            return false;
        }

        /// <summary>
        /// These hold the last values read from a reply, and a reply that fails partway can leave
        /// some of them new and the rest from an earlier reply.
        /// </summary>
        private string remainedDays { get; set; }
        private string totalCredit { get; set; }
        private string remainedCredit { get; set; }
        private string isOnline { get; set; }
        private string expireDate { get; set; }
        private string expireDateShamsi { get; set; }
        private string onlineuserIp { get; set; }
        private void Data_DataRecieved(object sender, WebService.DataRecievdEventArgs e)
        {
            // A local copy of the delegate keeps a concurrent unsubscribe between the null check
            // and the call harmless.
            EventHandler<DataRecievdEventArgs> callback = DataCallBack;
            if (e.HttpCode == HttpStatusCode.OK)
            {
                try
                {
                    // Each field re-parses the whole response; a missing path or bad JSON is
                    // reported as Status false.
                    remainedDays = JToken.Parse(e.Data).SelectToken("Content.USER.RemainedDays").ToString();
                    totalCredit = JToken.Parse(e.Data).SelectToken("Content.USER.TotalCredit").ToString();
                    remainedCredit = JToken.Parse(e.Data).SelectToken("Content.USER.RemainedCredit").ToString();
                    isOnline = JToken.Parse(e.Data).SelectToken("Content.USER.IsOnline").ToString();
                    expireDate = JToken.Parse(e.Data).SelectToken("Content.USER.ExpireDate").ToString();
                    expireDateShamsi = JToken.Parse(e.Data).SelectToken("Content.USER.ExpireDateShamsi").ToString();
                    onlineuserIp = JToken.Parse(e.Data).SelectToken("Content.USER.OnlineuserIp").ToString();

                    // All seven reads come before these writes, so a parse failure leaves
                    // UserHolder unchanged.
                    UserHolder.RemainedDays = remainedDays;
                    // An empty expiry string falls back to the current local time in the default
                    // string format, so UserHolder never stores an empty date from this path.
                    UserHolder.ExpireDate = string.IsNullOrEmpty(expireDate) ? DateTime.Now.ToString() : expireDate;
                    UserHolder.ExpireDateShamsi = string.IsNullOrEmpty(expireDateShamsi) ? DateTime.Now.ToString() : expireDateShamsi;
                    UserHolder.OnlineuserIp = onlineuserIp;

                    // The event carries only four of the figures; ExpireDate, ExpireDateShamsi and
                    // OnlineuserIp stay null in it and are reachable through UserHolder instead.
                    callback?.Invoke(this, new DataRecievdEventArgs
                    {
                        Status = true,
                        HttpCode = e.HttpCode,
                        RemainedDays = remainedDays,
                        TotalCredit = totalCredit,
                        RemainedCredit = remainedCredit,
                        IsOnline = isOnline
                    });
                }
                catch (Exception)
                {
                    callback?.Invoke(this, new DataRecievdEventArgs
                    {
                        Status = false,
                        HttpCode = e.HttpCode
                    });
                }
            }
            else
                callback?.Invoke(this, new DataRecievdEventArgs
                {
                    Status = false,
                    HttpCode = e.HttpCode
                });


        }

        public class DataRecievdEventArgs : EventArgs
        {
            public bool Status { get; set; }
            public HttpStatusCode HttpCode { get; set; }
            public string RemainedDays { get; set; }
            public string TotalCredit { get; set; }
            public string RemainedCredit { get; set; }
            public string IsOnline { get; set; }
            public string ExpireDate { get; set; }
            public string ExpireDateShamsi { get; set; }
            public string OnlineuserIp { get; set; }
        }
    }
}
