/*
 * Form field names used as keys in the NameValueCollection bodies sent through WebService. The
 * three top-level names serve proxied gateway calls, and the nested classes serve login and
 * version check.
 */
namespace SharedProject
{
    public static class Requests_API
    {
        /// <summary>
        /// token=token
        /// </summary>
        public static string Token => "token";

        /// <summary>
        /// url=URL
        /// </summary>
        public static string Url => "url";

        /// <summary>
        /// data=DATA
        /// </summary>
        public static string Data => "data";


        /// <summary>
        /// These keys are instance properties, unlike the static ones in VersionCheck, so reading
        /// them needs a Login instance.
        /// </summary>
        public class Login
        {
            public string Username => "username";
            public string Password => "password";
            public string simcode => "simcode";
            public string micode => "micode";
            public string hardwareToken => "hardwareToken";
            public string deviceModel => "deviceModel";
            public string osVersion => "osVersion";
            public string appVersion => "appVersion";

            /// <summary>
            /// These keys use snake case, unlike the camel-case ones above.
            /// </summary>
            public string playerId => "player_id";
            public string isNotificationAllowed => "is_notification_allowed";

        }

        public class VersionCheck
        {
            public static string App_Version => "app_version";

            public static string DeviceType => "device_type";
        }

    }
}
