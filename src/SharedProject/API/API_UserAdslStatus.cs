/*
 * Requests an ADSL status for one username with a POST to a web service, and reports the result
 * through the DataCallBack event rather than through the return value. Call builds the form data,
 * attaches Data_DataRecieved to the service's DataRecieved event and awaits Connect. The handler
 * then parses the JSON reply and raises DataCallBack with either the first row's description or
 * the raw response. The handler reads DataCallBack only when the reply arrives, so subscribers
 * must be attached by then.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SharedProject.Models;

namespace SharedProject.API
{
    class API_UserAdslStatus
    {
        // Variable
        private readonly string Username;

        // Handler
        public event EventHandler<DataRecievdEventArgs> DataCallBack;

        // Constructor
        public API_UserAdslStatus(string username)
        {
            Username = username;
        }

        // Methode
        public async System.Threading.Tasks.Task<bool> Call()
        {
            var nameValue = new NameValueCollection
            {
                {Requests_API.Url, String.Format(Welravan_API.AdslStatus, Username)}
            };

            var data = new WebService(ApiAddresses.CallAPi, nameValue, "POST");
            data.DataRecieved += Data_DataRecieved;
            await data.Connect();

            // Returns false in every case, so the outcome is known only through DataCallBack.
            return false;
        }

        private void Data_DataRecieved(object sender, WebService.DataRecievdEventArgs e)
        {
            var handler = DataCallBack;
            try
            {
                if (e.HttpCode == HttpStatusCode.OK)
                {
                    // Only a Totalcount of exactly "1" counts as success; for example, "0" or "2"
                    // takes the else branch and reports Status false with the raw data. If the
                    // token is absent, ToString is called on null and throws, which the catch
                    // reports as a failure.
                    string total = JToken.Parse(e.Data).SelectToken("Content.Totalcount").ToString();
                    if (total=="1")
                    {
                        string data = JToken.Parse(e.Data).SelectToken("Content.Rows").ToString();
                        var _data = JsonConvert.DeserializeObject<List<UserAdslStatus_Model>>(data);
                        // Only the first row's Description is passed on; the other fields of the
                        // model are not forwarded.
                        var _description = _data[0].Description;
                        handler?.Invoke(this, new DataRecievdEventArgs { Status = true, HttpCode = e.HttpCode, Description = _description });

                    }
                    else
                    {
                        handler?.Invoke(this, new DataRecievdEventArgs { Status = false, HttpCode = e.HttpCode, Data = e.Data });
                    }
                }
                else
                {
                    handler?.Invoke(this, new DataRecievdEventArgs { Status = false, HttpCode = e.HttpCode, Data = e.Data });
                }
            }
            catch (Exception)
            {
                // Any parse or deserialize error ends here and reports Status false with the HTTP
                // code and the raw response text.
                handler?.Invoke(this, new DataRecievdEventArgs { Status = false, HttpCode = e.HttpCode, Data = e.Data });
            }
        }

        // Classes
        public class DataRecievdEventArgs : EventArgs
        {
            public bool Status { get; set; }
            public HttpStatusCode HttpCode { get; set; }
            public string Data { get; set; }
            public string Description { get; set; }
        }
    }

}
