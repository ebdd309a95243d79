using System;
using System.Globalization;

namespace WebApplication2
{
    /// <summary>
    /// The moment a selection is saved, as strings in the Solar Hijri calendar of the Persian UI.
    /// All three methods read the same moment, taken when the object is made.
    /// </summary>
    public class DateAndTime
    {
        private PersianCalendar calendar = new PersianCalendar();
        private DateTime now = DateTime.Now;

        public string getDate()
        {
            return string.Format("{0:0000}/{1:00}/{2:00}", calendar.GetYear(now), calendar.GetMonth(now), calendar.GetDayOfMonth(now));
        }

        public string getTime()
        {
            return now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
        }

        public string getSaveDateTime()
        {
            return getDate().Replace("/", "") + getTime().Replace(":", "");
        }
    }
}
