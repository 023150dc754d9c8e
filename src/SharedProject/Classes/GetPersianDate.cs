/*
 * Formats a date as its day number, then a space, then its month name, both from DateWork. Today
 * applies this to the current local time, and Convert applies it to a given value.
 */
using System;
using SharedProject.Classes.Calendar.PersianCalendarConvert;

namespace SharedProject.Classes
{
    public class GetPersianDate
    {

        public string Today()
        {
            DateWork work = new DateWork();
            return work.GetNumberDayInMonth(DateTime.Now) + " " + work.GetNameMonth(DateTime.Now);
        }

        public string Convert(DateTime dateTime)
        {
            DateWork work = new DateWork();
            return work.GetNumberDayInMonth(dateTime) + " " + work.GetNameMonth(dateTime);
        }
    }
}
