/*
 * Turns a PingServer.PingResult into display text: "ok" for success, a Persian message for
 * Disconnect and an English one for ServerErr.
 */
using System;

namespace SharedProject
{
    public static class PingReport
    {
        public static String Report(PingServer.PingResult pingresult)
        {
            switch (pingresult)
            {
                case PingServer.PingResult.Ok:
                    return "ok";
                case PingServer.PingResult.Disconnect:
                    return "از ارتباط خود با اینترنت اطمینان حاصل نمایید";
                case PingServer.PingResult.ServerErr:
                    return "Oops !!! Server Error";
                // Undefined enum values return an empty string.
                default:
                    return "";
            }
        }
    }
}
