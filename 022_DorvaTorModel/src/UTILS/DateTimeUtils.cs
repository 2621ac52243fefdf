/*
 * Converts Unix timestamps to local time, taking seconds as a double or milliseconds as a long,
 * and extends DateTime with the following midnight.
 */
using System;

namespace DorvaTor.Model.UTILS
{
    public static class DateTimeUtils
    {
        public static DateTime UnixTimeStampToDateTime(double unixTimeStamp)
        {
            System.DateTime dateTime = new System.DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
            dateTime = dateTime.AddSeconds(unixTimeStamp).ToLocalTime();
            return dateTime;
        }

        /// <summary>
        /// An int or long argument binds to this overload and is read as milliseconds, so 1000
        /// means one second; pass a double for seconds.
        /// </summary>
        public static DateTime UnixTimeStampToDateTime(Int64 unixTimeStampMs)
        {
            System.DateTime dateTime = new System.DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
            dateTime = dateTime.AddMilliseconds(unixTimeStampMs).ToLocalTime();
            return dateTime;
        }

        /// <summary>
        /// Drops the time and adds a day: 14:30 on the 5th gives 00:00 on the 6th, with Kind
        /// Unspecified.
        /// </summary>
        public static DateTime DoPolnocy(this DateTime data)
        {
            return new DateTime(data.Year, data.Month, data.Day, 0, 0, 0).AddDays(1);
        }
    }
}
