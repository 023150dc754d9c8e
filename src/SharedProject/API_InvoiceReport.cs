/*
 * Fetches the report rows for one order and passes them to DataCallBack subscribers as
 * InvoiceReport_Model items. Call inserts the order id into the report path with string.Format and
 * posts through the API proxy with the access token and an empty JSON body. A non-OK status or a
 * parse failure yields Status false with an empty list rather than null.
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
    public class API_InvoiceReport
    {
        public event EventHandler<DataRecievdEventArgs> DataCallBack;
        private readonly string orderId;
        public API_InvoiceReport(string OrderId)
        {
            orderId = OrderId;
        }

        public async Task<bool> Call()
        {
            NameValueCollection nameValue = new NameValueCollection();
            nameValue.Add(Requests_API.Token, UserHolder.AccessToken);
            // The order id fills slot {0}; string.Format writes a null order id as an empty
            // string.
            nameValue.Add(Requests_API.Url, string.Format(Welravan_API.InvoiceReport, orderId));
            nameValue.Add(Requests_API.Data, "{}");
            WebService data = new WebService(ApiAddresses.CallAPi, nameValue, "POST");
            data.DataRecieved += Data_DataRecieved;
            await data.Connect();
            return false;

        }

        private void Data_DataRecieved(object sender, WebService.DataRecievdEventArgs e)
        {
            // The delegate is copied once, so the null check and the call see the same delegate.
            EventHandler<DataRecievdEventArgs> callback = DataCallBack;
            if (e.HttpCode == HttpStatusCode.OK)
            {
                try
                {
                    // A missing "Content.Rows" or bad JSON is reported as Status false with an empty
                    // list.
                    string rows = JToken.Parse(e.Data).SelectToken("Content.Rows").ToString();
                    // Each element of Content.Rows becomes one report; an empty array gives Status
                    // true with an empty list.
                    List<InvoiceReport_Model> reports = JsonConvert.DeserializeObject<List<InvoiceReport_Model>>(rows);
                    callback?.Invoke(this, new DataRecievdEventArgs
                    {
                        Status = true,
                        HttpCode = e.HttpCode,
                        Data = reports
                    });
                }
                catch (Exception)
                {
                    callback?.Invoke(this, new DataRecievdEventArgs
                    {
                        Status = false,
                        HttpCode = e.HttpCode,
                        Data = new List<InvoiceReport_Model>()
                    });
                }
            }
            else callback?.Invoke(this, new DataRecievdEventArgs
            {
                Status = false,
                HttpCode = e.HttpCode,
                Data = new List<InvoiceReport_Model>()
            });

        }

        /// <summary>
        /// Data is an empty list, not null, on both failure paths.
        /// </summary>
        public class DataRecievdEventArgs : EventArgs
        {
            public bool Status { get; set; }
            public HttpStatusCode HttpCode { get; set; }
            public List<InvoiceReport_Model> Data { get; set; }
        }
    }
}
