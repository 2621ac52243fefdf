/*
 * Converts one Sello package record into a GEIS shipment order (ListGeis) for a given GEIS account
 * and export method. Konwetuj chooses the distribution channel and the sender, then builds the
 * recipient, contact, services and sub-packages through private helpers. It finishes by setting
 * the pickup date, a fresh identifier, the reference and external numbers, and the notes. The
 * helpers keep no state between calls. Each reads only the package and the settings and returns a
 * newly created object.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SELLO.MODEL;
using System;
using System.Collections.Generic;

namespace DorvaTor.SELLO.DO_GEIS
{
    public static class SelloDoGeis
    {
        /// <summary>
        /// Returns a newly built order on every call. An export method other than Geis or GeisCargo
        /// throws NotImplementedException before any package data is read.
        /// </summary>
        public static ListGeis Konwetuj(
            RekordPaczkiSello paczka,
            SelloDoGeisUstawienia ustawienia,
            KontoGeis konto,
            MetodaEksportuEnum metoda)
        {

            var zlecenie = new ListGeis();
            zlecenie.MetodaEksportu = metoda;

            // Only two export methods have a channel: Geis maps to Parcel and GeisCargo maps to
            // Cargo.
            switch (metoda)
            {
                case MetodaEksportuEnum.Geis:
                    zlecenie.KanalDystrybucji = ModelSTD.PRZEWOZNIK.GEIS.ENUMS.KanalDystrybucjiGeis.Parcel;
                    break;
                case MetodaEksportuEnum.GeisCargo:
                    zlecenie.KanalDystrybucji = ModelSTD.PRZEWOZNIK.GEIS.ENUMS.KanalDystrybucjiGeis.Cargo;
                    break;
                default:
                    throw new NotImplementedException($"Nie ma sposobu konwersji metody {metoda} na kanał dystrybucji GEIS");
            }
            var dane_zrodla = paczka.GetDaneZrodla();
            zlecenie.ZapiszDaneZrodla(dane_zrodla, paczka.DataImportu, konto);

            zlecenie.InnyAdresNadawcy = konto.InneDaneNadawcy;
            // When the account has no separate sender data, Nadawca gets an empty AdresGeis, so it
            // is never left null on this path.
            if (konto.InneDaneNadawcy)
            {
                zlecenie.Nadawca = konto.DaneNadawcy;
            }
            else
            {
                zlecenie.Nadawca = new AdresGeis();
            }


            zlecenie.Odbiorca = GetOdbiorca(paczka, ustawienia);
            zlecenie.KontaktOdbiorcy = GetKontaktOdbiorcy(paczka);
            zlecenie.Uslugi = GetUslugi(paczka, ustawienia);
            zlecenie.Podpaczki = GetPodpaczki(paczka, ustawienia);

            // The current-date flag wins when both date flags are set. When neither flag is set,
            // DataOdbioru keeps whatever value the new ListGeis object starts with.
            if (ustawienia.UzywajBiezacejDatyJakoDataNadania)
            {
                zlecenie.DataOdbioru = DateTime.Today;
            }
            else if (ustawienia.UzywajWybranejDatyJakoDataNadania)
            {
                zlecenie.DataOdbioru = ustawienia.WybranaDataNadania;
            }

            // The "N" format gives 32 hexadecimal digits.
            zlecenie.Guid = Guid.NewGuid().ToString("N").Replace("-", "");
            zlecenie.NumerReferencyjny = GetNumerReferencyjny(paczka, ustawienia);
            zlecenie.NumerZewnetrzny = GetNumerZewnetrzny(paczka, ustawienia);

            zlecenie.UwagiDlaOdbiorcy = ustawienia.DomyslneUwagiDlaOdbiorcy;
            zlecenie.UwagiDlaKierowcy = string.Empty;
            return zlecenie;
        }

        /// <summary>
        /// Builds the external number from the settings' NrZewn flags in a fixed order: package
        /// symbol, receipt number, buyer nick, auction number, auction title, goods symbols. The
        /// parts go to Laczenie.ZlaczStringi with "; " as the separator. Inside the goods-symbol
        /// part, symbols are separated by ";" with no space.
        /// </summary>
        private static string GetNumerZewnetrzny(RekordPaczkiSello paczka, SelloDoGeisUstawienia ustawienia)
        {
            var opcje = new List<string>();
            if (ustawienia.DodajSymbolPaczkiDoNrZewn)
            {
                opcje.Add(paczka.SymbolPaczki);
            }
            if (ustawienia.DodajNumerKoncowyDoNrZewn)
            {
                opcje.Add(paczka.NumerParagonu);
            }
            if (ustawienia.DodajNickDoNrZewn)
            {
                opcje.Add(paczka.NickKupujacego);
            }
            if (ustawienia.DodajNumerAukcjiDoNrZewn)
            {
                opcje.Add(paczka.NumerAukcji);
            }
            if (ustawienia.DodajTytulAukcjiDoNrZewn)
            {
                opcje.Add(paczka.TytulAukcji);
            }
            if (ustawienia.DodajSymboleTowarowDoNrZewn)
            {
                opcje.Add(SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));
            }
            return Laczenie.ZlaczStringi(opcje, "; ");
        }

        /// <summary>
        /// Uses the same fields and order as GetNumerZewnetrzny but reads the separate NrRef flags.
        /// The reference and external numbers can therefore hold different parts of the same
        /// package.
        /// </summary>
        private static string GetNumerReferencyjny(RekordPaczkiSello paczka, SelloDoGeisUstawienia ustawienia)
        {
            var opcje = new List<string>();
            if (ustawienia.DodajSymbolPaczkiDoNrRef)
            {
                opcje.Add(paczka.SymbolPaczki);
            }
            if (ustawienia.DodajNumerKoncowyDoNrRef)
            {
                opcje.Add(paczka.NumerParagonu);
            }
            if (ustawienia.DodajNickDoNrRef)
            {
                opcje.Add(paczka.NickKupujacego);
            }
            if (ustawienia.DodajNumerAukcjiDoNrRef)
            {
                opcje.Add(paczka.NumerAukcji);
            }
            if (ustawienia.DodajTytulAukcjiDoNrRef)
            {
                opcje.Add(paczka.TytulAukcji);
            }
            if (ustawienia.DodajSymboleTowarowDoNrRef)
            {
                opcje.Add(SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));
            }
            return Laczenie.ZlaczStringi(opcje, "; ");
        }

        private static KontaktGeis GetKontaktOdbiorcy(RekordPaczkiSello paczka)
        {
            var kontakt = paczka.GetAdresOdbiorcy();
            var nowy = new KontaktGeis();
            nowy.Nazwa = kontakt.NazwiskoImie;
            nowy.Email = kontakt.Email;
            // The recipient phone number goes through TelefonGeis.OczyscIDodaj48, the same call
            // used for the SMS and B2C phone numbers in GetUslugi.
            nowy.Telefon = TelefonGeis.OczyscIDodaj48(kontakt.Telefon);
            return nowy;
        }

        /// <summary>
        /// Always returns a list holding exactly one sub-package with a count of 1. Length, height,
        /// width and volume always come from the settings defaults, never from the package.
        /// </summary>
        private static List<PodpaczkaGeis> GetPodpaczki(RekordPaczkiSello paczka, SelloDoGeisUstawienia ustawienia)
        {
            var pp = new PodpaczkaGeis();
            pp.LiczbaSztuk = 1;
            pp.KodJednostkiManipulacyjnej = ustawienia.DomyslnyKodJednManipulacyjnej;
            pp.NumerReferencyjny = string.Empty;
            pp.Opis = string.Empty;

            // Weight from Sello takes precedence over the default weight. With neither flag set,
            // Waga keeps its initial value.
            if (ustawienia.WagaZSello)
            {
                pp.Waga = paczka.WagaTowaru;
            }
            else if (ustawienia.WsatwiajDomyslnaWage)
            {
                pp.Waga = ustawienia.DomyslnaWaga;
            }

            pp.Dlugosc = ustawienia.DomyslnaDlugosc;
            pp.Wysokosc = ustawienia.DomyslnaWysokosc;
            pp.Szerokosc = ustawienia.DomyslnaSzerokosc;
            pp.Objetosc = ustawienia.DomyslnaObjetosc;

            return new List<PodpaczkaGeis>() { pp };
        }

        private static UslugiGeis GetUslugi(RekordPaczkiSello paczka, SelloDoGeisUstawienia ustawienia)
        {
            var u = new UslugiGeis();
            u.KwotaPobrania = paczka.KwotaPobrania;
            // The express cash-on-delivery flag is copied only when the collection amount is above
            // zero. For zero or a negative amount it stays at its initial value, although
            // KwotaPobrania is still copied as is.
            if (paczka.KwotaPobrania > 0)
            {
                u.PobranieExpres = ustawienia.UstawiajPobranieExpress;
            }
            u.NumerRachunkuBankowego = ustawienia.NumerRachunkuBankowego;
            // The package currency is used unless it is null, empty or whitespace, in which case
            // DomyslnaWaluta is used. The insurance currency below follows the same rule.
            u.WalutaPobrania = !string.IsNullOrWhiteSpace(paczka.Waluta) ? paczka.Waluta : ustawienia.DomyslnaWaluta;

            // Insurance from Sello takes precedence over the default amount. With neither flag
            // set, KwotaUbezpieczenia is left unset.
            if (ustawienia.UbezpieczenieZSello)
            {
                u.KwotaUbezpieczenia = paczka.KwotaUbezpieczenia;
            }
            else
            if (ustawienia.WstawiajDomyslneUBezpieczenie)
            {
                u.KwotaUbezpieczenia = ustawienia.DomyslnaKwotaUbezpieczenie;
            }
            u.WalutaUbezpieczenia = !string.IsNullOrWhiteSpace(paczka.Waluta) ? paczka.Waluta : ustawienia.DomyslnaWaluta;

            u.AdresPrywatnyB2C = ustawienia.ZaznaczAdresPrywatnyB2C;
            // The B2C and SMS phone fields are filled only when their flag is on. Both take the
            // same cleaned package phone number.
            if (ustawienia.ZaznaczAdresPrywatnyB2C)
            {
                u.AdresPrywatnyB2CTel = TelefonGeis.OczyscIDodaj48(paczka.GetTelefon());
            }
            u.AwizacjaSmsDostawy = ustawienia.ZaznaczAwizacjaSmsDostawy;
            if (u.AwizacjaSmsDostawy)
            {
                u.AwizacjaSmsDostawyTel = TelefonGeis.OczyscIDodaj48(paczka.GetTelefon());
            }

            u.Niestandard = ustawienia.ZaznaczNiestandard;
            return u;
        }

        private static AdresGeis GetOdbiorca(RekordPaczkiSello paczka, SelloDoGeisUstawienia ustawienia)
        {
            var a = new AdresGeis();
            var o = paczka.GetAdresOdbiorcy();

            string nazwaPelna = string.Empty;

            // Firma is preferred. The person's name is used only when Firma is null, empty or
            // whitespace.
            if (!string.IsNullOrWhiteSpace(o.Firma))
            {
                nazwaPelna = o.Firma;
            }
            else
            {
                nazwaPelna = o.NazwiskoImie;
            }

            // Names longer than 50 characters are split, and the remainder is not shortened
            // further. For example, a 72-character name puts characters 0 to 49 in Nazwa1 and the
            // last 22 in Nazwa2. At exactly 50 characters the name stays whole in Nazwa1.
            if (nazwaPelna.Length > 50)
            {
                a.Nazwa1 = nazwaPelna.Substring(0, 50);
                a.Nazwa2 = nazwaPelna.Substring(50);
            }
            else
            {
                a.Nazwa1 = nazwaPelna;
            }

            a.Ulica = o.GetPolaczoneAdresy();
            a.KodPocztowy = o.KodPocztowy;

            // Only the exact, case-sensitive text "Polska" is mapped to "PL". Any other non-blank
            // value is passed through unchanged, and a blank value falls back to DomyslnyKodKraju.
            if (o.Panstwo == "Polska")
            {
                a.KodKraju = "PL";
            }
            else
            {
                a.KodKraju = !string.IsNullOrWhiteSpace(o.Panstwo) ? o.Panstwo : ustawienia.DomyslnyKodKraju;
            }
            a.Miasto = o.Miasto;
            return a;
        }
    }
}
