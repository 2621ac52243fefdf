/*
 * Builds an Apaczka shipment from a Subiekt GT document, the converter settings, the sender
 * account and the chosen export method. Go is the entry point: it copies the source identifiers
 * and takes the first courier service for the method. It fills sender and recipient, parcels and
 * pickup points, cash on delivery, reference and content texts, extra services, the collection
 * date and notifications. Parcel-locker exports take a separate branch for pickup points and
 * parcel dimensions. All helpers are stateless and read only the document and settings passed in.
 */
using DorvaTor.Model.APACZKA;
using DorvaTor.Model.APACZKA.ENUMS;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DorvaTor.SUBIEKT_GT.DO_APACZKA
{
    public static class SubiektGtDoApaczka
    {
        #region Last step
        /// <summary>
        /// The sender comes from the account's stored sender data, while the recipient comes from
        /// the document's delivery address. If the method maps to no courier service,
        /// UslugaKurierska is left null by FirstOrDefault.
        /// </summary>
        public static ListApaczka Go(DokumentSubiektGT dokument, SubiektGtDoApaczkaUstawienia ustawienia, KontoApaczka konto, MetodaEksportuEnum metoda)
        {
            ListApaczka wynik = new ListApaczka();
            wynik.Pms = dokument.GetZrodlo();
            wynik.IdPms = dokument.GetIdPms();
            wynik.NumerPms = dokument.GetNumerPms();
            wynik.NazwaBazy = dokument.GetNazwaBazy();
            wynik.GuidKonta = konto.Id;
            wynik.MetodaEksportu = metoda;
            var uslugi = UslugaKurieraApaczka.GetUslugaPoMetodzie(metoda);
            wynik.UslugaKurierska = uslugi.FirstOrDefault();

            wynik.Nadawca = konto.DaneNadawcy;
            wynik.Odbiorca = GetOdbiorca(dokument, ustawienia);
            // Only the InPost parcel-locker method sets sending and receiving points; every other
            // method goes through the standard parcel builder.
            if (metoda == MetodaEksportuEnum.APaczkaInPostPaczkomaty)
            {
                wynik.Punkty.Nadania = ustawienia.DomyslnyPaczkomatNadawczy;
                string dane = GetDanePaczkomatu(dokument, ustawienia);
                // A null symbol from the lookup is stored as an empty receiving point.
                if (dane != null)
                    wynik.Punkty.Odbioru = dane;
                else
                    wynik.Punkty.Odbioru = string.Empty;
                wynik.Uslugi.DostarczenieWlasne = ustawienia.NadanieWPaczkomacie;
                wynik.Podpaczki = GetPaczkiPaczkomat(dokument, ustawienia);
            }
            else
            {
                wynik.Podpaczki = GetPaczki(dokument, ustawienia);
            }
            wynik.Pobranie = new PobranieApaczka();
            // The cash-on-delivery amount is taken from the document as is, and the payout goes to
            // the bank account from the settings.
            wynik.Pobranie.Kwota = dokument.KwotaPobrania;
            wynik.Pobranie.NumerKonta = ustawienia.NumerRachunkuBankowego;

            // ReSharper disable once PairedReverseAssignment
            wynik.NumerReferencyjny = GetNumerReferencyjny(dokument, ustawienia);
            wynik.OpisZawartosci = GetOpisZawartosci(dokument, ustawienia);
            // GetUslugi creates a new services object and replaces the previous one. The
            // parcel-locker self-delivery flag is therefore applied again afterwards; otherwise
            // the general DostarczenieWlasne setting would take its place.
            wynik.Uslugi = GetUslugi(ustawienia);
            if (metoda == MetodaEksportuEnum.APaczkaInPostPaczkomaty)
                wynik.Uslugi.DostarczenieWlasne = ustawienia.NadanieWPaczkomacie;
            wynik.Odbior = GetOdbior(ustawienia);
            wynik.PowiadomieniaDoListu = GetPowiadomienia(ustawienia);
            return wynik;
        }

        /// <summary>
        /// All four notification slots (sent, exception, new, delivered) get fresh objects with no
        /// settings changed.
        /// </summary>
        private static PowiadomieniaApaczka GetPowiadomienia(SubiektGtDoApaczkaUstawienia ustawienia)
        {
            PowiadomieniaApaczka wynik = new PowiadomieniaApaczka();
            wynik.OWyslaniu = new PowiadomienieApaczka();
            wynik.OWyjatku = new PowiadomienieApaczka();
            wynik.ONowym = new PowiadomienieApaczka();
            wynik.ODoreczeniu = new PowiadomienieApaczka();

            return wynik;
        }

        /// <summary>
        /// Parts are added in a fixed order: fixed text, full number, source number, final number,
        /// original number, then the custom field. They are joined with "; ", so the fixed text
        /// "Odzież" plus full number "FS 12" gives "Odzież; FS 12".
        /// </summary>
        private static string GetOpisZawartosci(DokumentSubiektGT dokument, SubiektGtDoApaczkaUstawienia ustawienia)
        {
            List<string> wynik = new List<string>();
            if (!string.IsNullOrWhiteSpace(ustawienia.StalyOpisZawartosci))
                wynik.Add(ustawienia.StalyOpisZawartosci);
            if (ustawienia.DodajNumerDokumentuDoOpisu)
                wynik.Add(dokument.NumerPelny);
            if (ustawienia.DodajNumerZrodlowyDoOpisu)
                wynik.Add(dokument.NumerZrodlowy);
            if (ustawienia.DodajNumerKoncowyDoOpis)
                wynik.Add(dokument.NumerKoncowy);
            if (ustawienia.DodajNumerOryginaluDoOpisu)
                wynik.Add(dokument.NumerOryginalu);
            // The custom field is used only when both the converter setting and the global feature
            // switch are on. The first field definition whose document type matches is used.
            if (ustawienia.WstawiajZawartoscPolaWlasnegoDoOpisu &&  AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWstawianieZawartosciPolaWlasnegoDoUwagDpd)
            {
                var pole = ustawienia.PolaWlasneWstawianeDoOpisu.FirstOrDefault(x => x.TypDokumentu == dokument.TypDokumentu);
                if (pole != null)
                {
                    string val = dokument.PolaWlasne.PobierzZawartoscPolaPoNazwie(pole.NazwaKolumny);
                    wynik.Add(val);
                }
            }

            return Laczenie.ZlaczStringi(wynik, "; ");
        }

        /// <summary>
        /// Same number sequence and "; " separator as the content description, but with no fixed
        /// text and no custom field.
        /// </summary>
        private static string GetNumerReferencyjny(DokumentSubiektGT dokument, SubiektGtDoApaczkaUstawienia ustawienia)
        {
            List<string> wynik = new List<string>();
            if (ustawienia.DodajNumerDokumentuDoNrRef)
                wynik.Add(dokument.NumerPelny);
            if (ustawienia.DodajNumerZrodlowyDoNrRef)
                wynik.Add(dokument.NumerZrodlowy);
            if (ustawienia.DodajNumerKoncowyNrRef)
                wynik.Add(dokument.NumerKoncowy);
            if (ustawienia.DodajNumerOryginaluNrRef)
                wynik.Add(dokument.NumerOryginalu);
            return Laczenie.ZlaczStringi(wynik, "; ");
        }
        #endregion
        #region Odbiór
        private static OdbiorApaczka GetOdbior(SubiektGtDoApaczkaUstawienia ustawienia)
        {
            OdbiorApaczka wynik = new OdbiorApaczka();

            // Compares the current local time of day with the cutoff hour.
            TimeSpan czasTeraz;
            DateTime now = DateTime.UtcNow;
            now = now.ToLocalTime();
            czasTeraz = now.TimeOfDay;
            // With a cutoff of "14:00" and a current time of 15:30, collection moves to the next
            // working day; before the cutoff, or with the cutoff off, it stays today.
            // TimeSpan.Parse throws if GodzinaGraniczna is not a valid time text.
            if (ustawienia.UstawGodzineGraniczna && TimeSpan.Parse(ustawienia.GodzinaGraniczna) < czasTeraz)
                wynik.Data = NastepnyDzienRoboczy(DateTime.Today);
            else
            {
                wynik.Data = DateTime.Today;
            }
            wynik.GodzinaOd = ustawienia.GodzinaOdbioruOd;
            wynik.GodzinaDo = ustawienia.GodzinaOdbioruDo;
            return wynik;
        }

        /// <summary>
        /// Starts from the day after the given date and keeps adding days while the day is
        /// Saturday, Sunday or January 1st of this or next year. For example, a Friday gives the
        /// following Monday. The holiday set holds midnight dates, so matches work for inputs from
        /// DateTime.Today.
        /// </summary>
        private static DateTime NastepnyDzienRoboczy(DateTime data)
        {
            HashSet<DateTime> swieta = new HashSet<DateTime>();
            swieta.Add(new DateTime(DateTime.Now.Year, 1, 1));
            swieta.Add(new DateTime(DateTime.Now.Year + 1, 1, 1));
            do
            {
                data = data.AddDays(1);
            } while (swieta.Contains(data) || (data.DayOfWeek == DayOfWeek.Saturday || data.DayOfWeek == DayOfWeek.Sunday));

            return data;
        }
        #endregion
        #region Uslugi
        /// <summary>
        /// Copies the five service flags straight from the settings, with no dependence on the
        /// export method.
        /// </summary>
        private static UslugiZamowieniaApaczka GetUslugi(SubiektGtDoApaczkaUstawienia ustawienia)
        {
            UslugiZamowieniaApaczka wynik = new UslugiZamowieniaApaczka();
            wynik.ZwrotDokumentow = ustawienia.ZaznaczZwrodDokumentow;
            wynik.DoreczenieDoOsPrywatnej =ustawienia.ZaznaczDoreczenieDoOsPrywatnej;
            wynik.DostawaWSobote = ustawienia.DostawaWSobote;
            wynik.DostarczenieWlasne = ustawienia.DostarczenieWlasne;
            wynik.PodpisOsobyDoroslej = ustawienia.PodpisOsobyDoroslej;

            return wynik;
        }
        #endregion

        #region Paczki
        /// <summary>
        /// Always returns exactly one parcel. Weight comes from the document if enabled, else from
        /// the default if enabled; otherwise it keeps whatever PodpaczkaApaczka starts with.
        /// Declared value follows the same two-step rule.
        /// </summary>
        private static List<PodpaczkaApaczka> GetPaczki(DokumentSubiektGT dokument, SubiektGtDoApaczkaUstawienia ustawienia)
        {
            PodpaczkaApaczka wynik = new PodpaczkaApaczka();
            if (ustawienia.WagaZDokumentu)
                wynik.Waga = dokument.WagaPozycji;
            else if (ustawienia.WstawiajWageDomyslna)
                wynik.Waga = ustawienia.DomyslnaWaga;

            wynik.Typ = ustawienia.DomyslnyTypPaczki;
            wynik.Dlugosc = ustawienia.DomyslnaDlugosc;
            wynik.Szerokosc = ustawienia.DomyslnaSzerokosc;
            wynik.Wysokosc = ustawienia.DomyslnaWysokosc;
            wynik.CzyDuzaPaczka = ustawienia.ZaznaczDuzaPaczka;
            wynik.CzyNietypowa = ustawienia.ZaznaczNietypowaPaczka;
            if (ustawienia.WstawWartoscZDokumentu)
                wynik.Wartosc = dokument.Wartosc;
            else if (ustawienia.WstawDomyslnaWartosc)
                wynik.Wartosc = ustawienia.DomyslnaWartoscPaczki;

            return new List<PodpaczkaApaczka>() { wynik };
        }

        #endregion

        #region Odbiorca i dostawca
        /// <summary>
        /// Uses the document's delivery address, not the contractor's main address, and the contact
        /// person is always the default from the settings.
        /// </summary>
        private static KontrahentApaczka GetOdbiorca(DokumentSubiektGT dokument, SubiektGtDoApaczkaUstawienia ustawienia)
        {
            KontrahentApaczka wynik = new KontrahentApaczka();
            AdresSubiektGt adres = dokument.AdresDostawy;
            wynik.Nazwa = adres.Nazwa;
            wynik.OsKontaktowa = ustawienia.DomyślnaOsobaKontaktowa;
            wynik.Email = adres.Email;
            wynik.Telefon = adres.Telefon;
            wynik.Adres1 = adres.GetStreetHouseFlat();
            wynik.Adres2 = string.Empty;
            wynik.Miejscowosc = adres.Miasto;
            wynik.KodPocztowy = adres.KodPocztowy;
            wynik.KodStanu = string.Empty;
            // Looks up the country in the Apaczka country list by code; an unknown code leaves
            // Kraj null.
            wynik.Kraj=External.Apaczka.KrajeApaczka.Instance.GetKraje().FirstOrDefault(x => x.Kod == adres.KodKraju);
            return wynik;
        }

        /// <summary>
        /// Same single-parcel weight and value rules as GetPaczki, but the type is fixed to
        /// Paczkomat_10 and locker-specific dimensions are used. The large and non-standard flags
        /// are not set.
        /// </summary>
        private static List<PodpaczkaApaczka> GetPaczkiPaczkomat(DokumentSubiektGT dokument, SubiektGtDoApaczkaUstawienia ustawienia)
        {
            PodpaczkaApaczka wynik = new PodpaczkaApaczka();
            if (ustawienia.WagaZDokumentu)
                wynik.Waga = dokument.WagaPozycji;
            else if (ustawienia.WstawiajWageDomyslna)
                wynik.Waga = ustawienia.DomyslnaWaga;

            wynik.Typ = TypPaczkiApaczka.Paczkomat_10;
            wynik.Dlugosc = ustawienia.DomyslnaDlugoscPaczkomaty;
            wynik.Szerokosc = ustawienia.DomyslnaSzerokoscPaczkomaty;
            wynik.Wysokosc = ustawienia.DomyslnaWysokoscPaczkomaty;
            if (ustawienia.WstawWartoscZDokumentu)
                wynik.Wartosc = dokument.Wartosc;
            else if (ustawienia.WstawDomyslnaWartosc)
                wynik.Wartosc = ustawienia.DomyslnaWartoscPaczki;

            return new List<PodpaczkaApaczka>() { wynik };
        }

        /// <summary>
        /// Reading from remarks takes precedence over reading from a custom field. When neither is
        /// enabled, or nothing is found, the result is an empty string.
        /// </summary>
        private static string GetDanePaczkomatu(DokumentSubiektGT dokument, SubiektGtDoApaczkaUstawienia ustawienia)
        {
            if (ustawienia.SymbolPaczkomatuZUwag)
            {
                // The whole regex match is returned, not a capture group; for a pattern like
                // "[A-Z]{3}\d{2}[A-Z]" only the matched symbol is kept from the remarks.
                var match = Regex.Match(dokument.Uwaga, ustawienia.SymbolPaczkomatuZUwagRegex);
                if (match.Success)
                {
                    return match.Value;
                }
                return string.Empty;
            }
            else if (ustawienia.SymbolPaczkomatuZPolaWlasnego)
            {
                var pole = ustawienia.PolaWlasneDoSymboluPaczkomatu.FirstOrDefault(x => x.TypDokumentu == dokument.TypDokumentu);
                if (pole != null)
                {
                    string val = dokument.PolaWlasne.PobierzZawartoscPolaPoNazwie(pole.NazwaKolumny);
                    // Without a regex, the raw custom-field content is used as the symbol; with
                    // one, only the match is used, or empty if there is none.
                    if (!string.IsNullOrWhiteSpace(ustawienia.RegexDoPobraniaSymboluZPolaWlasnego))
                    {
                        var match = Regex.Match(val, ustawienia.RegexDoPobraniaSymboluZPolaWlasnego);
                        if (match.Success)
                        {
                            return match.Value;
                        }
                        return string.Empty;
                    }
                    else
                        return val;
                }
                else
                    return string.Empty;
            }
            else
                return string.Empty;

        }

        #endregion
    }
}
