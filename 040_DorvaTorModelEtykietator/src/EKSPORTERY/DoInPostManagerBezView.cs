/*
 * Adapts the parcel-locker API for the label exporter: each call builds a new PaczkomatyService
 * for the given account and forwards to it, so no connection or state is kept between sending a
 * shipment and fetching its label.
 */
using DorvaTor.External.InPost.Manager;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoInPostManagerBezView : IPaczkomatyZEtykietatora
    {
        public StanPrzygotowaniaListu ZapiszList(ListPaczkomat list, MetodaEksportuEnum metoda, KontoPaczkomaty konto)
        {
            return (new PaczkomatyService(konto)).ZapiszList(list, metoda);
        }

        public StanOdpowiedziPobraniaPliku PobierzPojedynczeEtykiety(string numerListu, FormatEtykietyPaczkomat format, KontoPaczkomaty konto)
        {
            return (new PaczkomatyService(konto)).PobierzPojedynczeEtykiety(numerListu, format);
        }
    }
}
