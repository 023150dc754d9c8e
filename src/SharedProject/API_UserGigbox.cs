/*
 * Fetches the user's GigBox list through the proxied API call and reports the dates, times, credit
 * and usage of one entry through DataCallBack. Call posts the stored access token, a GigBoxList
 * path built from the stored PAP and user name, and an empty JSON body to ApiAddresses.CallAPi
 * through WebService. The reply arrives in Data_DataRecieved, which picks one entry and raises the
 * event. Call returns false in every case, so results reach the caller only through the event.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Net;
using Newtonsoft.Json.Linq;

namespace SharedProject
{
    public class API_UserGigbox
    {
        /// <summary>
        /// Raised from Data_DataRecieved after each reply. Subscribe before calling Call, because a
        /// reply handled with no subscriber is dropped.
        /// </summary>
        public event EventHandler<DataRecievdEventArgs> DataCallBack;

        public API_UserGigbox()
        {
        }

        /// <summary>
        /// The six string fields are set only when Status is true. On failure they stay null, and
        /// only Status, HttpCode and the raw Data are filled.
        /// </summary>
        public class DataRecievdEventArgs : EventArgs
        {
            public bool Status { get; set; }
            public HttpStatusCode HttpCode { get; set; }
            public string Data { get; set; }

            public String StartDate { get; set; }
            public String EndDate { get; set; }
            public String StartTime { get; set; }
            public String EndTime { get; set; }
            public String TotalCredit { get; set; }
            public String Usage { get; set; }

            public DataRecievdEventArgs() { }
        }

        public async Task<bool> Call()
        {
            NameValueCollection nameValue = new NameValueCollection();
            nameValue.Add(Requests_API.Token, UserHolder.AccessToken);
            // PAP goes first and the user name second, matching the template's {0} and {1}. For
            // example, PAP "p1" and user "u1" give
            // "gate/accounting/UserGigBox/pap/p1/username/u1".
            nameValue.Add(Requests_API.Url, string.Format(Welravan_API.GigBoxList, UserHolder.PAP, UserHolder.UserName));
            nameValue.Add(Requests_API.Data, "{}");

            WebService data = new WebService(ApiAddresses.CallAPi, nameValue, "POST");
            // Subscribed before Connect is awaited, so the handler is already attached when the
            // response comes back.
            data.DataRecieved += Data_DataRecieved;
            await data.Connect();

            return false;
        }

        void Data_DataRecieved(object sender, WebService.DataRecievdEventArgs e)
        {
            var handler = DataCallBack;
            if (e.HttpCode == HttpStatusCode.OK)
            {
                // A subscriber that throws inside this try is also caught. That raises the event a
                // second time, this time with Status false.
                try
                {
                    // SelectToken returns null when the path is absent, so ToString throws and the
                    // catch reports Status false. gigbox holds the node re-serialized as JSON text
                    // for the deserializer below.
                    var gigbox = JToken.Parse(e.Data).SelectToken("Content.GigBoxes.GigBox").ToString();
                    var gb = JToken.Parse(e.Data).SelectToken("Content.GigBoxes.GigBox");

                    // The node may be an array or a single object. Any other token kind, such as a
                    // plain string, ends in Status false.
                    if (gb is JArray)
                    {
                        var gblist = JsonConvert.DeserializeObject<List<CurrentGigBox_Model>>(gigbox);

                        // Orders by numeric Id, largest first, with null Ids ahead of all others,
                        // so index 0 is a null-Id entry if one exists and otherwise the largest
                        // Id. For example, Ids "3", null, "10" become null, "10", "3". A
                        // non-numeric Id makes Convert.ToInt64 throw, which the catch turns into
                        // Status false.
                        gblist.Sort(delegate (CurrentGigBox_Model x, CurrentGigBox_Model y)
                        {
                            if (x.Id == null && y.Id == null) return 0;
                            else if (x.Id == null) return -1;
                            else if (y.Id == null) return 1;
                            else return Convert.ToInt64(y.Id).CompareTo(Convert.ToInt64(x.Id));
                        });

                        // An empty array throws here and is reported as Status false.
                        string startdate = gblist[0].StartDate;
                        string enddate = gblist[0].EndDate;
                        string starttime = gblist[0].StartTime;
                        string endtime = gblist[0].EndTime;
                        string totalcredit = gblist[0].TotalCredit;
                        string totalusage = gblist[0].TotalUsage;

                        handler?.Invoke(this, new DataRecievdEventArgs { Status = true, HttpCode = e.HttpCode, Data=e.Data,
                            StartDate= startdate,
                            EndDate = enddate,
                            StartTime = starttime,
                            EndTime = endtime,
                            TotalCredit = totalcredit,
                            Usage = totalusage
                        });
                    }
                    else if (gb is JObject)
                    {
                        // Each field re-parses the package text. A missing field gives null from
                        // SelectToken and throws.
                        string startdate = JToken.Parse(gigbox).SelectToken("StartDate").ToString();
                        string enddate = JToken.Parse(gigbox).SelectToken("EndDate").ToString();
                        string starttime = JToken.Parse(gigbox).SelectToken("StartTime").ToString();
                        string endtime = JToken.Parse(gigbox).SelectToken("EndTime").ToString();
                        string totalcredit = JToken.Parse(gigbox).SelectToken("TotalCredit").ToString();
                        string totalusage = JToken.Parse(gigbox).SelectToken("TotalUsage").ToString();

                        handler?.Invoke(this, new DataRecievdEventArgs { Status = true, HttpCode = e.HttpCode, Data=e.Data,
                            StartDate = startdate,
                            EndDate = enddate,
                            StartTime = starttime,
                            EndTime = endtime,
                            TotalCredit = totalcredit,
                            Usage = totalusage
                        });
                    }
                    else
                        handler?.Invoke(this, new DataRecievdEventArgs { Status = false, HttpCode = e.HttpCode, Data=e.Data });
                }
                catch (Exception)
                {
                    // A missing package node, an empty list or a package without its fields is
                    // reported as Status false.
                    handler?.Invoke(this, new DataRecievdEventArgs { Status = false, HttpCode = e.HttpCode, Data=e.Data });
                }
            }
            else
            {
                // Non-OK replies skip parsing, but Data still carries the raw body for the
                // subscriber.
                handler?.Invoke(this, new DataRecievdEventArgs { Status = false, HttpCode = e.HttpCode, Data=e.Data });
            }
        }
    }
}
