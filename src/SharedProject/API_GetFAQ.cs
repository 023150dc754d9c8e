/*
 * Fetches the FAQ list through the API proxy and hands it to DataCallBack subscribers. Call posts
 * the token, the FAQ path and an empty JSON body. Data_DataRecieved reads Content.Rows, normalizes
 * one letter and deserializes the rows into FAQ_Model items. A non-OK status or a parse failure
 * yields Status false with an empty list.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Threading.Tasks;
using static SharedProject.API_GetFAQ;

namespace SharedProject
{
    public class API_GetFAQ
    {
        public event EventHandler<DataRecievdEventArgs> DataCallBack;

        public API_GetFAQ()
        {
        }

        public async Task<bool> Call()
        {
            NameValueCollection nameValue = new NameValueCollection();
            nameValue.Add(Requests_API.Token, UserHolder.AccessToken);
            nameValue.Add(Requests_API.Url, Welravan_API.FAQ);
            nameValue.Add(Requests_API.Data, "{}");
            WebService data = new WebService(ApiAddresses.CallAPi, nameValue, "POST");
            data.DataRecieved += Data_DataRecieved;
            await data.Connect();
            return false;
        }

        private void Data_DataRecieved(object sender, WebService.DataRecievdEventArgs e)
        {
            // The handler is read once into a local, so an unsubscribe on another thread cannot
            // null it between the check and the call.
            EventHandler<DataRecievdEventArgs> callback = DataCallBack;
            if (e.HttpCode == HttpStatusCode.OK)
            {
                try
                {
                    string rows = JToken.Parse(e.Data).SelectToken("Content.Rows").ToString();
                    // Swaps the Arabic yeh for the Persian yeh across the raw JSON, so all FAQ
                    // text uses one form of the letter.
                    string oldChar = "ي";
                    string newChar = "ی";
                    rows = rows.Replace(oldChar, newChar);
                    // The replacement runs before deserializing, so every string field of
                    // FAQ_Model gets the normalized letter.
                    List<FAQ_Model> faqs = JsonConvert.DeserializeObject<List<FAQ_Model>>(rows);
                    callback?.Invoke(this, new DataRecievdEventArgs
                    {
                        Status = true,
                        HttpCode = e.HttpCode,
                        FaqList = faqs
                    });
                }
                catch
                {
                    callback?.Invoke(this, new DataRecievdEventArgs
                    {
                        Status = false,
                        HttpCode = e.HttpCode,
                        FaqList = new List<FAQ_Model>()
                    });
                }
            }
            else
                callback?.Invoke(this, new DataRecievdEventArgs
                {
                    Status = false,
                    HttpCode = e.HttpCode,
                    FaqList = new List<FAQ_Model>()
                });
        }

        public class DataRecievdEventArgs : EventArgs
        {
            public bool Status { get; set; }
            public HttpStatusCode HttpCode { get; set; }
            public List<FAQ_Model> FaqList { get; set; }

        }
    }
}
