/*
 * Exposes the constants true and false as static read-only properties.
 */
namespace DorvaTor.ModelSTD.COMMON
{
    public static class BoolFake
    {
        public static bool True
        {
            get { return true; }
        }

        public static bool False
        {
            get { return false; }
        }
    }
}
