/*
 * Builds a registered business letter shipment from a Subiekt GT document using the stored
 * settings. The size and EPO type always come from the settings, and the priority flag chooses the
 * category. The weight, the delivery address and a description assembled from document numbers are
 * filled in from the document itself.
 */
using System.Collections.Generic;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.MODEL;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
    public class SubiektGtDoFirmowaPolecona
    {
        internal static PrzesylkaFirmowaPoleconaType Go(DokumentSubiektGT paczka, SubiektGtDoFirmowaPoleconaUstawienia set, bool czyPriorytetowa)
        {
            var result = new PrzesylkaFirmowaPoleconaType();
            result.gabaryt = set.DomyslnyGabaryt;
            result.kategoria = czyPriorytetowa ? KategoriaType.PRIORYTETOWA : KategoriaType.EKONOMICZNA;
            // Weight precedence is: the document weight when enabled and positive, then the
            // default weight when enabled, otherwise none. The value is multiplied by 1000 and cut
            // toward zero, so 1.2345 becomes 1234.
            if (set.WstawiajWageZDokumentu && paczka.WagaPozycji > 0)
            {
                result.masa = (int)(paczka.WagaPozycji * 1000);
                result.masaSpecified = true;
            }
            else if (set.UstawiajWageDomyslna)
            {
                result.masa = set.DomyslnaWaga;
                result.masaSpecified = true;
            }
            else
            {
                // Here masa keeps its default value, and the false flag marks it as not set.
                result.masaSpecified = false;
            }

            result.adres = KonwerteryPocztyCommon.GetAdres(paczka);
            result.opis = GetOpis(paczka, set);
            result.epo = set.DomyslnyRodzajEpo;
            return result;
        }

        /// <summary>
        /// Parts are added in a fixed order: constant text, full number, source number, final
        /// number, original number. The constant text is skipped when blank. The document numbers
        /// are added whenever their flag is on, even if they are empty. All parts are joined with "
        /// ; ".
        /// </summary>
        private static string GetOpis(DokumentSubiektGT dokument, SubiektGtDoFirmowaPoleconaUstawienia set)
        {
            List<string> opis = new List<string>();
            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci))
                opis.Add(set.StalyOpisZawartosci);
            if (set.DodajNumerDokumentuDoOpisu)
                opis.Add(dokument.NumerPelny);
            if (set.DodajNumerZrodlowyDoOpisu)
                opis.Add(dokument.NumerZrodlowy);
            if (set.DodajNumerKoncowyDoOpisu)
                opis.Add(dokument.NumerKoncowy);
            if (set.DodajNumerOryginalu)
                opis.Add(dokument.NumerOryginalu);
            return Laczenie.ZlaczStringi(opis, " ; ");
        }
    }
}
