/*
 * Returns a new array on each call, holding twelve hourly times as strings.
 */
using System;

namespace DorvaTor.Model.APACZKA
{
    public static class GodzinyOdbioru
    {
        public static String[] Get() => new String[] { "09:00", "10:00", "11:00", "12:00", "13:00", "14:00", "15:00", "16:00", "17:00", "18:00", "19:00", "20:00" };
    }
}
