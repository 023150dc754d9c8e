/*
 * Fetches the current user's invoices, filtered by factor type and payment type, and hands them
 * with the server's total count to DataCallBack subscribers. The user id is captured from
 * UserHolder when the object is constructed. Data_DataRecieved reads Content.Totalcount as an
 * integer and Content.Rows as InvoiceList_Model items. Any failure or non-OK status gives Status
 * false, an empty list and a count of zero.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static SharedProject.Classes.Enums;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Threading.Tasks;
using static SharedProject.API_InvoiceList;

namespace SharedProject
{
    public class API_InvoiceList
    {
        public event EventHandler<DataRecievdEventArgs> DataCallBack;
        private readonly string userId;
        private readonly PaymentType paymentType;
        private readonly FactorType factorType;

        public API_InvoiceList(FactorType FactorType, PaymentType PaymentType)
        {
            userId = UserHolder.UserId;
            paymentType = PaymentType;
            factorType = FactorType;
        }

        public async Task<bool> Call()
        {
            NameValueCollection nameValue = new NameValueCollection();
            nameValue.Add(Requests_API.Token, UserHolder.AccessToken);
            // factorType is formatted by its enum name while paymentType is cast to int. So a
            // PaymentType member with value 2 puts 2 in the path, while a FactorType member puts
            // its name.
            nameValue.Add(Requests_API.Url, string.Format(Welravan_API.InvoiceList, factorType, (int)paymentType, userId));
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
                try
                {
                    // Convert.ToInt32 throws on non-numeric or overflowing text, and a missing
                    // Totalcount throws before that; both land in the catch. The count is the
                    // server's figure and is not checked against the number of rows.
                    int totalcount = Convert.ToInt32(JToken.Parse(e.Data).SelectToken("Content.Totalcount").ToString());
                    string rows = JToken.Parse(e.Data).SelectToken("Content.Rows").ToString();
                    List<InvoiceList_Model> invoices = JsonConvert.DeserializeObject<List<InvoiceList_Model>>(rows);
                    callback?.Invoke(this, new DataRecievdEventArgs
                    {
                        Status = true,
                        HttpCode = e.HttpCode,
                        Data = invoices,
                        TotalCount = totalcount
                    });
                }
                catch (Exception)
                {
                    callback?.Invoke(this, new DataRecievdEventArgs
                    {
                        Status = false,
                        HttpCode = e.HttpCode,
                        Data = new List<InvoiceList_Model>(),
                        TotalCount = 0
                    });
                }

            }
            else callback?.Invoke(this, new DataRecievdEventArgs
            {
                Status = false,
                HttpCode = e.HttpCode,
                Data = new List<InvoiceList_Model>(),
                TotalCount = 0
            });

        }

        public class DataRecievdEventArgs : EventArgs
        {
            public bool Status { get; set; }
            public HttpStatusCode HttpCode { get; set; }
            public List<InvoiceList_Model> Data { get; set; }
            public int TotalCount { get; set; }
        }
    }
}
