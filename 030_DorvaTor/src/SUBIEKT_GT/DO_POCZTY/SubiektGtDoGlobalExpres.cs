/*
 * Builds a Global Expres shipment from a Subiekt GT document, driven by the user's saved settings.
 * The address comes from the shared converter. Mass, description, contents and insurance are each
 * decided by a settings flag checked in a fixed priority order, so when several flags are set the
 * first one wins. The category is always priority.
 */
using System.Collections.Generic;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.MODEL;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
    class SubiektGtDoGlobalExpres
    {
        public static GlobalExpresType Konwertuj(DokumentSubiektGT dokument, SubiektGtDoGlobalExpresUstawienia ustawienia)
        {
            GlobalExpresType globalexpres = new GlobalExpresType();

            globalexpres.adres = KonwerteryPocztyCommon.GetAdres(dokument);

            if (ustawienia.MasaZDokumentu)
            {
                // Multiplying by 1000 and casting to int truncates. For example, 1.2345 gives
                // 1234. Unlike the ordinary-letter converter there is no check for a positive
                // weight, so a zero weight is sent as 0.
                globalexpres.Masa = (int)(dokument.WagaPozycji * 1000);
                globalexpres.MasaSpecified = true;
            }
            else if (ustawienia.WstawiajWageDomyslna)
            {
                globalexpres.Masa = ustawienia.WagaDomyslna;
                globalexpres.MasaSpecified = true;
            }
            else
            {
                //poprostu dajemy 0 bo oznaczamy ze nie mozemy
                globalexpres.MasaSpecified = true;
            }

            // The three helpers below are independent of each other and only read the document and
            // settings, so their order here does not matter.
            globalexpres.opis = GetOpis(dokument, ustawienia);
            globalexpres.Zawartosc = GetZawartosc(dokument, ustawienia);
            globalexpres.Ubezpieczenie = GetUbezpieczenie(dokument, ustawienia);
            globalexpres.PosteRestante = ustawienia.CzyPosteRestante;
            globalexpres.Kategoria = KategoriaType.PRIORYTETOWA;

            return globalexpres;
        }

        /// <summary>
        /// Joins, in fixed order, the fixed text and each document number whose flag is set,
        /// separated by "; ". Only the fixed text is checked for blank. For example, fixed text
        /// "Towar" with the full number "FS 12" gives "Towar; FS 12".
        /// </summary>
        private static string GetOpis(DokumentSubiektGT dokument, SubiektGtDoGlobalExpresUstawienia ustawienia)
        {
            List<string> opisy = new List<string>();
            if (!string.IsNullOrWhiteSpace(ustawienia.StalyOpis))
                opisy.Add(ustawienia.StalyOpis);
            if (ustawienia.DodajNumerDokumentuDoOpisu)
                opisy.Add(dokument.NumerPelny);
            if (ustawienia.DodajNumerZrodlowyDoOpisu)
                opisy.Add(dokument.NumerZrodlowy);
            if (ustawienia.DodajNumerKoncowyDoOpisu)
                opisy.Add(dokument.NumerKoncowy);
            if (ustawienia.DodajNumerOryginaluDoOpisu)
                opisy.Add(dokument.NumerOryginalu);

            var opis = Laczenie.ZlaczStringi(opisy, "; ");
            return opis;
        }

        private static string GetZawartosc(DokumentSubiektGT dokument, SubiektGtDoGlobalExpresUstawienia ustawienia)
        {
            // The contents text is fixed: "Korespondencja" when the correspondence flag is set,
            // otherwise "Pozostałe".
            if (ustawienia.CzyKorespondencja)
                return "Korespondencja";
            else
                return "Pozostałe";
        }

        /// <summary>
        /// Insurance uses the document value first, then the configured default amount, both as
        /// STANDARD. In every other case, including when no insurance flag is set, it returns null.
        /// </summary>
        private static UbezpieczenieType GetUbezpieczenie(DokumentSubiektGT dokument, SubiektGtDoGlobalExpresUstawienia ustawienia)
        {
            UbezpieczenieType ubezpieczenie = new UbezpieczenieType();

            if (ustawienia.UbezpieczenieZWartosci)
            {
                ubezpieczenie.kwota = dokument.Wartosc;
                ubezpieczenie.rodzaj = RodzajUbezpieczeniaType.STANDARD;
                return ubezpieczenie;
            }
            else if (ustawienia.WstawiajUbezpieczenieDomyslne)
            {
                ubezpieczenie.kwota = ustawienia.DomyslnaKwotaUbezpieczenia;
                ubezpieczenie.rodzaj = RodzajUbezpieczeniaType.STANDARD;
                return ubezpieczenie;
            }
            else if (ustawienia.NieUstawiajUbezpieczenia)
            {
                return null;
            }

            return null;
        }
    }
}
