/*
 * Builds a PaczkaSchenker from an Opakowanie with one packaging and the default code, unless a
 * mapped kind supplies its own code. It then copies over the weight, the scaled dimensions and
 * CzyNiestandard.
 */
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER
{
    public class PaczkaSchenkerKonwerter
    {
        public static PaczkaSchenker Konwertuj(Opakowanie opakowanie, string domyslnyKodOpakowania, MapowanieRodzajuOpakowaniaService mapowania)
        {
            PaczkaSchenker paczka = new PaczkaSchenker();
            paczka.LiczbaOpakowan = 1;
            paczka.KodOpakowania = domyslnyKodOpakowania;
            // Only a positive IdRodzajuOpakowania triggers the lookup; zero or a negative value
            // keeps domyslnyKodOpakowania.
            if (opakowanie.IdRodzajuOpakowania > 0)
            {
                var mapowanieOpakowania = (RodzajPaczkiInterfejsuSchenker)mapowania.GetTyp<RodzajPaczkiInterfejsuSchenker>(opakowanie.IdRodzajuOpakowania,InterfejsPrzewoznika.Schenker);
                paczka.KodOpakowania = mapowanieOpakowania.Opakowanie.Kod;
            }

            paczka.Waga = opakowanie.Waga;
            // Each dimension is multiplied by 0.01, so 120 becomes 1.20. Objetosc is not set here
            // and stays 0 until OblczObjetosc is called.
            paczka.Dlugosc = opakowanie.Wymiary.Dlugosc*0.01m;
            paczka.Wysokosc = opakowanie.Wymiary.Wysokosc*0.01m;
            paczka.Szerokosc = opakowanie.Wymiary.Szerokosc*0.01m;
            paczka.CzyNiestandard = opakowanie.CzyNiestandard;
            return paczka;
        }
    }
}
