using System;
using System.Globalization;

namespace SharedProject.Classes.Calendar.PersianCalendarConvert
{
    /// <summary>
    /// Converts Gregorian (Miladi) dates to the Persian (Shamsi) calendar.
    /// </summary>
    public class DateWork
    {
        private static readonly string[] MonthNames =
        {
            "فروردین", "اردیبهشت", "خرداد", "تیر", "مرداد", "شهریور",
            "مهر", "آبان", "آذر", "دی", "بهمن", "اسفند"
        };

        private readonly PersianCalendar calendar = new PersianCalendar();

        public int GetNumberDayInMonth(DateTime date) => calendar.GetDayOfMonth(date);

        public string GetNameMonth(DateTime date) => MonthNames[calendar.GetMonth(date) - 1];

        /// <summary>
        /// The Shamsi date as yyyy/MM/dd, e.g. 2026-03-21 gives 1405/01/01.
        /// </summary>
        public string Miladi2Shamsi(DateTime date) =>
            string.Format("{0:0000}/{1:00}/{2:00}", calendar.GetYear(date), calendar.GetMonth(date), calendar.GetDayOfMonth(date));
    }
}
