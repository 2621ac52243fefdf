/*
 * Turns an Opakowanie into a Raben sub-package. Konwertuj copies only weight and dimensions and
 * leaves every other field at the PodpaczkaRaben constructor defaults. ZOpakowania also sets one
 * package, PLN as the value currency, and a package code looked up through the mapping service.
 */
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.RABEN
{
    public static class PaczkaRabenKonwerter
    {
        public static PodpaczkaRaben Konwertuj(Opakowanie opakowanie)
        {
            return new PodpaczkaRaben() { Waga = opakowanie.Waga, Dlugosc = opakowanie.Wymiary.Dlugosc, Szerokosc = opakowanie.Wymiary.Szerokosc, Wysokosc = opakowanie.Wymiary.Wysokosc };
        }

        public static PodpaczkaRaben ZOpakowania(Opakowanie opakowanie, MapowanieRodzajuOpakowaniaService mapowania)
        {
            if (opakowanie == null)
                return null;
            PodpaczkaRaben ret = new PodpaczkaRaben();
            ret.Waga = opakowanie.Waga;
            ret.Dlugosc = opakowanie.Wymiary.Dlugosc;
            ret.Szerokosc = opakowanie.Wymiary.Szerokosc;
            ret.Wysokosc = opakowanie.Wymiary.Wysokosc;
            ret.WyliczObjetosc();
            ret.LiczbaOpakowan = 1;
            ret.WartoscWaluta = "PLN";
            // Clears the constructor's default code, so a package whose IdRodzajuOpakowania is
            // zero or less ends up with an empty code.
            ret.KodOpakowania = string.Empty;
            if (opakowanie.IdRodzajuOpakowania > 0)
            {
                RodzajPaczkiInterfejsuRaben rodzaj = (RodzajPaczkiInterfejsuRaben)mapowania.GetTyp<RodzajPaczkiInterfejsuRaben>(opakowanie.IdRodzajuOpakowania, COMON.ENUMS.InterfejsPrzewoznika.Raben);
                ret.KodOpakowania = rodzaj.KodOpakowania;
            }
            return ret;
        }
    }
}
