/*
 * Converts a Sello package record into a WZA shipment list for the WzaAllegroOneBox export method.
 * The list is built by the base, and the recipient then gets the pickup point ID from the record's
 * point data.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_WZA
{

    public class SelloDoWzaAllegroOneBox : SelloDoWzaBase
    {
        public SelloDoWzaAllegroOneBox(IWindowService windowService) : base(windowService)
        {
        }

        public ListWza Konwertuj(RekordPaczkiSello dokument, SelloDoWzaAllegroOneBoxUstawienia ustawienia, KontoWza konto, DanePodpaczekWgDefinicjiSello definicjePaczek)
        {
            var konwersja = base.Konwertuj(dokument, ustawienia, konto, MetodaEksportuEnum.WzaAllegroOneBox, definicjePaczek);

            var punktSello = dokument.GetDanePunktu();

            // A record without point data leaves IdPunktuOdbioru as the base produced it.
            if (punktSello != null)
            {
                konwersja.Odbiorca.IdPunktuOdbioru = punktSello.Id;
            }

            return konwersja;


        }
    }
}
