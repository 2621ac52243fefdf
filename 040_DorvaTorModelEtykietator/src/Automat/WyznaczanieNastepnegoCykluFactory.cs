/*
 * Builds the schedule object from the automaton settings by passing nine settings positionally, so
 * the argument order here must match the constructor's parameter order exactly.
 */
namespace DorvaTor.Model.Etykietator.Automat
{
    public class WyznaczanieNastepnegoCykluFactory
    {

        public static WyznaczanieNastepnegoCyklu Get(UstawieniaAutomatuEtykietatora ustawienia)
        {
            return new WyznaczanieNastepnegoCyklu(
                ustawienia.CzyPracaWOkreslonychGodzinach,
                ustawienia.GodzinaPracyOd,
                ustawienia.GodzinaPracyDo,
                ustawienia.CzyPrzerwaWPracy,
                ustawienia.GodzinaPrzerwyOd,
                ustawienia.GodzinaPrzerwyDo,
                ustawienia.PracujWSobote,
                ustawienia.PracujWNiedziele,
                ustawienia.InterwalOdpytywania
            );
        }
    }
}
