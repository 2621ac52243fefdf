/*
 * Cleans a phone number with StringUtilsStd.OczyscTelefon and prefixes "+48" only when the cleaned
 * result is exactly nine characters long; any other length is returned as cleaned.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.GEIS
{
    public static class TelefonGeis
    {
        public static string OczyscIDodaj48(string numerTelefonu)
        {
            string wynik = UTILS.StringUtilsStd.OczyscTelefon(numerTelefonu);
            if (wynik.Length == 9)
            {
                return "+48" + wynik;
            }
            else
            {
                return wynik;
            }
        }
    }
}
