// Stand-in for Xamarin.Android's Java.Lang, Java.Util and Java.Text bindings: the members the
// app calls, formatting and parsing numbers as Java does for the locale given, with .NET doing
// the work.
using System;
using System.Globalization;

namespace Java.Lang
{
    public class Object
    {
    }

    public class Exception : System.Exception
    {
        public Exception(string message) : base(message) { }
    }

    public class ArithmeticException : Exception
    {
        public ArithmeticException(string message) : base(message) { }
    }

    /// <summary>A boxed Java number; IConvertible, so Convert.ToDouble and Convert.ToDecimal take it.</summary>
    public class Number : Object, IConvertible
    {
        protected readonly double value;

        public Number(double value) { this.value = value; }

        public TypeCode GetTypeCode() => TypeCode.Object;
        public bool ToBoolean(IFormatProvider provider) => value != 0;
        public byte ToByte(IFormatProvider provider) => Convert.ToByte(value);
        public char ToChar(IFormatProvider provider) => Convert.ToChar((int)value);
        public DateTime ToDateTime(IFormatProvider provider) => throw new InvalidCastException();
        public decimal ToDecimal(IFormatProvider provider) => Convert.ToDecimal(value);
        public double ToDouble(IFormatProvider provider) => value;
        public short ToInt16(IFormatProvider provider) => Convert.ToInt16(value);
        public int ToInt32(IFormatProvider provider) => Convert.ToInt32(value);
        public long ToInt64(IFormatProvider provider) => Convert.ToInt64(value);
        public sbyte ToSByte(IFormatProvider provider) => Convert.ToSByte(value);
        public float ToSingle(IFormatProvider provider) => (float)value;
        public string ToString(IFormatProvider provider) => value.ToString(provider);
        public object ToType(Type conversionType, IFormatProvider provider) => Convert.ChangeType(value, conversionType, provider);
        public ushort ToUInt16(IFormatProvider provider) => Convert.ToUInt16(value);
        public uint ToUInt32(IFormatProvider provider) => Convert.ToUInt32(value);
        public ulong ToUInt64(IFormatProvider provider) => Convert.ToUInt64(value);
    }
}

namespace Java.Util
{
    public class Locale : Java.Lang.Object
    {
        public static Locale Us { get; } = new Locale("en", "US");

        public Locale(string language, string country)
        {
            Culture = CultureInfo.GetCultureInfo(language + "-" + country);
        }

        internal CultureInfo Culture { get; }
    }
}

namespace Java.Text
{
    public class ParseException : Java.Lang.Exception
    {
        public ParseException(string message) : base(message) { }
    }

    public class DecimalFormatSymbols : Java.Lang.Object
    {
        public DecimalFormatSymbols(Java.Util.Locale locale)
        {
            Format = locale.Culture.NumberFormat;
        }

        internal NumberFormatInfo Format { get; }
    }

    public abstract class NumberFormat : Java.Lang.Object
    {
        public static NumberFormat GetInstance(Java.Util.Locale locale) =>
            new DecimalFormat("#,##0.###", new DecimalFormatSymbols(locale));

        /// <summary>
        /// Reads the number at the start of the text and ignores what follows; throws
        /// ParseException when the text does not start with one.
        /// </summary>
        public abstract Java.Lang.Number Parse(string source);
    }

    public class DecimalFormat : NumberFormat
    {
        private readonly NumberFormatInfo symbols;
        private string pattern;

        public DecimalFormat(string pattern, DecimalFormatSymbols symbols)
        {
            this.symbols = symbols.Format;
            this.pattern = pattern;
        }

        /// <summary>
        /// An empty pattern keeps the grouping and lifts the limit on fraction digits, as Java's
        /// DecimalFormat does.
        /// </summary>
        public void ApplyLocalizedPattern(string pattern)
        {
            this.pattern = pattern.Length == 0 ? "#,##0.#################" : pattern;
        }

        /// <summary>Like Java, a number with no digits to show is written as "0".</summary>
        public string Format(double number)
        {
            string text = number.ToString(pattern, symbols);
            return text.Length == 0 ? "0" : text;
        }

        public override Java.Lang.Number Parse(string source)
        {
            var text = new System.Text.StringBuilder();
            int i = 0;
            if (i < source.Length && source[i] == '-') text.Append(source[i++]);
            bool digits = false, fraction = false;
            for (; i < source.Length; i++)
            {
                char c = source[i];
                if (char.IsDigit(c)) { text.Append(c); digits = true; }
                else if (!fraction && source.Substring(i).StartsWith(symbols.NumberGroupSeparator) && digits) { }
                else if (!fraction && source.Substring(i).StartsWith(symbols.NumberDecimalSeparator)) { text.Append('.'); fraction = true; }
                else break;
            }
            if (!digits)
                throw new ParseException("Unparseable number: \"" + source + "\"");
            return new Java.Lang.Number(double.Parse(text.ToString(), CultureInfo.InvariantCulture));
        }
    }
}
