/*
 * Turns documents loaded by DokumentSubiektGtDoMagazynu into DokumentZeZrodla objects, one per
 * input document, in the same order. For each document it copies the plain fields and picks the
 * recipient address by priority. It fills each configurable output field by running every matching
 * mapping: a source field is read, optionally cut down by a regular expression, and the non-blank
 * results are joined. A cash-on-delivery amount is taken from the credit or card amount, depending
 * on the settings and an optional list of allowed ids. An unknown enum value in the settings or
 * mappings throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.ModelSTD.WYDANIA.ZRODLO;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.WYDANIA
{
    /// <summary>
    /// Stateless; every input comes in through parameters.
    /// </summary>
    public static class DokumentZeZrodlaSubiektGtKonwerter
    {
        /// <summary>
        /// A null or empty list returns a new empty list. A null element throws
        /// ArgumentNullException. When there is at least one document, dodatkoweMapowania and
        /// rozpoznaniePobrania are used for each one, so a null list of mappings fails in the Where
        /// call.
        /// </summary>
        public static List<DokumentZeZrodla> KonwertujListeZSubiekta(List<DokumentSubiektGtDoMagazynu> dokumenty,
            List<MapowaniePolaSubiektGtWydania> dodatkoweMapowania,
            RozpoznaniePobraniaUstawienia rozpoznaniePobrania)
        {
            if (dokumenty?.Any() != true)
            {
                return new List<DokumentZeZrodla>();
            }

            var list = new List<DokumentZeZrodla>();
            foreach (DokumentSubiektGtDoMagazynu d in dokumenty)
            {
                var kon = KonwertujPojedynczyZSubiekta(d, dodatkoweMapowania, rozpoznaniePobrania);
                list.Add(kon);
            }

            return list;
        }

        private static DokumentZeZrodla KonwertujPojedynczyZSubiekta(DokumentSubiektGtDoMagazynu dokument,
            List<MapowaniePolaSubiektGtWydania> dodatkoweMapowania,
            RozpoznaniePobraniaUstawienia rozpoznaniePobrania)
        {
            if (dokument == null)
            {
                throw new ArgumentNullException(nameof(dokument));
            }

            // Odbiorca is built here first, so the mapped email further down can override the
            // contractor email that GetAdresOdbiorcy put in.
            var dzz = new DokumentZeZrodla
            {
                Id = dokument.Id,
                Numer = dokument.Numer,
                IdMagazynu = dokument.IdMagazynu,
                SymbolMagazynu = dokument.SymbolMagazynu,
                DataWystawienia = dokument.DataWystawienia,
                DataRealizacji = dokument.DataRealizacji,
                Kontrahent = dokument.Kontrahent,
                Kategoria = dokument.Kategoria,
                SposobDostawy = GetWartoscDlaPolaWydania(RodzajPolaWydania.SposobDostawy, dokument, dodatkoweMapowania),
                Referencja = GetWartoscDlaPolaWydania(RodzajPolaWydania.NumerReferencyjny, dokument, dodatkoweMapowania),
                Uwagi = GetWartoscDlaPolaWydania(RodzajPolaWydania.Uwagi, dokument, dodatkoweMapowania),
                PunktOdbioru = GetWartoscDlaPolaWydania(RodzajPolaWydania.PunktOdbioru, dokument, dodatkoweMapowania),
                Waluta = dokument.Waluta,
                WartoscBrutto = dokument.WartoscBrutto,
                Odbiorca = GetAdresOdbiorcy(dokument)
            };
            // A mapped email replaces the address email only when it is non-empty. With no
            // EmailOdbiorcy mapping the result is string.Empty, and the contractor email stays.
            string email = GetWartoscDlaPolaWydania(RodzajPolaWydania.EmailOdbiorcy, dokument, dodatkoweMapowania);
            if (!String.IsNullOrEmpty(email))
            {
                dzz.Odbiorca.Email = email;
            }
            // Throws for any recognition kind other than Brak, WartoscKredytu and WartoscKarty.
            dzz.KwotaPobrania = GetKwotaPobrania(dokument, rozpoznaniePobrania);
            // Each of the ten text fields has its own mapping kind and becomes string.Empty when
            // nothing is mapped to it.
            dzz.PolaDodatkowe.Tekst01 = GetWartoscDlaPolaWydania(RodzajPolaWydania.PoleTekstowe01, dokument, dodatkoweMapowania);
            dzz.PolaDodatkowe.Tekst02 = GetWartoscDlaPolaWydania(RodzajPolaWydania.PoleTekstowe02, dokument, dodatkoweMapowania);
            dzz.PolaDodatkowe.Tekst03 = GetWartoscDlaPolaWydania(RodzajPolaWydania.PoleTekstowe03, dokument, dodatkoweMapowania);
            dzz.PolaDodatkowe.Tekst04 = GetWartoscDlaPolaWydania(RodzajPolaWydania.PoleTekstowe04, dokument, dodatkoweMapowania);
            dzz.PolaDodatkowe.Tekst05 = GetWartoscDlaPolaWydania(RodzajPolaWydania.PoleTekstowe05, dokument, dodatkoweMapowania);
            dzz.PolaDodatkowe.Tekst06 = GetWartoscDlaPolaWydania(RodzajPolaWydania.PoleTekstowe06, dokument, dodatkoweMapowania);
            dzz.PolaDodatkowe.Tekst07 = GetWartoscDlaPolaWydania(RodzajPolaWydania.PoleTekstowe07, dokument, dodatkoweMapowania);
            dzz.PolaDodatkowe.Tekst08 = GetWartoscDlaPolaWydania(RodzajPolaWydania.PoleTekstowe08, dokument, dodatkoweMapowania);
            dzz.PolaDodatkowe.Tekst09 = GetWartoscDlaPolaWydania(RodzajPolaWydania.PoleTekstowe09, dokument, dodatkoweMapowania);
            dzz.PolaDodatkowe.Tekst10 = GetWartoscDlaPolaWydania(RodzajPolaWydania.PoleTekstowe10, dokument, dodatkoweMapowania);
            return dzz;
        }

        /// <summary>
        /// Picks the first address whose isCorrectAddress is true, in this order: the document's
        /// delivery address, the contractor delivery address, then the main address. If none is
        /// correct, an empty Adres is used. For example, when only the main address is correct and
        /// the contractor is a person, the result carries the main address plus the contractor's
        /// first name and surname.
        /// </summary>
        private static ModelSTD.WYDANIA.DOKUMENTY.Adres GetAdresOdbiorcy(DokumentSubiektGtDoMagazynu dokument)
        {
            ModelSTD.WYDANIA.DOKUMENTY.Adres adres;
            if (dokument.AdresDostawyDokumentu?.isCorrectAddress == true)
            {
                adres = KonwertujAdres(dokument.AdresDostawyDokumentu);
            }
            else if (dokument.AdresDostawy?.isCorrectAddress == true)
            {
                adres = KonwertujAdres(dokument.AdresDostawy);
            }
            else if (dokument.AdresGlowny?.isCorrectAddress == true)
            {
                adres = KonwertujAdres(dokument.AdresGlowny);
                if (dokument.CzyKontrahentOsoba)
                {
                    adres.Nazwisko = dokument.NazwiskoKontrahenta;
                }

                // The first name is copied for every contractor, but the surname only for a
                // person, and only when the main address is the one chosen.
                adres.Imie = dokument.ImieKontrahenta;
            }
            else
                adres = new ModelSTD.WYDANIA.DOKUMENTY.Adres();
            // The email is always taken from the contractor. The contractor phone is used only
            // when the chosen address has no phone of its own.
            adres.Email = dokument.EmailKontrahenta;
            // UtworzZRekordu gives a Telefon only to AdresDostawyDokumentu, so when either of the
            // other two addresses is chosen, the phone comes from the contractor.
            if (string.IsNullOrEmpty(adres.Telefon))
            {
                adres.Telefon = dokument.TelefonKontrahenta;
            }
            return adres;
        }

        /// <summary>
        /// Copies the address fields one to one. NazwaPelna is not carried over, and the name and
        /// email fields are left to the caller.
        /// </summary>
        private static ModelSTD.WYDANIA.DOKUMENTY.Adres KonwertujAdres(AdresSubiektGt adres)
        {
            return new ModelSTD.WYDANIA.DOKUMENTY.Adres
            {
                Nazwa = adres.Nazwa,
                KodKraju = adres.KodKraju,
                KodPocztowy = adres.KodPocztowy,
                Miasto = adres.Miasto,
                Ulica = adres.Ulica,
                NumerDomu = adres.NumerDomu,
                NumerLokalu = adres.NumerLokalu,
                Telefon = adres.Telefon
            };
        }

        /// <summary>
        /// Brak gives zero without reading the document. The other two kinds pass Parametry on as
        /// an optional list of allowed ids.
        /// </summary>
        private static decimal GetKwotaPobrania(DokumentSubiektGtDoMagazynu dokument, RozpoznaniePobraniaUstawienia rozpoznanie)
        {
            if (rozpoznanie.Rodzaj == RodzajRozpoznaniaPobrania.Brak)
            {
                return decimal.Zero;
            }
            else if (rozpoznanie.Rodzaj == RodzajRozpoznaniaPobrania.WartoscKredytu)
            {
                return GetWartoscPobraniaZKredytu(dokument, rozpoznanie.Parametry);
            }
            else if (rozpoznanie.Rodzaj == RodzajRozpoznaniaPobrania.WartoscKarty)
            {
                return GetWartoscPobraniaZKarty(dokument, rozpoznanie.Parametry);
            }
            else
            {
                throw new Exception($"Brak mechanizmu rozpoznania pobrania: {rozpoznanie.Rodzaj}");
            }
        }

        /// <summary>
        /// An amount of zero or less gives zero before parametry is checked. Blank parametry
        /// accepts any credit id. Otherwise parametry is split on ';' and compared as text without
        /// trimming. For example, with KwotaKredytu 150 and IdKredytu 3, "1;3" gives 150, "1;2"
        /// gives 0, and "1; 3" gives 0 because " 3" is not "3".
        /// </summary>
        private static decimal GetWartoscPobraniaZKredytu(DokumentSubiektGtDoMagazynu dokument, string parametry)
        {
            if (dokument.KwotaKredytu <= decimal.Zero)
            {
                return decimal.Zero;
            }

            if (string.IsNullOrWhiteSpace(parametry))
            {
                return dokument.KwotaKredytu;
            }

            if (parametry.Split(';').Contains(dokument.IdKredytu.ToString()))
            {
                return dokument.KwotaKredytu;
            }

            return decimal.Zero;
        }

        /// <summary>
        /// Same rules as GetWartoscPobraniaZKredytu, applied to the card amount and IdKarty.
        /// </summary>
        private static decimal GetWartoscPobraniaZKarty(DokumentSubiektGtDoMagazynu dokument, string parametry)
        {
            if (dokument.KwotaKarty <= decimal.Zero)
            {
                return decimal.Zero;
            }

            if (string.IsNullOrWhiteSpace(parametry))
            {
                return dokument.KwotaKarty;
            }

            if (parametry.Split(';').Contains(dokument.IdKarty.ToString()))
            {
                return dokument.KwotaKarty;
            }

            return decimal.Zero;
        }

        /// <summary>
        /// Every mapping for the given output field is used, in list order. Results that are null,
        /// empty or whitespace are dropped, and the rest go to Laczenie.ZlaczStringi with an empty
        /// separator. With no mapping for the field the result is string.Empty.
        /// </summary>
        private static string GetWartoscDlaPolaWydania(RodzajPolaWydania poleWydania,
            DokumentSubiektGtDoMagazynu dokument,
            List<MapowaniePolaSubiektGtWydania> dodatkoweMapowania)
        {
            List<MapowaniePolaSubiektGtWydania> mapowaniaDlaPola = dodatkoweMapowania.Where(x => x.PoleWydania == poleWydania).ToList();

            if (!mapowaniaDlaPola.Any())
            {
                return string.Empty;
            }

            List<string> listaWartosci = new List<string>();

            foreach (MapowaniePolaSubiektGtWydania mapowanie in mapowaniaDlaPola)
            {
                string wartoscMapowania = GetWartoscDlaMapowania(dokument, mapowanie);

                if (!string.IsNullOrWhiteSpace(wartoscMapowania))
                {
                    listaWartosci.Add(wartoscMapowania);
                }
            }

            return Laczenie.ZlaczStringi(listaWartosci, "");
        }

        /// <summary>
        /// When a pattern is set, the first match replaces the value, and no match gives an empty
        /// string. For example, a value of "REF 4512 X" with pattern \d+ gives "4512". An invalid
        /// pattern makes Regex.Match throw.
        /// </summary>
        private static string GetWartoscDlaMapowania(DokumentSubiektGtDoMagazynu dokument, MapowaniePolaSubiektGtWydania mapowanie)
        {
            string wartosc = GetWartoscPolaSubiekta(dokument, mapowanie.PoleSubiekta);

            if (!string.IsNullOrWhiteSpace(mapowanie.WyrazenieRegularne))
            {
                Match match = Regex.Match(wartosc, mapowanie.WyrazenieRegularne);

                if (match.Success)
                {
                    wartosc = match.Value;
                }
                else
                {
                    wartosc = string.Empty;
                }
            }

            return wartosc;
        }

        /// <summary>
        /// Returns the chosen source field as text. The custom text, dictionary and numeric fields
        /// are read from PolaWlasne, so those cases need PolaWlasne to be set.
        /// </summary>
        private static string GetWartoscPolaSubiekta(DokumentSubiektGtDoMagazynu dokument, RodzajPolaSubiektGt pole)
        {
            switch (pole)
            {
                case RodzajPolaSubiektGt.Podtytul: return dokument.Podtytul;
                case RodzajPolaSubiektGt.Uwagi: return dokument.Uwagi;
                case RodzajPolaSubiektGt.NumerOryginalu: return dokument.NumerOryginalu;
                case RodzajPolaSubiektGt.NumerDokumentu: return dokument.Numer;

                case RodzajPolaSubiektGt.PoleTekstowe01: return dokument.PolaWlasne.Tekst01;
                case RodzajPolaSubiektGt.PoleTekstowe02: return dokument.PolaWlasne.Tekst02;
                case RodzajPolaSubiektGt.PoleTekstowe03: return dokument.PolaWlasne.Tekst03;
                case RodzajPolaSubiektGt.PoleTekstowe04: return dokument.PolaWlasne.Tekst04;
                case RodzajPolaSubiektGt.PoleTekstowe05: return dokument.PolaWlasne.Tekst05;
                case RodzajPolaSubiektGt.PoleTekstowe06: return dokument.PolaWlasne.Tekst06;
                case RodzajPolaSubiektGt.PoleTekstowe07: return dokument.PolaWlasne.Tekst07;
                case RodzajPolaSubiektGt.PoleTekstowe08: return dokument.PolaWlasne.Tekst08;
                case RodzajPolaSubiektGt.PoleTekstowe09: return dokument.PolaWlasne.Tekst09;
                case RodzajPolaSubiektGt.PoleTekstowe10: return dokument.PolaWlasne.Tekst10;

                case RodzajPolaSubiektGt.PoleSlownikoweWartosc01: return dokument.PolaWlasne.Slownik01Wartosc;
                case RodzajPolaSubiektGt.PoleSlownikoweWartosc02: return dokument.PolaWlasne.Slownik02Wartosc;
                case RodzajPolaSubiektGt.PoleSlownikoweWartosc03: return dokument.PolaWlasne.Slownik03Wartosc;
                case RodzajPolaSubiektGt.PoleSlownikoweWartosc04: return dokument.PolaWlasne.Slownik04Wartosc;
                case RodzajPolaSubiektGt.PoleSlownikoweWartosc05: return dokument.PolaWlasne.Slownik05Wartosc;
                case RodzajPolaSubiektGt.PoleSlownikoweWartosc06: return dokument.PolaWlasne.Slownik06Wartosc;
                case RodzajPolaSubiektGt.PoleSlownikoweWartosc07: return dokument.PolaWlasne.Slownik07Wartosc;
                case RodzajPolaSubiektGt.PoleSlownikoweWartosc08: return dokument.PolaWlasne.Slownik08Wartosc;
                case RodzajPolaSubiektGt.PoleSlownikoweWartosc09: return dokument.PolaWlasne.Slownik09Wartosc;
                case RodzajPolaSubiektGt.PoleSlownikoweWartosc10: return dokument.PolaWlasne.Slownik10Wartosc;

                case RodzajPolaSubiektGt.PoleLiczbowe01: return dokument.PolaWlasne.Liczba01;
                case RodzajPolaSubiektGt.PoleLiczbowe02: return dokument.PolaWlasne.Liczba02;
                case RodzajPolaSubiektGt.PoleLiczbowe03: return dokument.PolaWlasne.Liczba03;
                case RodzajPolaSubiektGt.PoleLiczbowe04: return dokument.PolaWlasne.Liczba04;
                case RodzajPolaSubiektGt.PoleLiczbowe05: return dokument.PolaWlasne.Liczba05;
                case RodzajPolaSubiektGt.PoleLiczbowe06: return dokument.PolaWlasne.Liczba06;
                case RodzajPolaSubiektGt.PoleLiczbowe07: return dokument.PolaWlasne.Liczba07;
                case RodzajPolaSubiektGt.PoleLiczbowe08: return dokument.PolaWlasne.Liczba08;
                case RodzajPolaSubiektGt.PoleLiczbowe09: return dokument.PolaWlasne.Liczba09;
                case RodzajPolaSubiektGt.PoleLiczbowe10: return dokument.PolaWlasne.Liczba10;
            }

            // Reached for any enum value without a case above, so adding a new field kind needs a
            // new case here.
            throw new Exception($"Brak mechanizmu pobrania wartości z pola Subiekta GT: {pole}");
        }
    }
}
