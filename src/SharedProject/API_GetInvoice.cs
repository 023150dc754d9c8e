/*
 * Requests a single invoice by order id and passes the server's raw reply to DataCallBack
 * subscribers without parsing it. Every outcome, OK or not, raises the event with the HTTP code
 * and the response body in Data. Status is false on each of these paths, so subscribers judge the
 * result from HttpCode and Data.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Specialized;
using System.Net;
using System.Threading.Tasks;

namespace SharedProject
{
    public class API_GetInvoice
    {
        public event EventHandler<DataRecievdEventArgs> DataCallBack;
        private readonly string ordrId;

        public API_GetInvoice(string OrdrId)
        {
            ordrId = OrdrId;
        }

        public async Task<bool> Call()
        {
            NameValueCollection nameValue = new NameValueCollection();
            nameValue.Add(Requests_API.Token, UserHolder.AccessToken);
            // This is plain concatenation: an order id of 42 becomes the invoice path followed by
            // 42, with no separator added here.
            nameValue.Add(Requests_API.Url, Welravan_API.GetInvoice + ordrId);
            nameValue.Add(Requests_API.Data, "{}");
            WebService data = new WebService(ApiAddresses.CallAPi, nameValue, "POST");
            data.DataRecieved += Data_DataRecieved;
            await data.Connect();
            return false;

        }

        private void Data_DataRecieved(object sender, WebService.DataRecievdEventArgs e)
        {
            EventHandler<DataRecievdEventArgs> callback = DataCallBack;
            if (e.HttpCode == HttpStatusCode.OK)
            {
                // Nothing inside this try parses the body, so the catch is reached only if a
                // subscriber's handler throws, and the event is then raised a second time.
                try
                {
                    callback?.Invoke(this, new DataRecievdEventArgs
                    {
                        Status = false,
                        HttpCode = e.HttpCode,
                        Data = e.Data
                    });
                }
                catch(Exception)
                {
                    callback?.Invoke(this, new DataRecievdEventArgs
                    {
                        Status = false,
                        HttpCode = e.HttpCode,
                        Data = e.Data
                    });
                }

            }
            else callback?.Invoke(this, new DataRecievdEventArgs
            {
                Status = false,
                HttpCode = e.HttpCode,
                Data = e.Data
            });

        }

        public class DataRecievdEventArgs : EventArgs
        {
            public bool Status { get; set; }
            public HttpStatusCode HttpCode { get; set; }
            public string Data { get; set; }
        }
    }
}
