/*
 * Holds one record's user name, IP address, start and stop times, octet counts, charges and
 * disconnect cause, each as a string with no parsing.
 */
namespace SharedProject
{
    public class Report_Model
    {
        public string CmlogUsername { get; set; }
        public string IpAddress { get; set; }
        public string CmlogStartTime { get; set; }
        public string CmlogStopTime { get; set; }
        public string CmlogInoctet { get; set; }
        public string CmlogOutoctet { get; set; }
        public string CmlogUserHourlyCharge { get; set; }
        public string CmlogUserVolumeCharge { get; set; }
        public string CmlogDisconnectCause { get; set; }
    }
}
