using System;
using Java.Text;
using Java.Util;

namespace WelraVan.Droid.Classes.util
{
    /// <summary>
    /// Number text in the US format, '.' for decimals and ',' for groups, as the server and
    /// API_Profile write it.
    /// </summary>
    public class ConverterUtils
    {
        public decimal ConvertStringToDecimal(string stringValue)
        {
            return Convert.ToDecimal(NumberFormat.GetInstance(Locale.Us).Parse(stringValue));
        }

        public double ConvertStringToDouble(string stringValue)
        {
            return Convert.ToDouble(NumberFormat.GetInstance(Locale.Us).Parse(stringValue));
        }

        /// <summary>
        /// At most two decimals and no grouping, e.g. 24.318 gives "24.32".
        /// </summary>
        public string ConvertFloatToString(float floatValue)
        {
            return ConvertDoubleToString(floatValue);
        }

        public string ConvertDoubleToString(double doubleValue)
        {
            return new DecimalFormat("#.##", new DecimalFormatSymbols(Locale.Us)).Format(doubleValue);
        }
    }
}
