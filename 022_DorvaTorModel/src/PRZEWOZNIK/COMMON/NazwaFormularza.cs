/*
 * Builds a form title in the shape "<full method name> - Konto: <account name>".
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.COMMON
{
    public class NazwaFormularza
    {
        public static string Get(MetodaEksportuEnum metoda, IKontoDostepowe konto)
        {
            return $"{MetodyEksportu.Instance.GetMetoda(metoda).NazwaPelna} - Konto: {konto.Nazwa}";
        }
    }
}
