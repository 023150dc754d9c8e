/*
 * Submits a new invoice in two steps. It first looks up the device's public IP through API_GetMyIP
 * and writes it into the invoice's UserIP, and only then posts the serialized invoice to the
 * proxy. API_GetMyIP.Call returns as soon as its download starts, so Call returns before the
 * invoice request is sent and the result arrives later through DataCallBack. Data_DataRecieved
 * treats the reply as a success only when it reports exactly one row, and then exposes that row's
 * order id and USSD code.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Threading.Tasks;
using static SharedProject.API_CreatingInvoice;

namespace SharedProject
{
    public class API_CreatingInvoice
    {
        private readonly Invoice_Model invoice;
        public event EventHandler<DataRecievdEventArgs> DataCallBack;

        public API_CreatingInvoice(Invoice_Model Invoice)
        {
            invoice = Invoice;
        }

        public async Task<bool> Call()
        {
            API_GetMyIP myIp = new API_GetMyIP();

            // No one awaits this async lambda; it runs when the IP lookup completes. A failed
            // lookup still supplies a fallback address, so the invoice is posted either way.
            myIp.DataCallBack += async (object sender, API_GetMyIP.DataRecievdEventArgs e) =>
            {
                // This sets UserIP on the caller's Invoice_Model object itself, so the caller sees
                // the change.
                invoice.UserIP = e.Data;
                NameValueCollection nameValue = new NameValueCollection();
                nameValue.Add(Requests_API.Token, UserHolder.AccessToken);
                nameValue.Add(Requests_API.Url, Welravan_API.CreatingInvoice);
                nameValue.Add(Requests_API.Data, JsonConvert.SerializeObject(invoice));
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
                    // Totalcount is compared as text, so only the exact string "1" counts; zero or
                    // several rows give Status false.
                    if (JToken.Parse(e.Data).SelectToken("Content.Totalcount").ToString() == "1")
                    {
                        string rows = JToken.Parse(e.Data).SelectToken("Content.Rows").ToString();
                        List<InvoiceReport_Model> invoiceRows = JsonConvert.DeserializeObject<List<InvoiceReport_Model>>(rows);
                        string ordrid = invoiceRows[0].Orderid;
                        string ussdCode = invoiceRows[0].Ussdcode;
                        // Data holds the raw response body on every path, so callers can inspect
                        // the server's reply even when Status is false.
                        callback?.Invoke(this, new DataRecievdEventArgs
                        {
                            Status = true,
                            HttpCode = e.HttpCode,
                            Data = e.Data,
                            Orderid = ordrid,
                            Ussdcode = ussdCode
                        });
                    }
                    else
                        callback?.Invoke(this, new DataRecievdEventArgs
                        {
                            Status = false,
                            HttpCode = e.HttpCode,
                            Data = e.Data
                        });
                }
                else
                    callback?.Invoke(this, new DataRecievdEventArgs
                    {
                        Status = false,
                        HttpCode = e.HttpCode,
                        Data = e.Data
                    });
            }
            catch (Exception)
            {
                callback?.Invoke(this, new DataRecievdEventArgs
                {
                    Status = false,
                    HttpCode = e.HttpCode,
                    Data = e.Data
                });
            }

        }

        public class DataRecievdEventArgs : EventArgs
        {
            public bool Status { get; set; }
            public HttpStatusCode HttpCode { get; set; }
            public string Data { get; set; }
            public string Orderid { get; set; }
            public string Ussdcode { get; set; }
        }
    }
}
