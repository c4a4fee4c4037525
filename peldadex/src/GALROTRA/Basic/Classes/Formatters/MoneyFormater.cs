using System;

namespace GALROTRA.Basic.Classes.Formatters
{
    /// <summary>
    /// Formats amounts with the format string it was built with, or with the one given.
    /// </summary>
    public class MoneyFormater : IValueFormater
    {
        private readonly string format;

        public MoneyFormater(string format)
        {
            this.format = format;
        }

        public string Format(object o)
        {
            return Format(o, format);
        }

        public string Format(object o, string format)
        {
            return Convert.ToDecimal(o).ToString(format);
        }
    }
}
