/*
 * Plain data holders for JSON exchanged with the backend. Apart from Invoice_Model, every property
 * is a string, so numbers, flags and dates stay as text until a caller converts them, as
 * API_UserGigbox does with Convert.ToInt64 on CurrentGigBox_Model.Id. Invoice_Model instead uses
 * typed values, guards Pincode against null, and has several properties whose setters throw away
 * what is assigned.
 */
using System;
namespace SharedProject
{
    /// <summary>
    /// Deserialized by API_UserGigbox from each GigBox entry. By default Json.NET matches JSON keys
    /// to property names without regard to case and ignores keys that have no matching property.
    /// </summary>
    public class CurrentGigBox_Model
    {
        /// <summary>
        /// Must be numeric text or null, because the sort in API_UserGigbox converts it to a 64-bit
        /// integer.
        /// </summary>
        public String Id { get; set; }
        public String Descr { get; set; }
        public String StartDate { get; set; }
        public String EndDate { get; set; }
        public String StartTime { get; set; }
        public String EndTime { get; set; }
        public String IBitwiseDayd { get; set; }
        public String AutoRenew { get; set; }
        public String TotalCredit { get; set; }
        /// <summary>
        /// Passed on to subscribers as the Usage field of the event arguments.
        /// </summary>
        public String TotalUsage { get; set; }
        public String IsUnlimited { get; set; }
        public String Priority { get; set; }
    }

    public class DeleteInvoice_Model
    {
        public String Message { get; set; }

        public String Description { get; set; }
    }

    /// <summary>
    /// Discount and Expiredate are kept as text, so any arithmetic or date comparison needs parsing
    /// first.
    /// </summary>
    public class Discount_Model
    {
        public String PinCode { get; set; }
        public String ServiceID { get; set; }
        public String Discount { get; set; }
        public String Expiredate { get; set; }
    }

    public class FAQ_Model
    {
        public String Faqid { get; set; }
        public String Question { get; set; }
        public String Answer { get; set; }
        public String Rowid { get; set; }
    }
    public class GigBox_Model
    {
        public String ServiceCategory { get; set; }
        public String ServiceID { get; set; }
        public String ServiceType { get; set; }
        public String price { get; set; }
        public String Title { get; set; }
        public String RegisterOnly { get; set; }
        public String BoundCity { get; set; }
        public String IsGigBase { get; set; }
        public String Activediscount { get; set; }
        public String GigAmount { get; set; }
        public String duration { get; set; }
        public String Requirepin { get; set; }
    }

    /// <summary>
    /// Wide record with every column as text, including ids, prices and dates. No conversion or
    /// validation happens here.
    /// </summary>
    public class InvoiceList_Model
    {
        public String Orderid { get; set; }
        public String Price { get; set; }
        public String Daterenew { get; set; }
        public String Datestart { get; set; }
        public String Dateend { get; set; }
        public String Type { get; set; }
        public String Title { get; set; }
        public String Status { get; set; }
        public String Increments { get; set; }
        public String Totalprice { get; set; }
        public String Duration { get; set; }
        public String Servicename { get; set; }
        public String Serviceid { get; set; }
        public String Regdate { get; set; }
        public String Createdate { get; set; }
        public String Lefttime { get; set; }
        public String Quantity { get; set; }
        public String Supportid { get; set; }
        public String Factorstatus { get; set; }
        public String Codeshenase { get; set; }
        public String Adslid { get; set; }
        public String Shahradid { get; set; }
        public String Operatorid { get; set; }
        public String Pap { get; set; }
        public String Adslusername { get; set; }
        public String Ipaddress { get; set; }
        public String Ipstartdate { get; set; }
        public String Fromspeed { get; set; }
        public String Tospeed { get; set; }
        public String Reservefor { get; set; }
        public String Infopost { get; set; }
        public String Servicestatus { get; set; }
        public String Countpinprocess { get; set; }
        public String Paydtype { get; set; }
    }

    public class InvoiceReport_Model
    {
        public String Orderid { get; set; }
        public String Title { get; set; }
        public String Quantity { get; set; }
        public String Price { get; set; }
        public String Totalprice { get; set; }
        public String Incrementvalue { get; set; }
        public String Discount { get; set; }
        public String Totalaftercalculation { get; set; }
        public String Totalpriceincrement { get; set; }
        public String Comments { get; set; }
        public String Ussdcode { get; set; }
        public String Paymentdate { get; set; }
        public String Serialnumber { get; set; }
    }

    /// <summary>
    /// Unlike the other models, this one holds typed numbers: ids and choices as int, and Count as
    /// double.
    /// </summary>
    public class Invoice_Model
    {
        public int UserID { get; set; }
        public int DateType { get; set; }

        /// <summary>
        /// Assigning null stores "" instead, so Pincode is never null. For example, setting Pincode
        /// = null reads back as "". It also starts as "".
        /// </summary>
        private string _Pincode = "";
        public string Pincode
        {
            set { _Pincode = value ?? ""; }
            get { return _Pincode; }
        }
        public string DeviceSerial { get; set; }
        public string ServiceType { get; set; }

        /// <summary>
        /// Count, AutoActive and ReserveReason are plain field-backed properties starting at 0.
        /// They behave like auto-properties.
        /// </summary>
        private double _Count = 0;
        public double Count
        {
            get { return _Count; }
            set { _Count = value; }
        }
        /// <summary>
        /// ISG, Percent, NeedInstall, DeviceID and Company ignore assignments and always read as ""
        /// or 0, so any value set on them is lost.
        /// </summary>
        public string ISG { get { return ""; } set { } }
        public int Percent { get { return 0; } set { } }
        public string UserIP { get; set; }
        public string FactorType { get; set; }

        private int _AutoActive = 0;
        public int AutoActive
        {
            get { return _AutoActive; }
            set { _AutoActive = value; }
        }
        public int NeedInstall { get { return 0; } set { } }
        public string DeviceID { get { return ""; } set { } }


        private int _ReserveReson = 0;
        public int ReserveReason
        {
            get { return _ReserveReson; }
            set { _ReserveReson = value; }
        }
        public string Application { get; set; }
        public string Company { get { return ""; } set { } }
    }

    /// <summary>
    /// Create New Ticket
    /// </summary>
    public class Message_Model
    {
        public string panelid { get; set; }
        public string username { get; set; }
        public string pap { get; set; }
        public string Description { get; set; }
        public string tel { get; set; }
        public string address { get; set; }
        public string fullname { get; set; }
    }
    /// <summary>
    /// Isdefault is a string, not a bool, like the other fields of this record.
    /// </summary>
    public class PaymentGateWays_Model
    {
        public String Bankname { get; set; }
        public String Bankcaption { get; set; }
        public String Banklogo { get; set; }
        public String Banktype { get; set; }
        public String Isdefault { get; set; }
        public String Callbackid { get; set; }
    }
}
