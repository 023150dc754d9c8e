/*
 * Reduces a URL to a bare host in the constructor. Test then reports Disconnect if the device has
 * no network; otherwise it returns Ok or ServerErr, depending on whether that host is reachable.
 */
using Plugin.Connectivity;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace SharedProject
{
    public class PingServer
    {
        public enum PingResult
        {
            Ok = 0,
            Disconnect = 1,
            ServerErr = 2
        }

        readonly string url;

        public PingServer(string url)
        {
            if (url.Contains("https://"))
            {
                url = url.Replace("https://", "");
                String[] SplitedURL = Regex.Split(url, "/");
                url = SplitedURL[0];
            }
            if (url.Contains("http://"))
            {
                url = url.Replace("http://", "");
                String[] SplitedURL = Regex.Split(url, "/");
                url = SplitedURL[0];
            }
            if (url.Contains(":"))
            {
                String[] SplitedURL = Regex.Split(url, ":");
                url = SplitedURL[0];
            }
            this.url = url;
        }

        public async Task<PingResult> Test()
        {
            bool connected = CrossConnectivity.Current.IsConnected;

            if (connected)
            {
                // Probes port 80 with an 8000 ms timeout, whatever scheme or port the original URL
                // had.
                bool connect = await CrossConnectivity.Current.IsRemoteReachable(url, 80, 8000);
                if (connect)
                    return PingResult.Ok;
                else
                    return PingResult.ServerErr;
            }
            return PingResult.Disconnect;
        }
    }
}
