/*
 * Implements IGlsZEtykietatora by passing the shipment and label format to a GlsPlApiService
 * created for the given account on each call.
 */
using DorvaTor.External.Gls;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoGlsPlBezView : IGlsZEtykietatora
    {
        public StanPrzygotowaniaListuZEtykieta ZapiszList(ListGls list, DorvaTor.Model.PRZEWOZNIK.GLS.ENUMS.FormatEtykietyGls format, KontoGls konto)
        {
            var service = new GlsPlApiService(konto);

            return service.ZapiszList(list, format);
        }
    }
}
