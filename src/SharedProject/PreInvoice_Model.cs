/*
 * Plain data holder with seven string properties; amounts such as Price, Discount and Totalcost
 * are kept as text, not numbers.
 */
namespace SharedProject
{
    public class PreInvoice_Model
    {
        public string Volume { get; set; }
        public string Price { get; set; }
        public string Dayforused { get; set; }
        public string Totalcost { get; set; }
        public string Discount { get; set; }
        public string Expiredate { get; set; }
        public string Service { get; set; }
    }
}
