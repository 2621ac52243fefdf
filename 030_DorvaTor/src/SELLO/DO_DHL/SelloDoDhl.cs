/*
 * Turns one Sello parcel record into a DHL24 waybill. Konwertuj copies source identifiers and
 * account data, builds the recipient from the parcel's address, settles the COD and insurance
 * amounts, and then calls the private helpers for content text, comment, MPK, reference and
 * sub-parcels. Most choices come from SelloDoDhlUstawienia flags, and each text field is assembled
 * from optional parts joined with "; ". Sub-parcels are either expanded from Sello parcel
 * definitions or built as one default entry, depending on a settings flag and a global feature
 * flag.
 */
using System.Collections.Generic;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.PODPACZKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_DHL
{
    public class SelloDoDhl
    {
        public static ListDhl24 Konwertuj(RekordPaczkiSello paczka, SelloDoDhlUstawienia ustawienia, 
            KontoDhl24 konto, DanePodpaczekWgDefinicjiSello definicjePaczek, MapowanieRodzajuOpakowaniaService mapowanieRodzajowPaczek)
        {
            // The export method is fixed to Dhl24 so later stages route this waybill to the DHL24
            // interface.
            var result = new ListDhl24
            {
                MetodaEksportu = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Dhl24
            };
            var daneZrodla = paczka.GetDaneZrodla();
            result.IdPms = daneZrodla.Id;
            result.NumerPms = daneZrodla.Numer;
            result.Pms = daneZrodla.Rodzaj;
            result.NazwaBazy = daneZrodla.NazwaBazy;
            result.GuidKonta = konto.Id;
            result.NumerPlatnika = konto.NumerKlienta;

            // The sender comes from the account through KlonujSerializujac rather than by
            // assigning the account's own object to the waybill.
            result.Nadawca = konto.Nadawca.KlonujSerializujac();
            result.Odbiorca = GetOdbiorca(paczka, ustawienia.DomyslnyKodKraju);
            // The pickup date is always the local date at conversion time; only the pickup hour
            // range comes from settings.
            result.DataOdbioru = System.DateTime.Today;
            result.PoczatekZakresuOdbioru = ustawienia.PoczatekZakresuOdbioru;

            result.KoniecZakresuOdbioru = ustawienia.KoniecZakresuOdbioru;
            result.KwotaPobrania = paczka.KwotaPobrania;
            // Insurance is chosen in order: the Sello amount when enabled, otherwise the
            // configured default when enabled; if neither flag is set, the field keeps the value
            // it was created with.
            if (ustawienia.UbezpieczenieZSello)
            {
                result.KwotaUbezpieczenia = paczka.KwotaUbezpieczenia;
            }
            else if (ustawienia.WstawiajUbezpieczenieDomyslne)
            {
                result.KwotaUbezpieczenia = ustawienia.DomyslnaKwotaUbezpieczenia;
            }

            // The COD raise runs after the choice above, so it also lifts a default amount; for
            // example, insurance 100 with COD 250 becomes 250, while insurance 300 with COD 250
            // stays 300.
            if (ustawienia.ZwiekszajUbezpieczenieDoKwotyPobrania)
            {
                if (result.KwotaUbezpieczenia < result.KwotaPobrania)
                {
                    result.KwotaUbezpieczenia = result.KwotaPobrania;
                }
            }

            result.Zawartosc = GetZawartosc(paczka, ustawienia);
            result.Komentarz = GetKomentarz(paczka, ustawienia);
            result.Mpk = GetMpk(paczka, ustawienia);
            result.NumerReferencyjny = GetReferencja(paczka, ustawienia);
            result.Podpaczki = GetPodpaczki(paczka, ustawienia, definicjePaczek, mapowanieRodzajowPaczek);
            result.Uslugi = new UslugiDhl24
            {
                TypUslugiPrzewozowej = ustawienia.DomyslnyTypUslugi,
                PotwierdzenieDoreczenia = ustawienia.PotwierdzeniePrzyDoreczeniu,
                InformacjaPrzedDoreczeniem = ustawienia.InformacjaPrzedDoreczeniem,
                Preawizacja = ustawienia.Preawizacja
            };
            return result;
        }

        private static List<PodpaczkaDhl24> GetPodpaczki(RekordPaczkiSello paczka, SelloDoDhlUstawienia ustawienia,
            DanePodpaczekWgDefinicjiSello definicjePaczek, MapowanieRodzajuOpakowaniaService mapowanieRodzajowPaczek)
        {
            // Definition-driven sub-parcels need both the per-settings flag and the global feature
            // flag; if either is off, the single default sub-parcel below is used.
            if (ustawienia.DanePodpaczekZDefinicji && AdminPrefs.Instance.FunkcjeWWersjach.SelloPodpaczkiSterowaneJezykiemPodpaczek)
            {
                var config = definicjePaczek.GetPodpaczki(paczka);
                var result = new List<PodpaczkaDhl24>();
                // Ids run from 1 across all definitions, because each definition is expanded into
                // Liczba separate entries; definitions with Liczba 2 and 1 give ids 1, 2 and 3,
                // and a Liczba of zero or less adds nothing.
                int id = 1;
                foreach (var def in config)
                {
                    for (int i = 0; i < def.Liczba; i++)
                    {
                        var paczkaDhl24 = new PodpaczkaDhl24();
                        paczkaDhl24.Id = id++;
                        // For double or decimal inputs Convert.ToInt32 rounds to the nearest whole
                        // number, with halves going to the even one, so 2.5 gives 2 and 3.5 gives
                        // 4.
                        paczkaDhl24.Waga = System.Convert.ToInt32(def.WagaPojedynczej);
                        paczkaDhl24.Dlugosc = System.Convert.ToInt32(def.Dlugosc);
                        paczkaDhl24.Szerokosc = System.Convert.ToInt32(def.Szerokosc);
                        paczkaDhl24.Wysokosc = System.Convert.ToInt32(def.Wysokosc);
                        paczkaDhl24.CzyNiestandard = def.CzyNiestandard;
                        paczkaDhl24.Typ = ustawienia.DomyslnyTypPaczki;
                        // The mapped type replaces the default type only when the definition names
                        // a kind; a blank kind keeps DomyslnyTypPaczki.
                        if (!string.IsNullOrWhiteSpace(def.Rodzaj))
                        {
                            var rodzaj = (RodzajPaczkiInterfejsuDhl24)mapowanieRodzajowPaczek.GetTyp<RodzajPaczkiInterfejsuDhl24>(def.Rodzaj, InterfejsPrzewoznika.Dhl);
                            paczkaDhl24.Typ = rodzaj.Typ;
                        }
                        result.Add(paczkaDhl24);
                    }
                }
                return result;
            }

            else
            {
                // In this mode one entry carries the package count in Liczba instead of being
                // repeated, and its dimensions and non-standard flag come entirely from settings.
                PodpaczkaDhl24 podpaczka = new PodpaczkaDhl24();
                podpaczka.Typ = ustawienia.DomyslnyTypPaczki;
                // If neither weight flag is set, Waga is left at the value it was created with.
                if (ustawienia.WagaZSello)
                {
                    podpaczka.Waga = paczka.WagaTowaru.WGoreDoCalkowitej();
                }
                else if (ustawienia.WstawiajWageDomyslna)
                {
                    podpaczka.Waga = ustawienia.DomyslnaWagaPaczki;
                }
                podpaczka.Dlugosc = ustawienia.DomyslnaDlugosc;
                podpaczka.Szerokosc = ustawienia.DomyslnaSzerokosc;
                podpaczka.Wysokosc = ustawienia.DomyslnaWysokosc;
                podpaczka.CzyNiestandard = ustawienia.DomyslnyNiestandard;
                podpaczka.Liczba = ustawienia.DomyslnaLiczbaOpakowan;
                return new List<PodpaczkaDhl24> { podpaczka };
            }
        }

        /// <summary>
        /// The parts are always added in this fixed order: constant text, parcel symbol, receipt
        /// number, buyer nick, auction number, auction title, goods symbols. Only the constant text
        /// is checked for blanks; the others are added as they are. Goods symbols are joined
        /// internally with ";", and then all parts are joined with "; ".
        /// </summary>
        private static string GetZawartosc(RekordPaczkiSello paczka, SelloDoDhlUstawienia ustawienia)
        {
            var skladnikiOpisu = new List<string>();
            if (!string.IsNullOrWhiteSpace(ustawienia.StalyOpisZawartosci))
            {
                skladnikiOpisu.Add(ustawienia.StalyOpisZawartosci);
            }
            if (ustawienia.DodajNumerPaczkiDoOpisuZawartosci)
            {
                skladnikiOpisu.Add(paczka.SymbolPaczki);
            }
            if (ustawienia.DodajNumerParagonuDoOpisuZawartosci)
            {
                skladnikiOpisu.Add(paczka.NumerParagonu);
            }
            if (ustawienia.DodajNickDoOpisuZawartosci)
            {
                skladnikiOpisu.Add(paczka.NickKupujacego);
            }
            if (ustawienia.DodajNumerAukcjiDoOpisuZawartosci)
            {
                skladnikiOpisu.Add(paczka.NumerAukcji);
            }
            if (ustawienia.DodajTytulAukcjiDoOpisuZawartosc)
            {
                skladnikiOpisu.Add(paczka.TytulAukcji);
            }

            if (ustawienia.DodajSymboleTowarowDoOpisu)
            {
                skladnikiOpisu.Add(SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));
            }
            return Laczenie.ZlaczStringi(skladnikiOpisu, "; ");
        }

        /// <summary>
        /// The comment uses the same part order and joining as the content description, driven by
        /// its own set of flags.
        /// </summary>
        private static string GetKomentarz(RekordPaczkiSello paczka, SelloDoDhlUstawienia ustawienia)
        {
            var skladnikiKomentarza = new List<string>();
            if (!string.IsNullOrWhiteSpace(ustawienia.StalyKomentarz))
            {
                skladnikiKomentarza.Add(ustawienia.StalyKomentarz);
            }
            if (ustawienia.DodajNumerPaczkiDoKomentarza)
            {
                skladnikiKomentarza.Add(paczka.SymbolPaczki);
            }
            if (ustawienia.DodajNumerParagonuDoKomentarza)
            {
                skladnikiKomentarza.Add(paczka.NumerParagonu);
            }
            if (ustawienia.DodajNickDoKomentarza)
            {
                skladnikiKomentarza.Add(paczka.NickKupujacego);
            }
            if (ustawienia.DodajNumerAukcjiDoKomentarza)
            {
                skladnikiKomentarza.Add(paczka.NumerAukcji);
            }
            if (ustawienia.DodajTytulAukcjiDoKomentarza)
            {
                skladnikiKomentarza.Add(paczka.TytulAukcji);
            }
            if (ustawienia.DodajSymboleTowarowDoKomentarza)
            {
                skladnikiKomentarza.Add(SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));
            }
            return Laczenie.ZlaczStringi(skladnikiKomentarza, "; ");
        }

        /// <summary>
        /// The MPK can take only the parcel symbol, receipt number and buyer nick, in that order.
        /// </summary>
        private static string GetMpk(RekordPaczkiSello paczka, SelloDoDhlUstawienia ustawienia)
        {
            var skladnikiMpk = new List<string>();
            if (ustawienia.DodajNumerPaczkiDoMpk)
            {
                skladnikiMpk.Add(paczka.SymbolPaczki);
            }
            if (ustawienia.DodajNumerParagonuDoMpk)
            {
                skladnikiMpk.Add(paczka.NumerParagonu);
            }
            if (ustawienia.DodajNickDoMpk)
            {
                skladnikiMpk.Add(paczka.NickKupujacego);
            }
            return Laczenie.ZlaczStringi(skladnikiMpk, "; ");
        }

        /// <summary>
        /// The reference number offers the same three parts as the MPK, with separate flags.
        /// </summary>
        private static string GetReferencja(RekordPaczkiSello paczka, SelloDoDhlUstawienia ustawienia)
        {
            var skladnikiMpk = new List<string>();
            if (ustawienia.DodajNumerPaczkiDoReferencji)
            {
                skladnikiMpk.Add(paczka.SymbolPaczki);
            }
            if (ustawienia.DodajNumerParagonuDoReferencji)
            {
                skladnikiMpk.Add(paczka.NumerParagonu);
            }
            if (ustawienia.DodajNickDoMpkReferencji)
            {
                skladnikiMpk.Add(paczka.NickKupujacego);
            }
            return Laczenie.ZlaczStringi(skladnikiMpk, "; ");
        }

        /// <summary>
        /// The recipient name falls back to the person's name when the company is blank, and the
        /// person's name is always stored in Nazwisko as well.
        /// </summary>
        private static KontrahentDhl24 GetOdbiorca(RekordPaczkiSello paczka, string domyslnyKodKraju)
        {
            var kontrahent = new KontrahentDhl24();
            var adres = paczka.GetAdresOdbiorcy();
            kontrahent.Nazwa = adres.Firma;
            if (string.IsNullOrWhiteSpace(adres.Firma))
            {
                kontrahent.Nazwa = adres.NazwiskoImie;
            }
            // Only the exact text "Polska" is turned into "PL". Any other non-blank country is
            // passed through unchanged, so "DE" stays "DE" and "Niemcy" stays "Niemcy"; a blank
            // country takes the default code from settings.
            if (adres.Panstwo == "Polska")
            {
                kontrahent.KodKraju = "PL";
            }
            else
            {
                kontrahent.KodKraju = !string.IsNullOrWhiteSpace(adres.Panstwo) ? adres.Panstwo : domyslnyKodKraju;
            }
            kontrahent.KodPocztowy = adres.KodPocztowy;
            kontrahent.Miasto = adres.Miasto;
            kontrahent.Ulica = adres.Adres1;
            // The second address line is appended after a space, so "Dluga 5" and "m. 3" become
            // "Dluga 5 m. 3".
            if (!string.IsNullOrWhiteSpace(adres.Adres2))
            {
                kontrahent.Ulica = kontrahent.Ulica + " " + adres.Adres2;
            }
            kontrahent.NumerDomu = string.Empty;
            kontrahent.NumerLokalu = string.Empty;
            kontrahent.Nazwisko = adres.NazwiskoImie;
            kontrahent.Email = adres.Email;
            kontrahent.Telefon = adres.Telefon;
            return kontrahent;
        }
    }
}
