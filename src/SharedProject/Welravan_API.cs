/*
 * Path templates for the backend gateway. Templates with {n} placeholders are filled by
 * string.Format, with the arguments taken in order. For example, API_UserGigbox formats GigBoxList
 * with the stored PAP and then the user name, and sends the result as the url field of a proxied
 * call.
 */
namespace SharedProject
{
    public static class Welravan_API
    {
        /// <summary>
        /// دریافت اطلاعات کاربر
        /// </summary>
        public static string UserInfo => "gate/is/UserInfo/UserName/";

        public static string UserAccounting => "gate/accounting/UserInfo/username/";

        public static string CreatingInvoice => "gate/is/factor/";

        public static string GetInvoice => "gate/is/factor/OrderID/";

        /// <summary>
        /// Four values, in order: category, UserID, IsNew and bandwith.
        /// </summary>
        public static string AvailableServices => "gate/IS/AvailableService/category/{0}/UserID/{1}/IsNew/{2}/bandwith/{3}/";

        /// <summary>
        /// The usage reports take the user name before PAP, the reverse of GigBoxList and
        /// GigBoxUsage. The from and to values fill {2} and {3}.
        /// </summary>
        public static string Report3Days => "gate/accounting/LiveUsage/username/{0}/pap/{1}/from/{2}/to/{3}/";

        public static string ReportDays => "gate/accounting/ArchiveUsage/username/{0}/pap/{1}/from/{2}/to/{3}/";

        public static string ExactReport => "gate/accounting/ExactUsage/username/{0}/pap/{1}/from/{2}/to/{3}/";

        public static string InvoiceReport => "gate/is/factor/OrderID/{0}";

        public static string InvoiceList => "gate/is/OpenFactors/FactorType/{0}/paymenttype/{1}/UserID/{2}";

        public static string PinCode => "gate/is/PinCode/UserID/{0}/PinCode/{1}/GigAmount/{2}/IsRegister/{3}";

        public static string Contract => "gate/IS/ContractLink";

        /// <summary>
        /// PAP comes first, then the user name, then logid.
        /// </summary>
        public static string GigBoxUsage => "gate/accounting/GigBoxUsage/pap/{0}/username/{1}/logid/{2}";

        public static string GigBoxList => "gate/accounting/UserGigBox/pap/{0}/username/{1}";

        public static string PaymentGateways => "gate/is/PaymentGateway/pap/{0}/UserName/{1}";

        /// <summary>
        /// The duration 600 is fixed in the text. The four values are joined by semicolons inside
        /// the info segment.
        /// </summary>
        public static string PaymentToken => "gate/is/Token/duration/600/app/PaymentAPI/info/{0};{1};{2};{3}";

        /// <summary>
        /// Unlike the others this is a full address. string.Format inserts {0} without URL
        /// encoding, so data must already be encoded when passed in.
        /// </summary>
        public static string PaymentURL => "https://bot.provider.example/api_middleware/public/payment?data={0}";

        /// <summary>
        /// Seven values, {0} to {6}, running from UserID to Pincode.
        /// </summary>
        public static string PreInvoice => "gate/is/CalcPrice/UserID/{0}/Volume/{1}/CalcType/{2}/ServiceType/{3}/Duration/{4}/TypeDate/{5}/Pincode/{6}";

        public static string PreInvoiceGig => "gate/is/CalcPrice/UserID/{0}/Volume/{1}/CalcType/{2}/";


        public static string PublicWifi => "gate/oss/PublicWifi";
        /// <summary>
        /// Three values: IP, OrderID and OperatorID.
        /// </summary>
        public static string DeleteInvoice => "gate/is/factor/IP/{0}/OrderID/{1}/OperatorID/{2}";

        public static string Ticket => "gate/IS/ActiveIncident";

        public static string FAQ => "gate/IS/FAQ";

        public static string Slider => "gate/is/SliderLinks";

        public static string AdslStatus => "gate/is/UserAdslStatus/username/{0}"; 
    }
}
