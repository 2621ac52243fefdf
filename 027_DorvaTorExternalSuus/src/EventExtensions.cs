/*
 * Combines an event's date with the hour, minute and second of its time value; milliseconds of the
 * time are dropped.
 */
using System;
using DorvaTor.External.Suus.API;

namespace DorvaTor.External.Suus
{
    public static class EventExtensions
    {
        public static DateTime GetDataCzasZdarzenia(this Event status)
        {
            var d = status.date;
            var t = status.time;

            var dt = d.AddHours(t.Hour);
            dt = dt.AddMinutes(t.Minute);
            return dt.AddSeconds(t.Second);
        }
    }
}
