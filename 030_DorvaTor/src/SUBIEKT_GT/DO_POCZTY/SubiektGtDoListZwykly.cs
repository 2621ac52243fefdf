/*
 * Converts a Subiekt GT document into an ordinary letter for Poczta Polska. It sets the shared
 * address, a fresh identifier, a quantity of one, a mass chosen by settings, the size, the
 * category from the caller's flag, and a description built from document numbers.
 */
using System;
using System.Collections.Generic;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.MODEL;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
    class SubiektGtDoListZwykly
    {
        public static ListZwyklyType Konwertuj(DokumentSubiektGT paczka, SubiektGtDoListZwyklyUstawienia ustawienia, bool czyPriorytetowa)
        {
            ListZwyklyType listZwykly = new ListZwyklyType();

            listZwykly.Adres = KonwerteryPocztyCommon.GetAdres(paczka);

            // Each call produces a new 32-character uppercase hex identifier with the dashes
            // removed.
            listZwykly.guid = Guid.NewGuid().ToString().ToUpper().Replace("-", "");

            listZwykly.ilosc = 1;

            // A document weight of zero or less skips this branch and falls to the default weight.
            // For example, 0.35 becomes 350 grams.
            if (ustawienia.WstawiajWageZDokumentu && paczka.WagaPozycji > 0)
            {
                listZwykly.masa = (int)(paczka.WagaPozycji * 1000);
                listZwykly.masaSpecified = true;
            }
            else if (ustawienia.UstawiajWageDomyslna)
            {
                listZwykly.masa = ustawienia.DomyslnaWaga;
                listZwykly.masaSpecified = true;
            }
            else if (ustawienia.NieUstawiajWagi)
            {
                listZwykly.masa = 0;
                listZwykly.masaSpecified = false;
            }
            else
            {
                listZwykly.masa = 0;
            }

            listZwykly.gabaryt = ustawienia.DomyslnyGabaryt;

            listZwykly.kategoria = czyPriorytetowa ? KategoriaType.PRIORYTETOWA : KategoriaType.EKONOMICZNA;
            listZwykly.posteRestante = ustawienia.ZaznaczPosteRestante;

            listZwykly.opis = GetOpis(paczka, ustawienia);

            return listZwykly;
        }

        /// <summary>
        /// The separator here is " ; " with spaces on both sides, unlike the Global Expres
        /// description.
        /// </summary>
        private static string GetOpis(DokumentSubiektGT dokument, SubiektGtDoListZwyklyUstawienia set)
        {
            List<string> opisy = new List<string>();
            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci)) opisy.Add(set.StalyOpisZawartosci);
            if (set.DodajNumerDokumentuDoOpisu) opisy.Add(dokument.NumerPelny);
            if (set.DodajNumerZrodlowyDoOpisu) opisy.Add(dokument.NumerZrodlowy);
            if (set.DodajNumerKoncowyDoOpisu) opisy.Add(dokument.NumerKoncowy);
            if (set.DodajNumerOryginalu) opisy.Add(dokument.NumerOryginalu);

            var opis = Laczenie.ZlaczStringi(opisy, " ; ");
            return opis;
        }
    }
}
