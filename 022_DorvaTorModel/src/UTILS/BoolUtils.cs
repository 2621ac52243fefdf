/*
 * Returns a pseudo-random bool from the current clock's millisecond: an even millisecond gives
 * true, an odd one false.
 */
using System;

namespace DorvaTor.Model.UTILS
{
    public static class BoolUtils
    {
        public static bool Random()
        {
            if(DateTime.Now.Millisecond % 2 == 0)
            {
                return true;
            }

            return false;
        }
    }
}
