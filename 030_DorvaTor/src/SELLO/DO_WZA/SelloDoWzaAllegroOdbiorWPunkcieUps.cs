/*
 * Converts a Sello package record into a WZA shipment list for UPS pickup-point delivery. The base
 * converter first builds the list with the WzaAllegroUpsOdbiorWPunkcie export method, then the
 * recipient's pickup point ID is copied from the record's point data.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_WZA
{

    public class SelloDoWzaAllegroOdbiorWPunkcieUps : SelloDoWzaBase
    {
        public SelloDoWzaAllegroOdbiorWPunkcieUps(IWindowService windowService) : base(windowService)
        {
        }

        public ListWza Konwertuj(RekordPaczkiSello dokument, SelloDoWzaAllegroOdbiorWPunkcieUpsUstawienia ustawienia, KontoWza konto, DanePodpaczekWgDefinicjiSello definicjePaczek)
        {
            var konwersja = base.Konwertuj(dokument, ustawienia, konto, MetodaEksportuEnum.WzaAllegroUpsOdbiorWPunkcie, definicjePaczek);

            var punktSello = dokument.GetDanePunktu();

            // With no point data, the recipient's point ID keeps whatever the base set.
            if (punktSello != null)
            {
                konwersja.Odbiorca.IdPunktuOdbioru = punktSello.Id;
            }

            return konwersja;


        }

    }
}
