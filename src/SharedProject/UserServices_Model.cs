/*
 * Data holder for one service entry with its descriptions, price, bandwidth, duration and
 * discount; every property is a string.
 */
namespace SharedProject
{
    public class UserServices_Model
    {
        public string Companycaption { get; set; }
        /// <summary>
        /// Property names mix casing (extradescription and duration beside ServiceID), so any
        /// mapping by name must use each spelling exactly.
        /// </summary>
        public string extradescription { get; set; }
        public string introdescription { get; set; }
        public string summerydescription { get; set; }
        public string ServiceCategory { get; set; }
        public string ServiceID { get; set; }
        public string ServiceType { get; set; }
        public string Price { get; set; }
        public string Title { get; set; }
        public string RegisterOnly { get; set; }
        public string BoundCity { get; set; }
        /// <summary>
        /// Flags such as IsGigBase and RegisterOnly are stored as strings, not bools.
        /// </summary>
        public string IsGigBase { get; set; }
        public string Bandwid { get; set; }
        public string SaleType { get; set; }
        public string Pap { get; set; }
        public string Activediscount { get; set; }
        public string ISG { get; set; }
        public string GigAmount { get; set; }
        public string duration { get; set; }

    }
}
