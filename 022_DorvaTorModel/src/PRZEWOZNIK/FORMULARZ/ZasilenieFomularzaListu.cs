/*
 * Holds what a consignment form is filled from: the package dictionary history, the preparation
 * state and the contractor search. The empty constructor leaves all three unset for the caller to
 * assign.
 */
using System.Windows;

using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FEDEX;

namespace DorvaTor.Model.PRZEWOZNIK.FORMULARZ
{
    public class ZasilenieFomularzaListu : IZasilenieFomularzaListu
    {
        public ZasilenieFomularzaListu()
        {

        }

        public IHistoriaSlownikPaczek SlownikPaczek { get; set; }
        public StanPrzygotowaniaListu Stan { get; set; }
        public IWyszukiwarkaKontrahentowWZrodlach WyszukiwarkaKontrahentow { get; set; }
    }
}
