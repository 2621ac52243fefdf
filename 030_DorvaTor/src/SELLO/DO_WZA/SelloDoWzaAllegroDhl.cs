/*
 * Converts a Sello package record into a WZA shipment list for the DHL courier. It hands the DHL
 * settings and the WzaAllegroKurierDhl export method to the base converter and returns the base
 * result unchanged.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_WZA
{
    public class SelloDoWzaAllegroDhl : SelloDoWzaBase
    {
        public SelloDoWzaAllegroDhl(DorvaTor.Model.INTERFEJSY.IWindowService windowService) : base(windowService)
        {
        }

        public ListWza Konwertuj(RekordPaczkiSello dokument, SelloDoWzaAllegroKurierDhlUstawienia ustawienia ,   KontoWza konto, DanePodpaczekWgDefinicjiSello definicjePaczek)
        {
            return base.Konwertuj(dokument,ustawienia,konto,MetodaEksportuEnum.WzaAllegroKurierDhl,definicjePaczek);
        }


    }
}
