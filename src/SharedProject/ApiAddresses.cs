/*
 * Endpoint names passed to WebService for login, proxied gateway calls and version checks.
 */
namespace SharedProject
{
    public static class ApiAddresses
    {
        public static string Login => "loginAlways";
        public static string CallAPi => "call-welravan-api";
        public static string VersionCheck =>"app/version";
    }
}
