/*
 * Converts a Subiekt nexo document into an Apaczka shipment order (ListApaczka), using export
 * settings, a courier account and an export method. Go drives the conversion. It fills the source
 * data, picks a courier service for the method, takes the sender from the account, and then builds
 * the recipient, services, parcels, cash on delivery, reference, description, pickup window and
 * notifications through private helpers. The export method chooses the parcel branch. The
 * parcel-locker method sets the sending and receiving point symbols, overrides own delivery and
 * uses locker dimensions. Every other method uses the default parcel type and dimensions. The
 * helpers share no state, and each one reads only its arguments.
 */
using DorvaTor.External.Apaczka;
using DorvaTor.Model.APACZKA;
using DorvaTor.Model.APACZKA.ENUMS;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.Model.UTILS;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;

namespace DorvaTor.SUBIEKT_NEXO.DO_APACZKA
{
    public class SubiektNexoDoApaczka
    {
        /// <summary>
        /// Each call builds a new ListApaczka. The order of steps matters, because the locker
        /// branch overrides a flag inside Uslugi, so Uslugi has to be assigned before that branch
        /// runs.
        /// </summary>
        public static ListApaczka Go(DokumentSubiektNexo dokument, SubiektNexoDoApaczkaUstawienia ustawienia, KontoApaczka konto, MetodaEksportuEnum metoda)
        {
            ListApaczka paczka = new ListApaczka();

            paczka.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.DataImportu, konto);
            paczka.MetodaEksportu = metoda;

            var dostepneUslugi = UslugaKurieraApaczka.GetUslugaPoMetodzie(metoda);
            // Only the first service listed for the method is used. When the method maps to no
            // service, UslugaKurierska gets FirstOrDefault's default.
            paczka.UslugaKurierska = dostepneUslugi.FirstOrDefault();

            paczka.Nadawca = konto.DaneNadawcy; 
            paczka.Odbiorca = GetOdbiorca(dokument, ustawienia);
            paczka.Uslugi = GetUslugi(ustawienia);

            if (metoda == MetodaEksportuEnum.APaczkaInPostPaczkomaty)
            {
                paczka.Punkty.Nadania = ustawienia.DomyslnyPaczkomatNadawczy;
                paczka.Punkty.Odbioru = GetSymbolPaczkomatu(dokument, ustawienia);
                // This replaces the DostarczenieWlasne value that GetUslugi has just copied from
                // the general setting. For locker shipments, the locker-specific setting therefore
                // wins.
                paczka.Uslugi.DostarczenieWlasne = ustawienia.NadanieWPaczkomacie;
                paczka.Podpaczki = GetPaczkiPaczkomat(dokument, ustawienia);

            }
            else
            {
                paczka.Podpaczki = GetPaczki(dokument, ustawienia);
            }
            // Cash on delivery is attached on every path. The document's amount is passed through
            // unchanged, whatever it is.
            paczka.Pobranie = new PobranieApaczka();
            paczka.Pobranie.Kwota = dokument.KwotaPobrania;
            paczka.Pobranie.NumerKonta = ustawienia.NumerRachunkuBankowego;

            paczka.NumerReferencyjny = GetNumerReferencyjny(dokument, ustawienia);

            paczka.OpisZawartosci = GetOpisZawartosci(dokument, ustawienia);
            paczka.Odbior = GetOdbior(ustawienia);

            paczka.PowiadomieniaDoListu = GetPowiadomienia(ustawienia);

            return paczka;
        }

        private static PowiadomieniaApaczka GetPowiadomienia(SubiektNexoDoApaczkaUstawienia ustawienia)
        {
            return new PowiadomieniaApaczka()
            {
                OWyslaniu = new PowiadomienieApaczka(),
                OWyjatku= new PowiadomienieApaczka(),
                ONowym=new PowiadomienieApaczka(),
                ODoreczeniu=new PowiadomienieApaczka()
            };
        }

        /// <summary>
        /// Joins up to two parts with "; ": the fixed description first, then the document number.
        /// For example, "Odzież" plus "FS 12/A" gives "Odzież; FS 12/A".
        /// </summary>
        private static string GetOpisZawartosci(DokumentSubiektNexo dokument, SubiektNexoDoApaczkaUstawienia ustawienia)
        {
            var elementy = new List<string>();

            if (!(string.IsNullOrWhiteSpace(ustawienia.StalyOpisZawartosci)))
            {
                elementy.Add(ustawienia.StalyOpisZawartosci);
            }

            if (ustawienia.DodajNumerDokumentuDoOpisu)
            {
                elementy.Add(dokument.NumerWewnetrznyPelny);
            }


            return Laczenie.ZlaczStringi(elementy, "; ");
        }

        /// <summary>
        /// The reference can only hold the document number or nothing. The separator has effect
        /// only if more elements are ever added.
        /// </summary>
        private static string GetNumerReferencyjny(DokumentSubiektNexo dokument, SubiektNexoDoApaczkaUstawienia ustawienia)
        {
            var elementy = new List<string>();

            if (ustawienia.DodajNumerDokumentuDoNrRef)
            {
                elementy.Add(dokument.NumerWewnetrznyPelny);
            }

            return Laczenie.ZlaczStringi(elementy, "; ");
        }

        /// <summary>
        /// The pickup date is the local machine's date at export time, and the hours come from the
        /// settings.
        /// </summary>
        private static OdbiorApaczka GetOdbior(SubiektNexoDoApaczkaUstawienia ustawienia)
        {
            return new OdbiorApaczka()
            {
                Data = DateTime.Today,
                GodzinaOd = ustawienia.GodzinaOdbioruOd,
                GodzinaDo = ustawienia.GodzinaOdbioruDo
            };
        }

        private static UslugiZamowieniaApaczka GetUslugi(SubiektNexoDoApaczkaUstawienia ustawienia)
        {
            return new UslugiZamowieniaApaczka()
            {
                ZwrotDokumentow = ustawienia.ZaznaczZwrodDokumentow,
                DoreczenieDoOsPrywatnej = ustawienia.ZaznaczDoreczenieDoOsPrywatnej,
                DostawaWSobote = ustawienia.DostawaWSobote,
                DostarczenieWlasne = ustawienia.DostarczenieWlasne,
                PodpisOsobyDoroslej = ustawienia.PodpisOsobyDoroslej
            };
        }
        /// <summary>
        /// Document mass takes precedence over the default weight. If neither flag is set, Waga
        /// keeps the value a new PodpaczkaApaczka starts with. Wartosc follows the same rule. The
        /// result is always a one-element list.
        /// </summary>
        private static List<PodpaczkaApaczka> GetPaczki(DokumentSubiektNexo dokument, SubiektNexoDoApaczkaUstawienia ustawienia)
        {
            PodpaczkaApaczka paczka = new PodpaczkaApaczka();

            if (ustawienia.WagaZDokumentu)
            {
                paczka.Waga = dokument.MasaCalkowita;
            }
            else if (ustawienia.WstawiajWageDomyslna)
            {
                paczka.Waga = ustawienia.DomyslnaWaga;
            }

            paczka.Typ = ustawienia.DomyslnyTypPaczki;

            paczka.Dlugosc = ustawienia.DomyslnaDlugosc;
            paczka.Szerokosc = ustawienia.DomyslnaSzerokosc;
            paczka.Wysokosc = ustawienia.DomyslnaWysokosc;
            paczka.CzyDuzaPaczka = ustawienia.ZaznaczDuzaPaczka;
            paczka.CzyNietypowa = ustawienia.ZaznaczNietypowaPaczka;

            if (ustawienia.WstawWartoscZDokumentu)
            {
                paczka.Wartosc = dokument.WartoscBruttoPoRabacie;
            }
            else if (ustawienia.WstawDomyslnaWartosc)
            {
                paczka.Wartosc = ustawienia.DomyslnaWartoscPaczki;
            }

            return new List<PodpaczkaApaczka>() { paczka };
        }
        /// <summary>
        /// Unlike GetPaczki, the type is fixed to Paczka, locker-specific dimensions are used, and
        /// the large and non-standard flags are not set.
        /// </summary>
        private static List<PodpaczkaApaczka> GetPaczkiPaczkomat(DokumentSubiektNexo dokument, SubiektNexoDoApaczkaUstawienia ustawienia)
        {
            PodpaczkaApaczka paczka = new PodpaczkaApaczka();

            if (ustawienia.WagaZDokumentu)
            {
                paczka.Waga = dokument.MasaCalkowita;
            }
            else if (ustawienia.WstawiajWageDomyslna)
            {
                paczka.Waga = ustawienia.DomyslnaWaga;
            }

            paczka.Typ = TypPaczkiApaczka.Paczka;

            paczka.Dlugosc = ustawienia.DomyslnaDlugoscPaczkomaty;
            paczka.Szerokosc = ustawienia.DomyslnaSzerokoscPaczkomaty;
            paczka.Wysokosc = ustawienia.DomyslnaWysokoscPaczkomaty;

            if (ustawienia.WstawWartoscZDokumentu)
            {
                paczka.Wartosc = dokument.WartoscBruttoPoRabacie;
            }
            else if (ustawienia.WstawDomyslnaWartosc)
            {
                paczka.Wartosc = ustawienia.DomyslnaWartoscPaczki;
            }

            return new List<PodpaczkaApaczka>() { paczka };
        }


        /// <summary>
        /// The recipient comes from the document's shipping address, but the contact person comes
        /// from the settings. Adres2 and KodStanu are always empty. The country is matched by code,
        /// and when no country has that code, Kraj gets FirstOrDefault's default.
        /// </summary>
        private static KontrahentApaczka GetOdbiorca(DokumentSubiektNexo dokument, SubiektNexoDoApaczkaUstawienia ustawienia)
        {
            return new KontrahentApaczka()
            {
                Nazwa = dokument.AdresDoWysylki.Nazwa,
                OsKontaktowa = ustawienia.DomyślnaOsobaKontaktowa,
                Email = dokument.AdresDoWysylki.Email,
                Telefon = dokument.AdresDoWysylki.Telefon,
                Adres1 = StringUtils.GetUlicaZNumerem(dokument.AdresDoWysylki.Ulica, dokument.AdresDoWysylki.NumerDomu, dokument.AdresDoWysylki.NumerLokalu),
                Adres2 = string.Empty,
                Miejscowosc = dokument.AdresDoWysylki.Miejscowosc,
                KodPocztowy = dokument.AdresDoWysylki.KodPocztowy,
                KodStanu = string.Empty,
                Kraj = KrajeApaczka.Instance.GetKraje().FirstOrDefault(x => x.Kod == dokument.AdresDoWysylki.KodKraju),
            };
        }
        
        /// <summary>
        /// The comments regex has priority. When it is enabled, the name-based branch is never
        /// reached, even if nothing matches. Only the first match is returned. A null Uwagi or a
        /// null pattern makes Regex.Match throw.
        /// </summary>
        public static string GetSymbolPaczkomatu(DokumentSubiektNexo paczka, SubiektNexoDoApaczkaUstawienia ustawienia)
        {
            if (ustawienia.SymbolPaczkomatuZUwag)
            {
                Match match = Regex.Match(paczka.Uwagi, ustawienia.SymbolPaczkomatuZUwagRegex);

                if (match.Success)
                {
                    return match.Value;
                }
                else
                {
                    return string.Empty;
                }

            }

            if (ustawienia.SymbolPaczkomatuZNazwy)
            {
                var nazwa = paczka.AdresDoWysylki.Nazwa;
                // Removes every occurrence of the configured text from the recipient name. For
                // example, the name "Paczkomat ABC" with the removal text "Paczkomat " gives
                // "ABC". A null name gives an empty string.
                return (string.IsNullOrEmpty(ustawienia.SymbolPaczkomatuZNazwyDoUsuniecia)
                           ? nazwa
                           : nazwa?.Replace(ustawienia.SymbolPaczkomatuZNazwyDoUsuniecia, "")) ?? string.Empty;
            }

            // With neither source enabled, the receiving point symbol is empty.
            return string.Empty;
        }

    }
}
