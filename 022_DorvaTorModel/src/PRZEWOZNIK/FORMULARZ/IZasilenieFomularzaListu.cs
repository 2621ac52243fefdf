/*
 * Bundles what a waybill form reads: the package dictionary, the current preparation state and the
 * contractor search.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;

namespace DorvaTor.Model.PRZEWOZNIK.FORMULARZ
{
    public interface IZasilenieFomularzaListu
    {
        DorvaTor.Model.INTERFEJSY.IHistoriaSlownikPaczek SlownikPaczek { get; }

        DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.StanPrzygotowaniaListu Stan { get; }

        IWyszukiwarkaKontrahentowWZrodlach WyszukiwarkaKontrahentow { get; }
    }
}
