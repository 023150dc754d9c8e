using Android.Content;
using Plugin.Connectivity;

namespace WelraVan.Droid.Classes.util
{
    public static class NetworkConnectionUtil
    {
        /// <summary>
        /// True when the device has a network connection; it does not tell whether the server
        /// answers.
        /// </summary>
        public static bool CheckConnection(Context context)
        {
            return CrossConnectivity.Current.IsConnected;
        }
    }
}
