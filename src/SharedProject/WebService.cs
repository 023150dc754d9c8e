using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using SharedProject.Classes;

namespace SharedProject
{
    /// <summary>
    /// Posts a form to the API server (its base address plus the relative address) and reports the
    /// answer through DataRecieved before Connect completes.
    /// </summary>
    public class WebService
    {
        private readonly string address;
        private readonly NameValueCollection values;
        private readonly string method;

        public event EventHandler<DataRecievdEventArgs> DataRecieved;

        public WebService(string address, NameValueCollection values, string method)
        {
            this.address = address;
            this.values = values;
            this.method = method;
        }

        /// <summary>
        /// The server's base address: the WELRAVAN_SERVER environment variable when set, else
        /// AppGlobal.Server.Address.
        /// </summary>
        internal static string BaseAddress =>
            Environment.GetEnvironmentVariable("WELRAVAN_SERVER") ?? AppGlobal.Server.Address;

        public async Task Connect()
        {
            var result = new DataRecievdEventArgs();
            using (var client = new StatusWebClient())
            {
                client.Encoding = Encoding.UTF8;
                try
                {
                    byte[] body = await Task.Run(() => client.UploadValues(BaseAddress + address, method, values));
                    result.Status = true;
                    result.HttpCode = client.StatusCode;
                    result.Data = Encoding.UTF8.GetString(body);
                }
                catch (WebException ex) when (ex.Response is HttpWebResponse response)
                {
                    // The server answered with an error code: its body still goes to the caller.
                    result.HttpCode = response.StatusCode;
                    using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                        result.Data = reader.ReadToEnd();
                }
                catch (WebException)
                {
                    result.NoInternet = true;
                }
            }
            DataRecieved?.Invoke(this, result);
        }

        /// <summary>
        /// Keeps the status code of a successful answer, which WebClient does not expose.
        /// </summary>
        private class StatusWebClient : ExtendedWebClient
        {
            public HttpStatusCode StatusCode { get; private set; }

            protected override WebResponse GetWebResponse(WebRequest request)
            {
                var response = base.GetWebResponse(request);
                StatusCode = ((HttpWebResponse)response).StatusCode;
                return response;
            }
        }

        public class DataRecievdEventArgs : EventArgs
        {
            public bool Status { get; set; }
            public HttpStatusCode HttpCode { get; set; }
            public string Data { get; set; }
            public bool NoInternet { get; set; }
        }
    }
}
