/*
 * Data holder for a public Wi-Fi location; every field, including latitude and longitude, is a
 * string, so callers must parse coordinates before using them as numbers.
 */
namespace SharedProject
{
    public class PublicWifi_Model
    {
        public string loid { get; set; }
        public string prid { get; set; }
        public string ciid { get; set; }
        public string loname { get; set; }
        public string lopublicname { get; set; }
        public string ciname { get; set; }
        public string prname { get; set; }
        public string lologo { get; set; }
        public string latitude { get; set; }
        public string longitude { get; set; }
        public string address { get; set; }
        public string publicwifistatus { get; set; }
    }
}
