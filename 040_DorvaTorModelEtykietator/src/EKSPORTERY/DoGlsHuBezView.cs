/*
 * Sends a GLS HU list to the carrier API in the requested label format. Before creating a
 * GlsHuApiService for this one call, it picks the country from the list's export method via
 * KrajGlsHuZMetody.
 */
using DorvaTor.External.GlsHu;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU.ENUMS;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoGlsHuBezView : IGlsHuZEtykietatora
    {
        public StanPrzygotowaniaListuZEtykieta ZapiszList(ListGlsHu list, KontoGlsHu konto, FormatEtykietyGlsHu format)
        {
            KrajGlsHu krajGlsHu = KrajGlsHuZMetody.Wyznacz(list.MetodaEksportu);
            GlsHuApiService api = new GlsHuApiService(konto, krajGlsHu);
            return api.ZapiszList(list, format);
        }
    }
}
