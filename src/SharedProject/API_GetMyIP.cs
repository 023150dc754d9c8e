/*
 * Fetches the device's address as seen by the server, using a WebClient, and reports it through
 * DataCallBack. Call starts the download and returns true at once. The completion handler disposes
 * the client, reads the ip field and raises the event.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Net;
using System.Threading.Tasks;

namespace SharedProject
{
    /// <summary>
    /// Looks up the device's public IP, as the server sees it, from the server's get-my-ip.
    /// </summary>
    public class API_GetMyIP
    {
        public event EventHandler<DataRecievdEventArgs> DataCallBack;
        public API_GetMyIP()
        {
        }

        public async Task<bool> Call()
        {
            var client = new ExtendedWebClient();
            client.DownloadStringCompleted += Client_DownloadStringCompleted;
            // DownloadStringAsync returns before the reply arrives, so awaiting Call does not wait
            // for the IP.
            client.DownloadStringAsync(new Uri(WebService.BaseAddress + "get-my-ip"));
            
            return true;

        }

        private void Client_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            EventHandler<DataRecievdEventArgs> callback = DataCallBack;
            ((WebClient)sender).Dispose();
            try
            {
                // Reading Result throws when the download failed or was cancelled, so network
                // errors take the catch branch.
                var content = e.Result;
                string ip = JToken.Parse(content).SelectToken("ip").ToString();
                callback?.Invoke(this, new DataRecievdEventArgs
                {
                    Status = true,
                    Data = ip
                });
            }
            catch (Exception)
            {
                // On failure a loopback address is sent with Status false, so Data is never null.
                callback?.Invoke(this, new DataRecievdEventArgs
                {
                    Status = false,
                    Data = "127.0.0.1"
                });
            }
        }

        public class DataRecievdEventArgs : EventArgs
        {
            public bool Status { get; set; }
            public string Data { get; set; }
        }

    }
}
