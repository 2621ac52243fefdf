/*
 * Converts a Sello package record into a WZA shipment list for UPS through GetAllegruUps. It
 * delegates to the base Konwertuj with the WzAAllegroUpsDo10 export method and the
 * SelloDoWzaAllegroUpsUstawienia settings type, and returns the result unchanged.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.SELLO.MODEL;

using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SELLO.DO_WZA
{
    public class SelloDoWzaAllegroUps : SelloDoWzaBase
    {
        public SelloDoWzaAllegroUps(IWindowService windowService) : base(windowService)
        {
        }

        public ListWza GetAllegruUps(RekordPaczkiSello dokument, SelloDoWzaAllegroUpsUstawienia ustawienia,  KontoWza konto, DanePodpaczekWgDefinicjiSello definicjePaczek)
        {
            return base.Konwertuj(dokument, ustawienia, konto, MetodaEksportuEnum.WzAAllegroUpsDo10, definicjePaczek);

        }
    }
}
