/*
 * Flat data holder for one user's account and current service details; all thirty-five properties
 * are strings, including identifiers, dates, prices and flags.
 */
namespace SharedProject
{
    public class UserInfo_Model
    {
        public string AdslId { get; set; }
        public string Adslusername { get; set; }
        public string Adsltelnum { get; set; }
        /// <summary>
        /// FullName is independent of Name and Family; nothing here keeps them in sync.
        /// </summary>
        public string FullName { get; set; }
        public string Name { get; set; }
        public string Family { get; set; }
        public string AlarmEmail { get; set; }
        public string AlarmMelliCode { get; set; }
        public string AlarmMobile { get; set; }
        public string Tell { get; set; }
        public string PostalCode { get; set; }
        public string AlarmAddress { get; set; }
        public string Category { get; set; }
        public string Description { get; set; }
        public string State { get; set; }
        public string City { get; set; }
        public string StatusService { get; set; }
        public string ProdGoodTitle { get; set; }
        public string ProdGoodId { get; set; }
        public string Statususer { get; set; }
        public string Adsltypestatus { get; set; }
        public string Adsltype { get; set; }
        public string Chargeduration { get; set; }
        public string Price { get; set; }
        /// <summary>
        /// Yes/no values such as Canrenewcurrentservice and HasGigBox are also strings, so callers
        /// must compare text rather than test a bool.
        /// </summary>
        public string Canrenewcurrentservice { get; set; }
        public string BandWid { get; set; }
        /// <summary>
        /// Dateend, Datestart and Daterenew are unparsed strings; their format is whatever the
        /// source supplies.
        /// </summary>
        public string Dateend { get; set; }
        public string Amount { get; set; }
        public string Shahradid { get; set; }
        public string BulkDuration { get; set; }
        public string PapRepIdX { get; set; }
        public string UserId { get; set; }
        public string Datestart { get; set; }
        public string Daterenew { get; set; }
        public string HasGigBox { get; set; }
    }
}
