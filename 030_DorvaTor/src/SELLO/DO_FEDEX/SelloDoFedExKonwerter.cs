/*
 * Converts one Sello package record into a FedEx waybill record, driven by integration settings
 * and a FedEx account. Go is the only public entry point. It fills fixed fields and the sender and
 * payer from the account, then builds the external number, recipient, package list and services
 * through private helpers. GetUslugi builds the cash-on-delivery record before insurance, because
 * insurance may be raised to that amount. The class keeps no state of its own, and each call
 * returns newly built objects.
 */
using DorvaTor.Model.COMON;
using DorvaTor.SELLO.MODEL;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Collections.Generic;

namespace DorvaTor.SELLO.DO_FEDEX
{
    public static class SelloDoFedExKonwerter
    {
        /// <summary>
        /// The shipping date is the local time at conversion. Payment form and shipment type are
        /// fixed to bank transfer and domestic whatever the recipient's country code turns out to
        /// be.
        /// </summary>
        public static RekordListuFedEx Go(RekordPaczkiSello paczka, UstawieniaSelloDoFedEx set, KontoFedEx konto)
        {
            var r = new RekordListuFedEx();

            r.ZapiszDaneZrodla(paczka.GetDaneZrodla(), paczka.GetDataImportu(), konto);

            r.DataNadania = DateTime.Now;
            r.FormaPlatnosci = FormaPlatnosci.Przelew;
            r.Mpk = string.Empty;
            r.Nadawca = new RekordNadawcyFedEx(konto.DaneNadawcy);
            r.Placi = konto.Placi;

            // Platnik is assigned only for a third-party payer; otherwise it keeps the value the
            // new record starts with.
            if (konto.Placi == RodzajPlatnika.Trzeci)
            {
                r.Platnik = konto.TrzeciPlatnik;
            }

            r.NumerKuriera = konto.NumerKuriera;
            r.NumerZewnetrzny = GetNumerZewnetrzny(paczka, set);
            r.Odbiorca = GetOdbiorca(paczka);
            r.Paczki = GetPaczki(paczka, set);
            r.PodpisNadawcy = konto.DaneNadawcy.PodpisNadawcy;
            r.RodzajPrzesylki = RodzajPrzesylki.Krajowa;
            r.Uslugi = GetUslugi(paczka, set, konto);
            // Remarks come only from the settings and carry no per-package data.
            r.Uwagi = set.StaleUwagi;

            return r;
        }

        /// <summary>
        /// Most service flags are copied straight from the settings, and pallet counts are always
        /// zero.
        /// </summary>
        static Uslugi GetUslugi(RekordPaczkiSello paczka, UstawieniaSelloDoFedEx set, KontoFedEx konto)
        {
            var r = new Uslugi();

            r.DoreczenieDoRakWlasnych = set.ZaznaczajDoreczenieDoRakWlasnych;
            r.DoreczenieDoSieciHandlowej = set.ZaznaczajDoreczenieDoSieciHandlowych;
            r.DoreczenieNaAdresPrywatny = set.ZaznaczajDoreczenieNaAdresPrywatny;
            r.IloscPaletEP = 0;
            r.IloscPaletEU = 0;
            // The cash-on-delivery record must exist before insurance is computed, since its
            // amount is passed in as the lower bound for the insured sum.
            r.Pobranie = GetPobranie(paczka, set, konto);

            r.KwotaUbezpieczenia = GetUbezpieczenie(paczka, set, r.Pobranie?.Kwota);

            r.OpisZawartosci = GetOpisZawartosci(paczka, set);
            r.PotwierdzenieDorNaEmail = set.ZaznaczajPotwierdzenieDorNaEmail;
            r.PotwierdzenieNadNaEmail = set.ZaznaczajPotwierdzenieNadNaEmail;
            r.ZwrotDokumentow = set.ZaznaczajZwrotDokumentow;
            r.ZwrotPalet = set.ZaznaczajZwrotPalet;
            r.Telefon = set.ZaznaczajTelefon;

            if (set.ZaznaczajAlertSms)
            {
                // A notification type is applied only when its alert flag is on and the type's
                // string form is not blank; otherwise PowiadomieniaSms keeps its initial value.
                // The e-mail block below follows the same rule.
                if (string.IsNullOrWhiteSpace(set.WybranyRodzajPowiadomieniaSms.ToString()) == false)
                {
                    r.PowiadomieniaSms = set.WybranyRodzajPowiadomieniaSms;
                }
            }

            if (set.ZaznaczajAlertEmail)
            {
                if (string.IsNullOrWhiteSpace(set.WybranyRodzajPowiadomieniaEmail.ToString()) == false)
                {
                    r.PowiadomieniaEmail = set.WybranyRodzajPowiadomieniaEmail;
                }
            }

            return r;
        }

        /// <summary>
        /// The first enabled source wins, in the order Sello amount, transaction value, default
        /// amount; with none enabled the base is 0. If raising to the cash-on-delivery amount is
        /// on, the larger value is used: base 100 with cash-on-delivery 150 gives 150, while
        /// cash-on-delivery 80 keeps 100.
        /// </summary>
        private static decimal GetUbezpieczenie(RekordPaczkiSello paczka, UstawieniaSelloDoFedEx set, decimal? kwotaPobrania)
        {
            decimal r = 0M;
            if (set.UstawiajUbezpieczenieZSello)
            {
                r = paczka.KwotaUbezpieczenia; 
            }
            else if (set.UstawiajUbezpieczenieZWartosci)
            {
                r = paczka.WartoscTransakcji;
            }
            else if (set.UstawiajUbezpieczenieDomyslne)
            {
                r = set.DomyslnaKwotaUbezpieczenia;
            }

            if (set.ZwiekszajUbezpieczenieDoKwotyPobrania && kwotaPobrania.HasValue && kwotaPobrania.Value > r)
            {
                r = kwotaPobrania.Value;
            }

            return r;
        }

        /// <summary>
        /// The bank account from the settings takes precedence unless it is null or whitespace, in
        /// which case the account's number is used. The refund form is always bank transfer.
        /// </summary>
        private static RekordPobrania GetPobranie(RekordPaczkiSello paczka, UstawieniaSelloDoFedEx set, KontoFedEx konto)
        {
            return new RekordPobrania()
            {
                Kwota = paczka.KwotaPobrania,
                NumerKonta = !string.IsNullOrWhiteSpace(set.NumerRachunkuBankowego) ? set.NumerRachunkuBankowego : konto.NumerKontaBankowego,
                FormaZwrotu = FormaZwrotuPobrania.Przelew
            };
        }

        /// <summary>
        /// Parts are added in a fixed order: default description, package symbol, receipt number,
        /// buyer nick, auction number, auction title. They are then joined with " ;".
        /// </summary>
        private static string GetOpisZawartosci(RekordPaczkiSello paczka, UstawieniaSelloDoFedEx set)
        {
            var s = new List<string>();

            if (string.IsNullOrWhiteSpace(set.DomyslnyOpisZawartosci) == false)
            {
                s.Add(set.DomyslnyOpisZawartosci);
            }

            if (set.WstawiajSymbolPaczkiDoOpisuZawartosci)
            {
                s.Add(paczka.SymbolPaczki);
            }

            if (set.WstawiajNumerParagonuDoOpisuZawartosci)
            {
                s.Add(paczka.NumerParagonu);
            }

            if (set.WstawiajNickDoOpisuZawartosci)
            {
                s.Add(paczka.NickKupujacego);
            }

            if (set.WstawiajNumerAukcjiDoOpisuZawartosci)
            {
                s.Add(paczka.NumerAukcji);
            }

            if (set.WstawiajTytulAukcjiDoOpisuZawartosci)
            {
                s.Add(paczka.TytulAukcji);
            }

            return Laczenie.ZlaczStringi(s, " ;");
        }

        private static List<RekordPaczkiFedEx> GetPaczki(RekordPaczkiSello paczka, UstawieniaSelloDoFedEx set)
        {
            // Weight-based splitting replaces the single-package path entirely and is gated by the
            // product-version feature flag.
            if (set.WyliczajPodpaczkiZWagi)
            {
                if (AdminPrefs.Instance.FunkcjeWWersjach.SelloFedexLiczbaPodpaczekZWagi == false)
                {
                    throw new KomunikatZOpisemException("Funkcja wyliczania liczby podpaczek z wagi jest niedostępna w Twojej wersji produktu",
                        new List<string>() { 
                            "1. Przejdź do ustawień: PACZKI SELO -> zębatka -> KURIERZY -> FEDEX -> PACZKI",
                            "2. Wyłącz funkcję wyliczania liczby podpaczek z wagi"});
                }

                // A non-positive per-package weight is rejected here, before it can be used as a
                // divisor below.
                if (set.WyliczajPodpaczkiZWagiWagaPojedynczej <= 0)
                {
                    throw new KomunikatZOpisemException("Waga w funkcji wyliczania liczby podpaczek z wagi musi być większa od zera",
                        new List<string>() {
                            "1. Przejdź do ustawień: PACZKI SELO -> zębatka -> KURIERZY -> FEDEX -> PACZKI",
                            "2. Wpisz wagę większą od zera"});
                }

                // Package count is the goods weight divided by the per-package weight, rounded up;
                // for example 7.5 / 2 = 3.75 gives 4 packages. A zero goods weight still yields
                // one package.
                var ilosc = Math.Max(1, Zaokraglanie.WGoreDoCalkowitej(paczka.WagaTowaru / set.WyliczajPodpaczkiZWagiWagaPojedynczej));
                var r = new List<RekordPaczkiFedEx>();

                // Every sub-package gets the full per-package weight rather than a share of the
                // goods weight. For example, 7.5 kg split at 2 kg yields four packages declared at
                // 2 kg each, or 8 kg in total.
                for (int i = 0; i < ilosc; i++)
                {
                    var dodatkowa = new RekordPaczkiFedEx();

                    dodatkowa.IdListu = 0;
                    dodatkowa.NumerPodpaczki = string.Empty;
                    dodatkowa.NumerZewnetrzny = string.Empty;
                    dodatkowa.CzyKsztalt = set.ZaznaczajKsztalt;
                    dodatkowa.Dlugosc = set.DomyslnaDlugosc;
                    dodatkowa.Szerokosc = set.DomyslnaSzerokosc;
                    dodatkowa.Wysokosc = set.DomyslnaWysokosc;
                    dodatkowa.Rodzaj = set.DomyslnyRodzajPaczki;
                    dodatkowa.Waga = set.WyliczajPodpaczkiZWagiWagaPojedynczej;
                    r.Add(dodatkowa);
                }

                return r;
            }

            // The single package takes its dimensions and kind from the settings defaults.
            var podstawowa = new RekordPaczkiFedEx();

            podstawowa.IdListu = 0;
            podstawowa.NumerPodpaczki = string.Empty;
            podstawowa.NumerZewnetrzny = string.Empty;
            podstawowa.CzyKsztalt = set.ZaznaczajKsztalt;
            podstawowa.Dlugosc = set.DomyslnaDlugosc;
            podstawowa.Szerokosc = set.DomyslnaSzerokosc;
            podstawowa.Wysokosc = set.DomyslnaWysokosc;
            podstawowa.Rodzaj = set.DomyslnyRodzajPaczki;

            // If neither weight option is enabled, Waga stays at the value the new record starts
            // with.
            if (set.WstawiajWageZSello)
            {
                podstawowa.Waga = paczka.WagaTowaru;
            }
            else if (set.WstawiajWageDomyslna)
            {
                podstawowa.Waga = set.DomyslnaWaga;
            }

            return new List<RekordPaczkiFedEx>() { podstawowa };
        }

        /// <summary>
        /// Builds the recipient from the package's address. The buyer nick serves as the
        /// recipient's external number.
        /// </summary>
        private static RekordOdbiorcyFedEx GetOdbiorca(RekordPaczkiSello paczka)
        {
            var r = new RekordOdbiorcyFedEx();
            var adresO = paczka.GetAdresOdbiorcy();

            r.NumerZewnetrzny = paczka.NickKupujacego;
            r.Numer = string.Empty;

            // When a company name is present, it becomes Nazwa and the person's name goes to
            // Nazwisko with CzyFirma set. Otherwise the person's name fills both Nazwa and
            // Nazwisko.
            if (string.IsNullOrWhiteSpace(adresO.Firma) == false)
            {
                r.Nazwa = adresO.Firma;
                r.Nazwisko = adresO.NazwiskoImie;
                r.CzyFirma = true;
            }
            else
            {
                r.Nazwa = adresO.NazwiskoImie;
                r.Nazwisko = adresO.NazwiskoImie;
            }

            r.Imie = string.Empty;
            r.Nip = string.Empty;

            // "Polska" or "PL" in any letter case, or a blank country, all map to "PL". Any other
            // value is passed through unchanged, so "DE" stays "DE".
            if (adresO.Panstwo?.ToUpper() == "POLSKA")
            {
                r.KodKraju = "PL";
            }
            else if (adresO.Panstwo?.ToUpper() == "PL")
            {
                r.KodKraju = "PL";
            }
            else if (string.IsNullOrWhiteSpace(adresO.Panstwo))
            {
                r.KodKraju = "PL";
            }
            else
            {
                r.KodKraju = adresO.Panstwo;
            }

            r.KodPocztowy = adresO.KodPocztowy;
            r.Miasto = adresO.Miasto;

            // Adres2, when not blank, is appended to the street after a space. NumerDomu is always
            // a single dot and NumerLokalu is empty, so the whole address line travels in Ulica.
            r.Ulica = adresO.Adres1;
            if (string.IsNullOrWhiteSpace(adresO.Adres2) == false)
            {
                r.Ulica += " " + adresO.Adres2;
            }
            r.NumerDomu = ".";
            r.NumerLokalu = string.Empty;
            r.Telefon = adresO.Telefon;
            r.Email = adresO.Email;

            return r;
        }

        /// <summary>
        /// The order here is nick, package symbol, receipt number, auction number, which differs
        /// from the content description. The parts are joined with the same " ;" separator.
        /// </summary>
        private static string GetNumerZewnetrzny(RekordPaczkiSello paczka, UstawieniaSelloDoFedEx set)
        {
            var s = new List<string>();

            if (set.WstawiajNickDoNumeruZewnetrznego)
            {
                s.Add(paczka.NickKupujacego);
            }

            if (set.WstawiajSymbolPaczkiDoNumeruZewnetrznego)
            {
                s.Add(paczka.SymbolPaczki);
            }

            if (set.WstawiajNumerParagonuDoNumeruZewnetrznego)
            {
                s.Add(paczka.NumerParagonu);
            }

            if (set.WstawiajNumerAukcjiDoNumeruZewnetrznego)
            {
                s.Add(paczka.NumerAukcji);
            }

            return Laczenie.ZlaczStringi(s, " ;");
        }
    }
}
