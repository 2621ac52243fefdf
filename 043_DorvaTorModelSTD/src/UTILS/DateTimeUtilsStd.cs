using System;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.UTILS
{
    /// <summary>
    /// Narzędzie ułatwiające obsługę daty i czasu
    /// </summary>
    public static class DateTimeUtilsStd
    {
        /// <summary>
        /// Konwersja daty z uniksopwego znacznika czasu
        /// </summary>
        /// <param name="unixTimeStamp"></param>
        /// <returns></returns>
        public static DateTime UnixTimeStampToDateTime(double unixTimeStamp)
        {
            // Unix timestamp to sekundy od godz. 0.00 1 stycznia 1970r.
            DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
            // The epoch is built as UTC so the seconds count from the true epoch; ToLocalTime then
            // shifts the result into the server's time zone, so one stamp gives different wall
            // times on differently configured machines. Fractional seconds are kept.
            dateTime = dateTime.AddSeconds(unixTimeStamp).ToLocalTime();
            return dateTime;
        }

        /// <summary>
        /// Konwersja daty z uniksopwego znacznika czasu podanego w milisekundach od 1.01.1970r
        /// </summary>
        /// <param name="unixTimeStampMs"></param>
        /// <returns></returns>
        public static DateTime UnixTimeStampToDateTime(long unixTimeStampMs)
        {
            // Unix timestamp to sekundy od godz. 0.00 1 stycznia 1970r.
            DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
            // An int or long argument binds to this overload rather than the double one, so a
            // whole-second stamp passed as an integer is read as milliseconds. For example, 60
            // gives 60 ms after the epoch, not one minute.
            dateTime = dateTime.AddMilliseconds(unixTimeStampMs).ToLocalTime();
            return dateTime;
        }

        /// <summary>
        /// Szybka metoda do obliczania nastepnego dnia roboczego które powinno obsługiwać dni ustawowo wolne od pracy
        /// </summary>
        /// <param name="data">Data startowa</param>
        /// <returns>Nastepny dzień roboczy, możliwy data jeżeli data startowa jest w dzień roboczy, w przeciwnym wypadku datastartowa + 1 lub większa</returns>
        public static DateTime NastepnyDzienRoboczy(DateTime data)
        {
            // Only 1 January of the current year and of the year after data count as holidays.
            // These entries have no time part, so they are compared with data.Date.
            HashSet<DateTime> dniUstawoweWolneOdPracy = new HashSet<DateTime>();
            dniUstawoweWolneOdPracy.Add(new DateTime(DateTime.Now.Year, 1, 1));
            dniUstawoweWolneOdPracy.Add(new DateTime(data.Year + 1, 1, 1));

            // The loop always advances at least one day, so a working-day start still gives the
            // next working day. Friday gives Monday. The time of day of data is kept.
            do
            {
                data = data.AddDays(1);
            }
            while (dniUstawoweWolneOdPracy.Contains(data.Date) || data.DayOfWeek == DayOfWeek.Saturday || data.DayOfWeek == DayOfWeek.Sunday);
            return data;
        }

        public static DateTime Jutro()
        {
            return DateTime.Today.AddDays(1);
        }

        /// <summary>
        /// Takes the date part of dzien with the hour and minutes from hHmm and zero seconds. An
        /// hour over 23 or minutes over 59 make the DateTime constructor throw.
        /// </summary>
        public static DateTime Ustaw(DateTime dzien, string hHmm)
        {
            int godzina = StringUtilsStd.WezGodzine(hHmm);
            int minuty = StringUtilsStd.WezMinuty(hHmm);

            return new DateTime(dzien.Year, dzien.Month, dzien.Day, godzina, minuty, 0);
        }

        public static string GetBezPrzerw()
        {
            // Local time as 14 digits with no separators, so the values sort correctly as text.
            return DateTime.Now.ToString("yyyyMMddHHmmss");
        }
    }
}
