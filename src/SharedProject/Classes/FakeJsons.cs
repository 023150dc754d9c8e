/*
 * Holds three fixed JSON strings, each shaped as a data object with status "success", an empty msg
 * and one named array of records. Because the fields are public, static and not readonly, any code
 * can reassign them at runtime, and every reader then sees the change.
 */
namespace SharedProject.Classes
{
    public static class FakeJsons
    {
        /// <summary>
        /// Five game records, each with ID, Date, GameName, StartTime, StopTime, Avatar, Where,
        /// Drift and status. Every value is a JSON string, including numeric-looking ones such as
        /// Drift and status, whose values are "0" or "1", so consumers must parse them.
        /// </summary>
        public static string GameListJson = "{\n  \"data\": {\n    \"status\": \"success\",\n    \"msg\": \"\",\n    \"GameList\": [\n      {\n        \"ID\": \"101\",\n        \"Date\": \"2014-11-25\",\n        \"GameName\": \"Grumoies 18 Holes\",\n        \"StartTime\": \"12:00\",\n        \"StopTime\": \"14:00\",\n        \"Avatar\": \"1.jpg\",\n        \"Where\": \"stableford\",\n        \"Drift\": \"5\",\n        \"status\": \"1\"\n      },\n      {\n        \"ID\": \"102\",\n        \"Date\": \"2014-11-25\",\n        \"GameName\": \"Friendly 9 Holes\",\n        \"StartTime\": \"15:00\",\n        \"StopTime\": \"17:30\",\n        \"Avatar\": \"2.jpg\",\n        \"Where\": \"best club\",\n        \"Drift\": \"5\",\n        \"status\": \"0\"\n      },\n      {\n        \"ID\": \"103\",\n        \"Date\": \"2014-11-26\",\n        \"GameName\": \"New Game\",\n        \"StartTime\": \"10:00\",\n        \"StopTime\": \"12:00\",\n        \"Avatar\": \"3.jpg\",\n        \"Where\": \"somewhere\",\n        \"Drift\": \"15\",\n        \"status\": \"0\"\n      },\n      {\n        \"ID\": \"104\",\n        \"Date\": \"2014-11-27\",\n        \"GameName\": \"Game for Jane Doe\",\n        \"StartTime\": \"9:00\",\n        \"StopTime\": \"11:00\",\n        \"Avatar\": \"4.jpg\",\n        \"Where\": \"Best Location\",\n        \"Drift\": \"0\",\n        \"status\": \"1\"\n      },\n      {\n        \"ID\": \"105\",\n        \"Date\": \"2014-11-27\",\n        \"GameName\": \"Jane Doe\",\n        \"StartTime\": \"15:40\",\n        \"StopTime\": \"19:00\",\n        \"Avatar\": \"5.jpg\",\n        \"Where\": \"Some Club\",\n        \"Drift\": \"20\",\n        \"status\": \"0\"\n      }\n    ]\n  }\n}";

        /// <summary>
        /// Five notification records with ID, Date, Message and Avatar. Every record shares ID
        /// "101" and Avatar "1.jpg", so ID cannot tell them apart. Some messages contain
        /// typographic quote characters, so the text is not plain ASCII.
        /// </summary>
        public static string NotificationJson = "{\n  \"data\": {\n    \"status\": \"success\",\n    \"msg\": \"\",\n    \"Notification\": [\n      {\n        \"ID\": \"101\",\n        \"Date\": \"2014-06-25\",\n        \"Message\": \"You have been invited to “Friendly vs Badgemore Park 22 July 2016”\",\n        \"Avatar\": \"1.jpg\"\n      },\n      {\n        \"ID\": \"101\",\n        \"Date\": \"2014-06-25\",\n        \"Message\": \"Sam Carter “Thanks Alex, I will see you on the Tee”\",\n        \"Avatar\": \"1.jpg\"\n      },\n      {\n        \"ID\": \"101\",\n        \"Date\": \"2014-06-25\",\n        \"Message\": \"Albatros Club Would be closed this Friday\",\n        \"Avatar\": \"1.jpg\"\n      },\n      {\n        \"ID\": \"101\",\n        \"Date\": \"2014-06-25\",\n        \"Message\": \"You have invited to attend this night club event.\",\n        \"Avatar\": \"1.jpg\"\n      },\n      {\n        \"ID\": \"101\",\n        \"Date\": \"2014-06-25\",\n        \"Message\": \"Please complete your profile.\",\n        \"Avatar\": \"1.jpg\"\n      }\n    ]\n  }\n}";

        /// <summary>
        /// Three video records with ID, Time, Title and Thumb. All three share ID "101", and Time
        /// is a string in minutes:seconds form.
        /// </summary>
        public static string VideoListJson = "{\n  \"data\": {\n    \"status\": \"success\",\n    \"msg\": \"\",\n    \"VideoList\": [\n      {\n        \"ID\": \"101\",\n        \"Time\": \"13:06\",\n        \"Title\": \"The West Course, Hole 1\",\n        \"Thumb\": \"v1.jpg\"\n      },\n      {\n        \"ID\": \"101\",\n        \"Time\": \"08:06\",\n        \"Title\": \"The West Course, Hole 2\",\n        \"Thumb\": \"v2.jpg\"\n      },\n      {\n        \"ID\": \"101\",\n        \"Time\": \"10:01\",\n        \"Title\": \"The West Course, Hole 3\",\n        \"Thumb\": \"v3.jpg\"\n      }\n    ]\n  }\n}";
    }
}
