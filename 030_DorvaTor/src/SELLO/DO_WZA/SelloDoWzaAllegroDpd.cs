/*
 * Converts a Sello package record into a WZA shipment list for DPD. The base converter does all
 * the work with the WzaAllegroDpd export method, and its result is returned unchanged.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.SELLO.MODEL;

using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SELLO.DO_WZA
{
    public class SelloDoWzaAllegroDpd : SelloDoWzaBase
    {
        public SelloDoWzaAllegroDpd(IWindowService windowService) : base(windowService)
        {
        }

        public ListWza Konwertuj(RekordPaczkiSello dokument, SelloDoWzaAllegroDpdUstawienia ustawienia,  KontoWza konto, DanePodpaczekWgDefinicjiSello definicjePaczek)
        {
            // The settings type and the export method value are what set this call apart from the
            // sibling wrappers over the same base converter.
            return base.Konwertuj(dokument, ustawienia, konto, MetodaEksportuEnum.WzaAllegroDpd, definicjePaczek);

        }
    }
}
