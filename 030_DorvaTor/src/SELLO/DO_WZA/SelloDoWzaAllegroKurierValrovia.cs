/*
 * Converts a Sello package record into a WZA shipment list for the Valrovia courier. It delegates
 * entirely to the base converter, passing its own settings type and the WzaAllegroKurierValrovia
 * export method.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.SELLO.MODEL;

using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SELLO.DO_WZA
{
    /// <summary>
    /// Holds no state of its own; the window service is only forwarded to the base constructor.
    /// </summary>
    public class SelloDoWzaAllegroKurierValrovia : SelloDoWzaBase
    {
        public SelloDoWzaAllegroKurierValrovia(IWindowService windowService) : base(windowService)
        {
        }

        /// <summary>
        /// Valrovia courier service; it passes the AllegroCourierValrovia method and adds no pickup
        /// point.
        /// </summary>
        public ListWza Konwertuj(RekordPaczkiSello dokument, SelloDoWzaAllegroKurierValroviaUstawienia ustawienia,  KontoWza konto, DanePodpaczekWgDefinicjiSello definicjePaczek)
        {
            return base.Konwertuj(dokument, ustawienia, konto, MetodaEksportuEnum.WzaAllegroKurierValrovia, definicjePaczek);

        }
    }
}
