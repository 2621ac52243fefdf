using System;
using System.Collections.Generic;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.MODEL;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
    /// <summary>
    /// Builds a Poczta Polska parcel post item (paczka pocztowa) from a Subiekt GT document.
    /// </summary>
    class SubiektGtDoPaczkaPocztowa
    {
        /// <summary>
        /// czyPriorytetowa picks the priority category, otherwise economy. Weights and values go
        /// over as grams and grosze: the document's goods weight (when positive) or the default
        /// weight, and the document's value or the default value, each only when its option is on.
        /// </summary>
        public static PaczkaPocztowaType Konwertuj(DokumentSubiektGT dokument, SubiektGtDoPaczkaPocztowaUstawienia ustawienia, bool czyPriorytetowa)
        {
            PaczkaPocztowaType paczka = new PaczkaPocztowaType();

            paczka.adres = KonwerteryPocztyCommon.GetAdres(dokument);
            paczka.guid = Guid.NewGuid().ToString().ToUpper().Replace("-", "");
            paczka.kategoria = czyPriorytetowa ? KategoriaType.PRIORYTETOWA : KategoriaType.EKONOMICZNA;
            paczka.gabaryt = ustawienia.DomyslnyGabaryt;

            if (!ustawienia.NieWstawiajMasy)
            {
                if (ustawienia.WstawiajWageZDokumentu && dokument.WagaPozycji > 0)
                {
                    paczka.masa = (int)(dokument.WagaPozycji * 1000);
                    paczka.masaSpecified = true;
                }
                else if (ustawienia.WstawiajWageDomyslna)
                {
                    paczka.masa = (int)(ustawienia.WagaDomyslna * 1000);
                    paczka.masaSpecified = true;
                }
            }

            if (!ustawienia.NieWstawiajWartosci)
            {
                if (ustawienia.WstawWartoscZWartosci)
                {
                    paczka.wartosc = (int)(dokument.Wartosc * 100);
                }
                else if (ustawienia.WstawWartoscDomyslna)
                {
                    paczka.wartosc = (int)(ustawienia.WartoscDomyslna * 100);
                }
            }

            paczka.egzemplarzBiblioteczny = ustawienia.EgzemplarzBiblioteczny;
            paczka.posteRestante = ustawienia.PosteRestante;
            paczka.dlaOciemnialych = ustawienia.DlaOciemnialych;
            paczka.opis = GetOpis(dokument, ustawienia);

            return paczka;
        }

        /// <summary>
        /// The fixed text and the chosen document numbers, joined with " ; ".
        /// </summary>
        private static string GetOpis(DokumentSubiektGT dokument, SubiektGtDoPaczkaPocztowaUstawienia ustawienia)
        {
            List<string> opisy = new List<string>();
            if (!string.IsNullOrWhiteSpace(ustawienia.StalyOpis)) opisy.Add(ustawienia.StalyOpis);
            if (ustawienia.WstawNumerDokumentuDoOpisu) opisy.Add(dokument.NumerPelny);
            if (ustawienia.WstawNumerZrodlowyDoOpisu) opisy.Add(dokument.NumerZrodlowy);
            if (ustawienia.WstawNumerDokumentuKoncowego) opisy.Add(dokument.NumerKoncowy);
            if (ustawienia.WstawNumerOryginaluDoOpisu) opisy.Add(dokument.NumerOryginalu);

            return Laczenie.ZlaczStringi(opisy, " ; ");
        }
    }
}
