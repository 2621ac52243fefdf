/*
 * Builds an eMag-variant Czech Logistic shipment from a Subiekt GT document. It records the export
 * method and the source data (source details, import date and account), then reads the eMag order
 * id and country code through attribute lookups set in the settings. No address or parcel data is
 * filled here, and a new attribute service is created on each call.
 */
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;

namespace DorvaTor.SUBIEKT_GT.DO_CZECH_LOGISTIC
{
    public class SubiektGtDoCzechLogisticEMagKonwerter
    {
        public static ListCzechLogisticEMag Konwertuj(DokumentSubiektGT dokument, SubiektGtDoCzechLogisticEMagUstawienia ustawienia, KontoCzechLogistic konto, MetodaEksportuEnum metoda)
        {
            var atrybutySubiektGtService = new AtrybutySubiektGtService();
            var czechLogisticEMag = new ListCzechLogisticEMag();
            czechLogisticEMag.MetodaEksportu = metoda;
            czechLogisticEMag.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            czechLogisticEMag.IdZamowieniaEMag = atrybutySubiektGtService.GetTekst(dokument, ustawienia.IdZamowieniaEMag);
            czechLogisticEMag.KodKrajuEMag = atrybutySubiektGtService.GetTekst(dokument, ustawienia.KodKrajuEMag);

            return czechLogisticEMag;
        }
    }
}
