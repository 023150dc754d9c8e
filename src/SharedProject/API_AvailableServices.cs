/*
 * Requests the services available to the current user in one category and hands them to
 * DataCallBack subscribers. The constructors capture UserHolder.UserId when the object is built,
 * so a later change to UserHolder does not affect this instance. Call formats the service path
 * from the category name, the user id, the literal "no" and the bandwidth. Data_DataRecieved
 * parses Content.Rows into either a service list or a gig box list, depending on the category.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static SharedProject.Classes.Enums;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Threading.Tasks;
using static SharedProject.API_AvailableServices;

namespace SharedProject
{
    public class API_AvailableServices
    {
        private readonly ServiceCategory category;
        private readonly string userId;
        private readonly string bandWidth;

        /// <summary>
        /// Both lists start empty and at most one is ever filled, because category is fixed per
        /// instance, so the other one is reported as an empty list rather than null.
        /// </summary>
        private List<UserServices_Model> userServices = new List<UserServices_Model>();
        private List<GigBox_Model> gigBoxes = new List<GigBox_Model>();
        public event EventHandler<DataRecievdEventArgs> DataCallBack;

        public API_AvailableServices(string BandWidth, ServiceCategory Category)
        {
            category = Category;
            userId = UserHolder.UserId;
            bandWidth = BandWidth;
        }

        /// <summary>
        /// Without a bandwidth the request sends "0" in that slot.
        /// </summary>
        public API_AvailableServices(ServiceCategory Category)
        {
            userId = UserHolder.UserId;
            bandWidth = "0";
            category = Category;
        }

        public async Task<bool> Call()
        {
            NameValueCollection nameValue = new NameValueCollection();
            nameValue.Add(Requests_API.Token, UserHolder.AccessToken);
            // category.ToString() gives the enum member's name, so for ServiceCategory.All the
            // first slot is "All".
            nameValue.Add(Requests_API.Url, string.Format(Welravan_API.AvailableServices, category.ToString(), userId, "no", bandWidth));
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
                    string rows = JToken.Parse(e.Data).SelectToken("Content.Rows").ToString();
                    string oldChar = "ي";
                    string newChar = "ی";
                    // Replaces the Arabic letter yeh with the Persian yeh throughout the raw JSON
                    // before deserializing, so text from the server uses one form of the letter.
                    rows = rows.Replace(oldChar, newChar);
                    // For categories other than All, Unlimited and listgigbox neither list is
                    // filled, yet the event still reports Status true with both lists empty.
                    if (category == ServiceCategory.All || category == ServiceCategory.Unlimited)
                        userServices = JsonConvert.DeserializeObject<List<UserServices_Model>>(rows);
                    if (category == ServiceCategory.listgigbox)
                        gigBoxes = JsonConvert.DeserializeObject<List<GigBox_Model>>(rows);

                    callback?.Invoke(this, new DataRecievdEventArgs
                    {
                        Status = true,
                        HttpCode = e.HttpCode,
                        Services = userServices,
                        GigBoxes = gigBoxes,
                    });
                }
                catch
                {
                    callback?.Invoke(this, new DataRecievdEventArgs
                    {
                        Status = false,
                        HttpCode = e.HttpCode,
                        Services = new List<UserServices_Model>(),
                        GigBoxes = new List<GigBox_Model>()
                    });
                }
            }
            else
                callback?.Invoke(this, new DataRecievdEventArgs
                {
                    Status = false,
                    HttpCode = e.HttpCode,
                    Services = new List<UserServices_Model>(),
                    GigBoxes = new List<GigBox_Model>()
                });
        }

        public class DataRecievdEventArgs : EventArgs
        {
            public bool Status { get; set; }
            public HttpStatusCode HttpCode { get; set; }
            public List<UserServices_Model> Services { get; set; }
            public List<GigBox_Model> GigBoxes { get; set; }
        }
    }
}
