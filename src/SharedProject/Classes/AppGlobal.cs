/*
 * Holds fixed configuration as read-only static properties grouped into nested classes: the app
 * version, server endpoints, font names and placeholder text. Each getter returns a literal, so
 * nothing here is computed or cached, and no value can be changed at run time.
 */
using System;

namespace SharedProject.Classes
{
    public static class AppGlobal
    {
        public static String AppVersion { get { return "1.0.0"; } }
        public static class Server
        {
            /// <summary>
            /// Unlike the other server entries, this one uses https and ends with a trailing slash,
            /// so relative endpoint paths can be appended to it directly.
            /// </summary>
            public static String Address { get { return "https://bot.example/api_middleware/public/api/"; } }
            public static String RulesFarsi { get { return "http://bot.example/api_middleware/public/terms-and-conditions/fa"; } }
            public static String RulesEnglish { get { return "http://bot.example/api_middleware/public/terms-and-conditions/en"; } }
            public static String Club { get { return "http://bot.example/api_middleware/public/club"; } }
            public static String SpeedTest { get { return "http://bot.example/api_middleware/public/speed-test"; } }
        }

        public static class Fonts
        {
            public static String MediumFaNum { get { return "IRANSansMobileFaNum-Medium"; } }
            public static String MediumEnNum { get { return "IRANSansMobile-Medium"; } }
            public static String BoldFaNum { get { return "IRANSansMobileFaNum-Bold"; } }
            /// <summary>
            /// Returns the FaNum family name with no weight suffix.
            /// </summary>
            public static String ReqularFaNum { get { return "IRANSansMobileFaNum"; } }
        }

        public static class SampleText
        {
            public static String Lorem_ipsum { get { return "Lorem ipsum dolor sit amet, consectetur adipiscing elit, sed do eiusmod tempor incididunt ut labore et dolore magna aliqua. Ut enim ad minim veniam, quis nostrud exercitation ullamco laboris nisi ut aliquip ex ea commodo consequat.Lorem ipsum dolor sit amet, consectetur adipiscing elit, sed do eiusmod tempor incididunt ut labore et dolore magna aliqua. Ut enim ad minim veniam, quis nostrud exercit"; } }
        }
    }
}
