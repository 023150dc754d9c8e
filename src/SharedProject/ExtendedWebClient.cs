/*
 * Applies a per-client Timeout, 10000 ms unless changed, to each request the WebClient creates,
 * and applies the buffering flag to HTTP requests.
 */
using System;
using System.Net;

namespace SharedProject
{
    public class ExtendedWebClient : WebClient
    {
        public int Timeout { get; set; }
        public bool AllowWriteStreamBuffering { get; set; }

        protected override WebRequest GetWebRequest(Uri address)
        {
            var request = base.GetWebRequest(address);
            if (request != null)
            {
                request.Timeout = Timeout;

                var httpRequest = request as HttpWebRequest;
                if (httpRequest != null)
                {
                    // Only HttpWebRequest gets this setting; the flag defaults to false, so
                    // buffering is off unless a caller sets it.
                    httpRequest.AllowWriteStreamBuffering = AllowWriteStreamBuffering;
                }
            }

            return request;
        }

        public ExtendedWebClient()
        {
            Timeout = 10000;
        }
    }
}
