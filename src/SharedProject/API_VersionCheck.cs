/*
 * Asks the version endpoint whether this app build is current and reports the answer through
 * DataCallBack. The constructor fixes the version text and device type. Call posts both to
 * ApiAddresses.VersionCheck through WebService. Data_DataRecieved maps the reply to one of three
 * outcomes: no network, a parsed update notice, or a plain failure. Call returns false in every
 * case.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using static SharedProject.Classes.Enums;

namespace SharedProject
{
    public class API_VersionCheck
    {

        public event EventHandler<DataRecievdEventArgs> DataCallBack;

        private readonly string appVersion;
        private readonly DeviceType deviceType;

        /// <summary>
        /// DeviceType is sent as its enum member name, produced by ToString.
        /// </summary>
        public API_VersionCheck(string AppVersion, DeviceType DeviceType)
        {
            deviceType = DeviceType;
            appVersion = AppVersion;
        }


        /// <summary>
        /// NoInternet is true only for the no-network outcome. The update fields are set only when
        /// Status is true.
        /// </summary>
        public class DataRecievdEventArgs : EventArgs
        {
            public bool Status { get; set; }
            public string AppVersion { set; get; }
            public bool ForceUpdate { set; get; }

            public string Description { set; get; }
            public string Url { set; get; }

            public bool NeedToUpdate { set; get; }

            public bool NoInternet { set; get; }
        }

        public async Task<bool> Call()
        {
            System.Collections.Specialized.NameValueCollection nameValue = new System.Collections.Specialized.NameValueCollection
            {
                {Requests_API.VersionCheck.DeviceType, deviceType.ToString()},
                {Requests_API.VersionCheck.App_Version, appVersion},
            };
            WebService data = new WebService(ApiAddresses.VersionCheck, nameValue, "POST");
            data.DataRecieved += Data_DataRecieved;
            await data.Connect();

            return false;
            
        }

        /// <summary>
        /// A non-OK HTTP code with network present is reported as Status false.
        /// </summary>
        private void Data_DataRecieved(object sender, WebService.DataRecievdEventArgs e)
        {
            var handler = DataCallBack;
            if (e.NoInternet)
            {
                // Raised without looking at the HTTP code or the body.
                handler?.Invoke(this, new DataRecievdEventArgs { Status = false, NoInternet = true });
            }
            else
            {
                if (e.HttpCode == HttpStatusCode.OK)
                {
                    try
                    {
                        // Every field is read from the "data" object. A missing one makes
                        // SelectToken return null and ToString throw, so a partial reply gives
                        // Status false with no field set.
                        var appversion = JToken.Parse(e.Data).SelectToken("data.appVersion").ToString();
                        var forceUpdate = JToken.Parse(e.Data).SelectToken("data.forceUpdate").ToString();
                        var description = JToken.Parse(e.Data).SelectToken("data.description").ToString();
                        var url = JToken.Parse(e.Data).SelectToken("data.url").ToString();
                        var state = JToken.Parse(e.Data).SelectToken("data.status").ToString();

                        // ForceUpdate is false only for the exact text "0", so "1" or any other
                        // value sets it. NeedToUpdate is false only for the exact, case-sensitive
                        // text "ok", so a status of "OK" still marks an update as needed.
                        handler?.Invoke(this,
                            new DataRecievdEventArgs
                            {
                                Status = true,
                                AppVersion = appversion,
                                ForceUpdate = forceUpdate != "0",
                                Description = description,
                                Url = url,
                                NeedToUpdate = state != "ok"
                            });
                    }
                    catch (Exception)
                    {
                        handler?.Invoke(this, new DataRecievdEventArgs { Status = false });
                    }
                }
                else
                    handler?.Invoke(this, new DataRecievdEventArgs { Status = false });
            }
        }

    }
}
