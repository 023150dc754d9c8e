/*
 * Requests the slider list through the shared API proxy and reports it through DataCallBack. Call
 * packs the access token, the slider path and an empty JSON body into a POST to the proxy.
 * Data_DataRecieved then turns the reply into a DataRecievdEventArgs. Subscribers attach to
 * DataCallBack before calling Call, because the result arrives only through the event.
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
    public class API_1544Promotions
    {
        public event EventHandler<DataRecievdEventArgs> DataCallBack;

        public API_1544Promotions()
        {
        }

        /// <summary>
        /// Always returns false; the outcome is reported only through DataCallBack, never through
        /// this value.
        /// </summary>
        public async Task<bool> Call()
        {
            NameValueCollection nameValue = new NameValueCollection();
            nameValue.Add(Requests_API.Token, UserHolder.AccessToken);
            nameValue.Add(Requests_API.Url, Welravan_API.Slider);
            nameValue.Add(Requests_API.Data, "{}");
            WebService data = new WebService(ApiAddresses.CallAPi, nameValue, "POST");
            data.DataRecieved += Data_DataRecieved;
            await data.Connect();
            return false;
        }

        private void Data_DataRecieved(object sender, WebService.DataRecievdEventArgs e)
        {
            // The delegate is copied first, so a handler removed on another thread between the
            // null check and the call cannot cause a null dereference.
            EventHandler<DataRecievdEventArgs> callback = DataCallBack;
            if (e.HttpCode == HttpStatusCode.OK)
            {
                try
                {
                    // A missing Content.Rows makes SelectToken return null and ToString throw,
                    // which lands in the catch below with an empty list.
                    string rows = JToken.Parse(e.Data).SelectToken("Content.Rows").ToString();
                    List<Slider_Model> sliders = JsonConvert.DeserializeObject<List<Slider_Model>>(rows);
                    callback?.Invoke(this, new DataRecievdEventArgs
                    {
                        Status = true,
                        HttpCode = e.HttpCode,
                        SliderList = sliders,
                    });
                }
                catch
                {
                    callback?.Invoke(this, new DataRecievdEventArgs
                    {
                        Status = false,
                        HttpCode = e.HttpCode,
                        SliderList = new List<Slider_Model>()
                    });
                }
            }
            else
                callback?.Invoke(this, new DataRecievdEventArgs
                {
                    Status = false,
                    HttpCode = e.HttpCode,
                    SliderList = new List<Slider_Model>()
                });
        }

        public class DataRecievdEventArgs : EventArgs
        {
            public bool Status { get; set; }
            public HttpStatusCode HttpCode { get; set; }
            public List<Slider_Model> SliderList { get; set; }
        }
    }
}
