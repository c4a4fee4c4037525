using System;

namespace GALROTRA.Basic.Classes.Formatters
{
    /// <summary>
    /// Formats dates with the format string it was built with, or with the one given.
    /// </summary>
    public class DateFormater : IValueFormater
    {
        private readonly string format;

        public DateFormater(string format)
        {
            this.format = format;
        }

        public string Format(object o)
        {
            return Format(o, format);
        }

        public string Format(object o, string format)
        {
            return Convert.ToDateTime(o).ToString(format);
        }
    }
}
