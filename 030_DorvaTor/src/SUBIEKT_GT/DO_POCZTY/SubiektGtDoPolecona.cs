using System.Collections.Generic;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.MODEL;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
    public class SubiektGtDoPolecona
    {
        /// <summary>
        /// Builds one domestic registered letter from a document; size, format, EPO kind and the
        /// letter's marks come from the settings, and priority is chosen by the caller.
        /// </summary>
        internal static PrzesylkaPoleconaKrajowaType Go(DokumentSubiektGT paczka, SubiektGtDoPoleconaUstawienia set, bool czyPriorytetowa)
        {
            var result = new PrzesylkaPoleconaKrajowaType();
            result.gabaryt = set.DomyslnyGabaryt;
            result.Format = set.DomyslnyFormat;
            result.kategoria = czyPriorytetowa ? KategoriaType.PRIORYTETOWA : KategoriaType.EKONOMICZNA;
            // Document weight (kilograms) wins only when positive; otherwise the default weight,
            // or no mass at all.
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
                result.masaSpecified = false;
            }

            result.adres = KonwerteryPocztyCommon.GetAdres(paczka);
            result.opis = GetOpis(paczka, set);
            result.epo = set.DomyslnyRodzajEpo;
            result.posteRestante = set.WstawiajPosteRestante;
            result.egzemplarzBiblioteczny = set.WstawiajEgzemplarzBiblioteczny;
            result.dlaOciemnialych = set.WstawiajDlaOciemnialych;
            return result;
        }

        /// <summary>
        /// Joins the enabled parts in a fixed order: constant text, full number, source number,
        /// final number, original number, separated by " ; ".
        /// </summary>
        private static string GetOpis(DokumentSubiektGT dokument, SubiektGtDoPoleconaUstawienia set)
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
