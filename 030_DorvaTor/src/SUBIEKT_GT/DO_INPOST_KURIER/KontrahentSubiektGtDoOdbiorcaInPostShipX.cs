/*
 * Turns Subiekt GT data into InPost ShipX parties (KontrahentInPostShipX with an
 * AdresInPostShipX). Konwertuj works from a contractor record. GetOdbiorca works from a document's
 * delivery address, and GetAdresGlowny from the document's first main-type address. The two
 * document-based methods share the same rules for names, house numbers and phone cleaning, and
 * they fill a missing first name or house number with ".", so neither field is ever empty in their
 * output.
 */
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.UTILS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using System.Linq;

namespace DorvaTor.SUBIEKT_GT.DO_INPOST_KURIER
{
    class KontrahentSubiektGtDoOdbiorcaInPostShipX
    {
        /// <summary>
        /// Maps a contractor without splitting the name into first and last name. A flat number is
        /// appended after " m. ", so house 12 and flat 5 give "12 m. 5".
        /// </summary>
        public static KontrahentInPostShipX Konwertuj(KontrahentSubiektGT kontrahent)
        {
            var odbiorca = new KontrahentInPostShipX();

            odbiorca.Nazwa = kontrahent.Adres.Nazwa;
            odbiorca.Adres = new AdresInPostShipX();
            odbiorca.Adres.KodKraju = kontrahent.Adres.KodKraju;
            odbiorca.Adres.KodPocztowy = kontrahent.Adres.KodPocztowy;
            odbiorca.Adres.Miejscowosc = kontrahent.Adres.Miasto;
            odbiorca.Adres.Ulica = kontrahent.Adres.Ulica;
            odbiorca.Adres.NumerDomu = kontrahent.Adres.NumerDomu;
            if (!string.IsNullOrWhiteSpace(kontrahent.Adres.NumerLokalu))
            {
                odbiorca.Adres.NumerDomu = odbiorca.Adres.NumerDomu + " m. " + kontrahent.Adres.NumerLokalu;
            }
            odbiorca.Email = kontrahent.Email;
            odbiorca.Telefon = kontrahent.Telefon;

            return odbiorca;
        }

        public static KontrahentInPostShipX GetOdbiorca(DokumentSubiektGT dokument)
        {
            var odbiorca = new KontrahentInPostShipX();

            odbiorca.NazwaFirmy = dokument.AdresDostawy.Nazwa;

            // Only a delivery-type address of a natural person carries the recipient's first and
            // last names. In every other case both are set to ".". An empty first name also
            // becomes ".", while an empty last name is left as it is.
            if (dokument.AdresDostawy.Typ == ENUMS.TypAdresuSubiektGT.Dostawy && dokument.CzyOsobaFizyczna)
            {
                odbiorca.Nazwisko = dokument.NazwiskoOdbiorcy;
                odbiorca.Imie = dokument.ImieOdbiorcy;
                if (string.IsNullOrEmpty(odbiorca.Imie))
                    odbiorca.Imie = ".";
            }
            else
            {
                odbiorca.Nazwisko = ".";
                odbiorca.Imie = ".";
            }

            odbiorca.Adres = new AdresInPostShipX();
            odbiorca.Adres.KodKraju = dokument.AdresDostawy.KodKraju;
            odbiorca.Adres.KodPocztowy = dokument.AdresDostawy.KodPocztowy;
            odbiorca.Adres.Miejscowosc = dokument.AdresDostawy.Miasto;
            odbiorca.Adres.Ulica = dokument.AdresDostawy.Ulica;
            odbiorca.Adres.NumerDomu = dokument.AdresDostawy.NumerDomu;

            // The flat number is joined with "/" here, unlike Konwertuj's " m. ", so 12 and 5 give
            // "12/5". With a blank house number the result starts with the slash.
            if (!string.IsNullOrWhiteSpace(dokument.AdresDostawy.NumerLokalu))
            {
                odbiorca.Adres.NumerDomu = odbiorca.Adres.NumerDomu + "/" + dokument.AdresDostawy.NumerLokalu;
            }
            //musi być zawsze wypełniony
            if (string.IsNullOrEmpty(odbiorca.Adres.NumerDomu))
                odbiorca.Adres.NumerDomu = ".";

            // The phone goes through StringUtils.OczyscTelefon, while the email is copied as is.
            odbiorca.Telefon = StringUtils.OczyscTelefon(dokument.AdresDostawy.Telefon);
            odbiorca.Email = dokument.AdresDostawy.Email;

            return odbiorca;
        }

        /// <summary>
        /// Same mapping as GetOdbiorca, but it takes the first address of main type from the
        /// document's address list, or the delivery address when the list has none.
        /// </summary>
        public static KontrahentInPostShipX GetAdresGlowny(DokumentSubiektGT dokument)
        {
            // FirstOrDefault takes the earliest main-type address in list order. Because the name
            // branch below tests the chosen address's type, a main-type address always gets "."
            // for both names.
            var adres = dokument.Adresy.FirstOrDefault(x => x.Typ == ENUMS.TypAdresuSubiektGT.Glowny)
                ?? dokument.AdresDostawy;
            var odbiorca = new KontrahentInPostShipX();

            odbiorca.NazwaFirmy = adres.Nazwa;

            // Only the delivery-address fallback can take this branch, and only for a natural
            // person.
            if (adres.Typ == ENUMS.TypAdresuSubiektGT.Dostawy && dokument.CzyOsobaFizyczna)
            {
                odbiorca.Nazwisko = dokument.NazwiskoOdbiorcy;
                odbiorca.Imie = dokument.ImieOdbiorcy;
                if (string.IsNullOrEmpty(odbiorca.Imie))
                    odbiorca.Imie = ".";
            }
            else
            {
                odbiorca.Nazwisko = ".";
                odbiorca.Imie = ".";
            }

            odbiorca.Adres = new AdresInPostShipX();
            odbiorca.Adres.KodKraju = adres.KodKraju;
            odbiorca.Adres.KodPocztowy = adres.KodPocztowy;
            odbiorca.Adres.Miejscowosc = adres.Miasto;
            odbiorca.Adres.Ulica = adres.Ulica;
            odbiorca.Adres.NumerDomu = adres.NumerDomu;

            if (!string.IsNullOrWhiteSpace(adres.NumerLokalu))
            {
                odbiorca.Adres.NumerDomu = odbiorca.Adres.NumerDomu + "/" + adres.NumerLokalu;
            }
            //musi być zawsze wypełniony
            if (string.IsNullOrEmpty(odbiorca.Adres.NumerDomu))
                odbiorca.Adres.NumerDomu = ".";

            // Phone and email come from the chosen address, the same address used for the name and
            // street.
            odbiorca.Telefon = StringUtils.OczyscTelefon(adres.Telefon);
            odbiorca.Email = adres.Email;

            return odbiorca;
        }
    }
}
