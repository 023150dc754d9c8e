/*
 * Deletes an invoice by order id, with the current user as operator, after looking up the device's
 * public IP. Call starts the IP lookup and returns. When the lookup completes, the handler posts
 * to the delete path built from the IP, the order id and the operator id. Data_DataRecieved
 * reports the first row's Description as Message on success.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Threading.Tasks;

namespace SharedProject
{
    public class API_DeleteInvoice
    {
        private readonly string orderId;
        private readonly string operatorId;
        public event EventHandler<DataRecievdEventArgs> DataCallBack;
        public API_DeleteInvoice(string OrderId)
        {
            orderId = OrderId;
            // The operator is taken from UserHolder when the object is built, not when the request
            // is sent.
            operatorId = UserHolder.UserId;
        }

        public async Task<bool> Call()
        {
            API_GetMyIP myIp = new API_GetMyIP();

            myIp.DataCallBack += async (object sender, API_GetMyIP.DataRecievdEventArgs e) =>
            {
                NameValueCollection nameValue = new NameValueCollection();
                nameValue.Add(Requests_API.Token, UserHolder.AccessToken);
                // The IP from the lookup fills the first format slot; if the lookup failed, its
                // fallback address is used instead.
                nameValue.Add(Requests_API.Url, string.Format(Welravan_API.DeleteInvoice, e.Data, orderId, operatorId));
                nameValue.Add(Requests_API.Data, "{}");
                WebService data = new WebService(ApiAddresses.CallAPi, nameValue, "POST");
                data.DataRecieved += Data_DataRecieved;
                await data.Connect();
            };

            await myIp.Call();
            return false;

        }

        private void Data_DataRecieved(object sender, WebService.DataRecievdEventArgs e)
        {
            EventHandler<DataRecievdEventArgs> callback = DataCallBack;
            try
            {
                if (e.HttpCode == HttpStatusCode.OK)
                {
                    string rows = JToken.Parse(e.Data).SelectToken("Content.Rows").ToString();
                    List<DeleteInvoice_Model> deleteResult = JsonConvert.DeserializeObject<List<DeleteInvoice_Model>>(rows);
                    // An empty Rows array makes this index throw, which the outer catch reports as
                    // Status false with no message.
                    string description = deleteResult[0].Description;
                    callback?.Invoke(this, new DataRecievdEventArgs
                    {
                        Status = true,
                        HttpCode = e.HttpCode,
                        Message = description
                    });
                }
                else
                    callback?.Invoke(this, new DataRecievdEventArgs
                    {
                        Status = false,
                        HttpCode = e.HttpCode
                    });
            }
            catch
            {
                // Any parse or index failure above ends here with Status false and Message left
                // null.
                callback?.Invoke(this, new DataRecievdEventArgs
                {
                    Status = false,
                    HttpCode = e.HttpCode
                });
            }

        }

        public class DataRecievdEventArgs : EventArgs
        {
            public bool Status { get; set; }
            public HttpStatusCode HttpCode { get; set; }
            public string Message { get; set; }

        }
    }
}
