/*
 * Requests a payment token for an order from the chosen bank and reports it through DataCallBack.
 * Call formats the payment path from the order id, UserHolder.PAP, the callback id and the bank
 * name, and posts it through the proxy. Unlike the other replies in this code, only HTTP 201
 * Created counts as success, after which Content.token is returned as Token.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Specialized;
using System.Net;
using System.Threading.Tasks;

namespace SharedProject
{
    public class API_GetToken
    {
        public event EventHandler<DataRecievdEventArgs> DataCallBack;
        private readonly string orderID;
        private readonly string bankName;
        private readonly string callBackId;
        public API_GetToken(string OrderID, string BankName, string CallBackId)
        {
            callBackId = CallBackId;
            bankName = BankName;
            orderID = OrderID;
        }

        public async Task<bool> Call()
        {
            NameValueCollection nameValue = new NameValueCollection();
            nameValue.Add(Requests_API.Token, UserHolder.AccessToken);
            // The slots are filled as order id, PAP, callback id and bank name, which is not the
            // constructor's parameter order.
            nameValue.Add(Requests_API.Url, string.Format(Welravan_API.PaymentToken, orderID, UserHolder.PAP, callBackId, bankName));
            nameValue.Add(Requests_API.Data, "{}");
            WebService data = new WebService(ApiAddresses.CallAPi, nameValue, "POST");
            data.DataRecieved += Data_DataRecieved;
            await data.Connect();
            return false;

        }

        private void Data_DataRecieved(object sender, WebService.DataRecievdEventArgs e)
        {
            EventHandler<DataRecievdEventArgs> callback = DataCallBack;
            // A 200 OK reply is treated as a failure here; only 201 Created is read.
            if (e.HttpCode == HttpStatusCode.Created)
            {
                try
                {
                    // If Content.token is missing, SelectToken returns null and ToString throws,
                    // giving Status false with a null Token.
                    string tokenVal = JToken.Parse(e.Data).SelectToken("Content.token").ToString();
                    callback?.Invoke(this, new DataRecievdEventArgs
                    {
                        Status = true,
                        HttpCode = e.HttpCode,
                        Token = tokenVal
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
            else callback?.Invoke(this, new DataRecievdEventArgs
            {
                Status = false,
                HttpCode = e.HttpCode
            });

        }

        public class DataRecievdEventArgs : EventArgs
        {
            public bool Status { get; set; }
            public HttpStatusCode HttpCode { get; set; }
            public string Token { get; set; }
        }
    }
}
