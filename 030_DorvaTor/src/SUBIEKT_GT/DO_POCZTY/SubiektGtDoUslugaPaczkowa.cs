/*
 * Turns a document and a settings object into one parcel service request, filling address, a new
 * identifier, payer, delivery term, mass, declared value, cash on delivery, insurance and
 * description. Go fills these fields in a fixed order, and each private helper derives one field
 * from the same document and settings. Money is sent as integer hundredths and document weight as
 * thousandths, both truncated toward zero by the int cast, while insurance stays a decimal.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.MODEL;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
    public class SubiektGtDoUslugaPaczkowa
    {
        /// <summary>
        /// The konto account is read only when there is cash on delivery and the settings hold no
        /// account number of their own.
        /// </summary>
        public static UslugaPaczkowaType Go(DokumentSubiektGT dokument, SubiektGtDoUslugaPaczkowaUstawienia ustawienia , bool czyPaczka24, KontoPocztyPolskiej konto)
        {
            UslugaPaczkowaType usluga = new UslugaPaczkowaType();

            usluga.adres = KonwerteryPocztyCommon.GetAdres(dokument);
            // A fresh GUID is made on each call, so building twice for the same document gives two
            // distinct identifiers.
            usluga.guid = System.Guid.NewGuid().ToString();

            // The payer is fixed to the addressee, and no setting changes it.
            usluga.uiszczaOplate = Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.UiszczaOplateType.ADRESAT;

            usluga.termin = czyPaczka24
                ? Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.TerminPaczkowaType.PACZKA_24
                : Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.TerminPaczkowaType.PACZKA_48;

            // Document weight takes precedence over the default only when it is positive; for
            // example, 1.2345 becomes 1234 after scaling by 1000 and truncating.
            if (ustawienia.WstawiajWageZDokumentu && dokument.WagaPozycji > 0)
            {
                usluga.masa = (int)(dokument.WagaPozycji * 1000);
                usluga.masaSpecified = true;
            }
            else if (ustawienia.UstawiajWageDomyslna)
            {
                // The default is copied without scaling, so it must already be in the same unit as
                // the scaled document weight.
                usluga.masa = ustawienia.DomyslnaWaga;
                usluga.masaSpecified = true;
            }
            else
            {
                usluga.masaSpecified = false;
            }

            usluga.wartosc = GetWartosc(dokument, ustawienia);

            // The amount is in truncated hundredths: 123.456 gives 12345, and anything under 0.01
            // gives 0, which means no cash on delivery.
            int kwota = (int)(dokument.KwotaPobrania * 100);
            if (kwota > 0)
            {
                usluga.pobranie = new PobranieType();
                usluga.pobranie.kwotaPobrania = kwota;
                // A blank or whitespace account number in the settings falls back to the account's
                // own number.
                usluga.pobranie.nrb = !string.IsNullOrWhiteSpace(ustawienia.NumerKontaBankowego) ? ustawienia.NumerKontaBankowego : konto.NumerRachunkuBankowego;
                usluga.pobranie.sposobPobrania = Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.SposobPobraniaType.RACHUNEK_BANKOWY;
                usluga.pobranie.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = ustawienia.SprawdzanieZawartosciPrzezOdbiorce;
                usluga.pobranie.tytulem = GetTytulPobrania(dokument, ustawienia);
            }
            else
            {
                usluga.pobranie = null;
            }

            // Unlike the declared value, the insurance amount is not scaled to hundredths.
            decimal kwotaUbezpieczenia = GetkwotaUbezpieczenia(dokument, ustawienia);
            if (kwotaUbezpieczenia > 0)
            {
                usluga.ubezpieczenie = new UbezpieczenieType();
                usluga.ubezpieczenie.rodzaj = ustawienia.RodzajUbezpieczenia;
                usluga.ubezpieczenie.kwota = kwotaUbezpieczenia;
            }
            else
            {
                usluga.ubezpieczenie = null;
            }

            usluga.opis = GetOpis(dokument, ustawienia);

            return usluga;
        }

        /// <summary>
        /// Takes the document value first, else the default, else 0. It can then raise that to the
        /// cash-on-delivery amount, and it converts the result to hundredths. For example, a value
        /// of 80 and a cash-on-delivery amount of 100, with raising on, gives 10000.
        /// </summary>
        private static int GetWartosc(DokumentSubiektGT dokument, SubiektGtDoUslugaPaczkowaUstawienia set)
        {
            decimal kwota = 0;
            if (set.WartoscZWartosciDokumentu)
            {
                kwota = dokument.Wartosc;
            }
            else if (set.WartoscDomyslna)
            {
                kwota = set.DomyslnaKwotaWartosci;
            }

            if (set.ZwiekszajWartoscDoKwotyPobrania && dokument.KwotaPobrania > kwota)
            {
                kwota = dokument.KwotaPobrania;
            }

            return (int)(kwota * 100);
        }

        /// <summary>
        /// Uses the same precedence and raising rule as GetWartosc, but returns the result
        /// unscaled.
        /// </summary>
        private static decimal GetkwotaUbezpieczenia(DokumentSubiektGT dokument, SubiektGtDoUslugaPaczkowaUstawienia set)
        {
            decimal kwota = 0;

            if (set.UbezpieczenieZWartosci)
            {
                kwota = dokument.Wartosc;
            }
            else if (set.UbezpieczenieDomyslne)
            {
                kwota = set.DomyslnaKwotaUbezpieczenia;
            }

            if (set.ZwiekszajUbezpieczenieDoKwotyPobrania && dokument.KwotaPobrania > kwota)
            {
                kwota = dokument.KwotaPobrania;
            }

            return kwota;
        }

        /// <summary>
        /// Collects the fixed title text, if not blank, and then the full document number, and
        /// passes them to Laczenie.ZlaczStringi with the separator " ; ".
        /// </summary>
        private static string GetTytulPobrania(DokumentSubiektGT dokument, SubiektGtDoUslugaPaczkowaUstawienia set)
        {
            System.Collections.Generic.List<string> opis = new System.Collections.Generic.List<string>();

            if (!string.IsNullOrWhiteSpace(set.StalyTekstTytulu))
            {
                opis.Add(set.StalyTekstTytulu);
            }

            if (set.DodajNumerDokumentuDoTytulu)
            {
                opis.Add(dokument.NumerPelny);
            }

            return Laczenie.ZlaczStringi(opis, " ; ");
        }

        private static string GetOpis(DokumentSubiektGT dokument, SubiektGtDoUslugaPaczkowaUstawienia set)
        {
            System.Collections.Generic.List<string> opis = new System.Collections.Generic.List<string>();

            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci))
            {
                opis.Add(set.StalyOpisZawartosci);
            }

            // At most one number is added, from the first enabled option in this order: full,
            // source, final, original.
            if (set.DodajNumerDokumentuDoZawartosci)
            {
                opis.Add(dokument.NumerPelny);
            }
            else if (set.DodajNumerZrodlowyDoZawartosci)
            {
                opis.Add(dokument.NumerZrodlowy);
            }
            else if (set.DodajNumerKoncowyDoZawartosci)
            {
                opis.Add(dokument.NumerKoncowy);
            }
            else if (set.DodajNumerOryginalnyDoZawartosci)
            {
                opis.Add(dokument.NumerOryginalu);
            }

            return Laczenie.ZlaczStringi(opis, " ; ");
        }
    }
}
