/*
 * Converts a Sello package record into a WZA shipment list for the WzaAllegroOneUps export method.
 * The base builds the list, then the recipient's pickup point ID is taken from the record when it
 * has point data.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_WZA
{

    public class SelloDoWzaAllegroOneUps : SelloDoWzaBase
    {
        public SelloDoWzaAllegroOneUps(IWindowService windowService) : base(windowService)
        {
        }

        public ListWza Konwertuj(RekordPaczkiSello dokument, SelloDoWzaAllegroOneUpsUstawienia ustawienia, KontoWza konto, DanePodpaczekWgDefinicjiSello definicjePaczek)
        {
            var konwersja = base.Konwertuj(dokument, ustawienia, konto, MetodaEksportuEnum.WzaAllegroOneUps, definicjePaczek);

            var punktSello = dokument.GetDanePunktu();

            // A null point leaves IdPunktuOdbioru as the base produced it.
            if (punktSello != null)
            {
                konwersja.Odbiorca.IdPunktuOdbioru = punktSello.Id;
            }

            return konwersja;
        }
    }
}
