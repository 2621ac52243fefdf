/*
 * Converts bool flags to the strings "1" and "0" and back; any other string, null included, reads
 * as false.
 */
namespace DorvaTor.Model.Baza.KONWERTERY
{
    public class KonwerterBase
    {
        public static string KonwertujFlageBool(bool wartoscBool)
        {
            if (wartoscBool)
            {
                return "1";
            }
            return "0";
        }

        public static bool KonwertujFlageBool(string wartoscString)
        {
            return wartoscString == "1";
        }

    }
}
