/*
 * Gathers parsing helpers, date bounds, and number and date format strings read from application
 * settings. The format getters join positive, negative and zero sections with semicolons, which is
 * the .NET custom format layout where each section applies to values of that sign. The formatter
 * factories wrap those strings.
 */
using GALROTRA.Basic.Classes.Formatters;
using System;
using peldadex.Properties;

namespace peldadex.Classes
{
    internal class Values
    {
        public static bool CheckDouble(string value)
        {
            double result;
            // TryParse uses the current culture. The parsed number is thrown away, because only
            // success matters here.
            return double.TryParse(value, out result);
        }

        public static double ParseDouble(string value)
        {
            double result;

            // Input that is null or fails to parse gives NaN instead of throwing, so callers must
            // test with double.IsNaN.
            if (!double.TryParse(value, out result))
                result = double.NaN;

            return result;
        }

        public static DateTime StartDate = new DateTime(1900, 1, 1);

        public static DateTime EndDate = new DateTime(5000, 1, 1);

        public static string GetDateFormat()
        {
            return Settings.Default.DateFormat;
        }

        public static string GetDateTimeFormat()
        {
            return Settings.Default.DateTimeFormat;
        }

        public static string GetMoneyFormat(string currencyString, bool currencyStart)
        {
            // Without a currency string, the three setting sections are joined as they are.
            if (string.IsNullOrEmpty(currencyString))
                return Settings.Default.MoneyFormatPositive + ";"
                    + Settings.Default.MoneyFormatNegative + ";"
                    + Settings.Default.MoneyFormatZero;
            else if (currencyStart)
            {
                // With settings P, N and Z and currency C, this gives "CP;CN;CZ". The branch below
                // gives "PC;NC;ZC".
                return currencyString + Settings.Default.MoneyFormatPositive + ";"
                    + currencyString + Settings.Default.MoneyFormatNegative + ";"
                    + currencyString + Settings.Default.MoneyFormatZero;
            }
            else
                return Settings.Default.MoneyFormatPositive + currencyString + ";"
                    + Settings.Default.MoneyFormatNegative + currencyString + ";"
                    + Settings.Default.MoneyFormatZero + currencyString;
        }

        public static string GetMoneyFormat()
        {
            // The currency text and its position are read from settings on each call.
            return GetMoneyFormat(Settings.Default.CurrencyString, Settings.Default.CurrencyStart);
        }

        public static string GetPreciseAmountFormat(string currencyString, bool currencyStart)
        {
            // The zero section comes from MoneyFormatZero, not from a precise-amount setting. The
            // same holds for the currency branches.
            if (string.IsNullOrEmpty(currencyString))
                return Settings.Default.PreciseAmountPositive + ";"
                    + Settings.Default.PreciseAmountNegative + ";"
                    + Settings.Default.MoneyFormatZero;
            else if (currencyStart)
            {
                return currencyString + Settings.Default.PreciseAmountPositive + ";"
                    + currencyString + Settings.Default.PreciseAmountNegative + ";"
                    + currencyString + Settings.Default.MoneyFormatZero;
            }
            else
                return Settings.Default.PreciseAmountPositive + currencyString + ";"
                    + Settings.Default.PreciseAmountNegative + currencyString + ";"
                    + Settings.Default.MoneyFormatZero + currencyString;
        }

        public static string GetPreciseAmountFormat()
        {
            return GetPreciseAmountFormat(Settings.Default.CurrencyString, Settings.Default.CurrencyStart);
        }

        public static string GetPrecisePercentFormat()
        {
            // The zero section also reuses MoneyFormatZero.
            return Settings.Default.PrecisePercentPositive + ";"
                + Settings.Default.PrecisePercentNegative + ";"
                + Settings.Default.MoneyFormatZero;
        }

        public static string GetPercentFormat()
        {
            return Settings.Default.PercentFormatPositive + ";"
                + Settings.Default.PercentFormatNegative + ";"
                + Settings.Default.PercentFormatZero;
        }

        public static string GetDoubleFormat()
        {
            return Settings.Default.DoubleFormatPositive + ";"
                + Settings.Default.DoubleFormatNegative + ";"
                + Settings.Default.DoubleFormatZero;
        }

        /// <summary>
        /// A new formatter is built on each call from the current settings, so a later settings
        /// change affects only formatters created after it.
        /// </summary>
        public static IValueFormater GetMoneyFormater()
        {
            return new MoneyFormater(GetMoneyFormat());
        }

        public static IValueFormater GetDateFormater()
        {
            return new DateFormater(GetDateFormat());
        }
    }
}
