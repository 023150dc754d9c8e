/*
 * Exposes fixed URLs as expression-bodied static properties, each returning the same literal on
 * every read; nothing here builds or checks an address at run time.
 */
namespace WelraVan.Droid.Classes.util
{
    /// <summary>
    /// Web addresses the app opens in the browser.
    /// </summary>
    public static class Address
    {
        public static string SignUp => "http://welravan.example/signup";
        public static string ServiceList => "http://welravan.example/services";
        public static string ValvoVex => "http://valvovex.example";
        public static string WelraVan => "http://welravan.example";
        public static string Instagram => "https://instagram.example/welravan";
        public static string TelegramChannel => "https://telegram.example/welravan";
    }
}
