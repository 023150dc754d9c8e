/*
 * SQLite-net row type holding the signed-in user's profile and service details. UserHolder keeps a
 * single row of it and reads or writes one column at a time. Apart from the integer key and the
 * avatar bytes, every column is text, including dates, counts and flags.
 */
namespace SharedProject
{
    using SQLite;

    /// <summary>
    /// Stored in the table "Items" rather than a table named after the class, and
    /// Table&lt;User&gt;() queries use this name.
    /// </summary>
    [Table("Items")]
    public class User
    {
        /// <summary>
        /// Auto-incremented key stored in the "_id" column. InsertOrReplace in UserHolder matches
        /// on it to overwrite the existing row.
        /// </summary>
        [PrimaryKey, AutoIncrement, Column("_id")]
        public int Id { get; set; }
        public string UserId { get; set; }
        public string Accesstoken { get; set; }
        public string Username { get; set; }
        public string FullName { get; set; }
        public string Firstname { get; set; }
        public string Lastname { get; set; }
        public string Email { get; set; }
        public string NationalId { get; set; }
        public string Mobile { get; set; }
        public string Tell { get; set; }
        public string PostalCode { get; set; }
        public string Address { get; set; }
        public string Category { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Stored as a blob; null when no image is set.
        /// </summary>
        public byte[] Avatarimg { get; set; }

        public string State { get; set; }
        public string City { get; set; }

        public string StatusService { get; set; }
        public string ProdGoodTitle { get; set; }
        public string ProdGoodId { get; set; }

        public string Statususer { get; set; }
        public string Adsltypestatus { get; set; }
        public string ExpireDate { get; set; }
        public string StartDate { get; set; }
        public string RenewDate { get; set; }

        public string ExpireDateShamsi { get; set; }
        public string OnlineuserIp { get; set; }
        public string RemainedDays { get; set; }
        public string Canrenewcurrentservice { get; set; }
        public string DateEnd { get; set; }
        public string BandWid { get; set; }
        public string Amount { get; set; }
        public string Chargeduration { get; set; }
        public string Price { get; set; }
        public string Adsltype { get; set; }
        public string AsdlId { get; set; }
        public string PannelId { get; set; }
        public string PAP { get; set; }
        public string CurrentServiceTraffic { get; set; }
        public string HasGigBox { get; set; }
    } 
}
