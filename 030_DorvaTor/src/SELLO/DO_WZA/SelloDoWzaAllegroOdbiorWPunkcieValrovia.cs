/*
 * Converts a Sello package record into a WZA shipment list for Valrovia pickup-point delivery. The
 * list is built in the base with the WzaAllegroOdbiorWPunkcieValrovia method, and then the
 * recipient's pickup point ID is set from the record.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.SELLO.MODEL;

using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SELLO.DO_WZA
{
    public class SelloDoWzaAllegroOdbiorWPunkcieValrovia : SelloDoWzaBase
    {
        public SelloDoWzaAllegroOdbiorWPunkcieValrovia(IWindowService windowService) : base(windowService)
        {
        }

        public ListWza Konwertuj(RekordPaczkiSello dokument, SelloDoWzaAllegroOdbiorWPunkcieValroviaUstawienia ustawienia, KontoWza konto, DanePodpaczekWgDefinicjiSello definicjePaczek)
        {
            var konwersja = base.Konwertuj(dokument, ustawienia, konto, MetodaEksportuEnum.WzaAllegroOdbiorWPunkcieValrovia, definicjePaczek);

            var punktSello = dokument.GetDanePunktu();

            // The point ID is overwritten only when the record has point data; otherwise the base
            // result goes back untouched.
            if (punktSello != null)
            {
                konwersja.Odbiorca.IdPunktuOdbioru = punktSello.Id;
            }

            return konwersja;


        }
    }
}
