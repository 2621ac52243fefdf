/*
 * Maps a DokumentWfMag, the processing settings and a KontoFedEx account into a RekordListuFedEx
 * for a domestic shipment. Konwertruj is the entry point. It fills fixed header values, takes the
 * sender and payer from the account and the recipient from the document's MiejsceDostawy, then
 * calls private helpers for the parcel list and the services. GetUslugi builds the
 * cash-on-delivery record before the insurance, because GetUbezpieczenie compares the insurance
 * against that amount. No state is shared between calls, and every value comes from the three
 * arguments or the current time.
 */
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using DorvaTor.WFMAG.MODEL.ATRYBUTY;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using System;
using System.Collections.Generic;

namespace DorvaTor.WFMAG.DO_FEDEX
{
    public static class DokumentWfMagDoListFedExKonwerter
    {
        /// <summary>
        /// Return form is always bank transfer. A non-blank account number in the settings
        /// overrides the account's own bank number. For example, a blank setting falls back to
        /// konto.NumerKontaBankowego.
        /// </summary>
        private static RekordPobrania GetPobranie(DokumentWfMag rekordDokumentu, UstawieniaPrzetwarzaniaWfMagDoFedEx ustPrzetw, KontoFedEx konto)
        {
            return new RekordPobrania(0, FormaZwrotuPobrania.Przelew, string.Empty)
            {
                FormaZwrotu = FormaZwrotuPobrania.Przelew,
                NumerKonta = (!string.IsNullOrWhiteSpace(ustPrzetw.NumerRachunkuBankowego)) ? ustPrzetw.NumerRachunkuBankowego : konto.NumerKontaBankowego,
                Kwota = rekordDokumentu.KwotaPobrania

            };
        }

        /// <summary>
        /// Builds the complete list record and leaves the list number and the closing and external
        /// numbers empty.
        /// </summary>
        internal static RekordListuFedEx Konwertruj(DokumentWfMag dokument, UstawieniaPrzetwarzaniaWfMagDoFedEx ustawieniaPrzetwarzania, KontoFedEx konto)
        {
            var rekord = new RekordListuFedEx();
            // Export and closing dates start at DateTime.MinValue, while the send date and the
            // status time are taken from the clock at conversion.
            rekord.DataEksportu = DateTime.MinValue;
            rekord.DataImportu = dokument.DataImportu;
            rekord.DataNadania = DateTime.Now;
            rekord.DataZamkniecia = DateTime.MinValue;
            rekord.FormaPlatnosci = FormaPlatnosci.Przelew;
            rekord.ID = 0;
            rekord.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            rekord.Mpk = string.Empty;
            rekord.Nadawca = GetNadawca(konto.DaneNadawcy);
            rekord.Placi = konto.Placi;

            // Platnik is assigned only when the account names a third-party payer. For any other
            // payer it keeps whatever value the new record gives it.
            if (konto.Placi == RodzajPlatnika.Trzeci)
            {
                rekord.Platnik = konto.TrzeciPlatnik;
            }

            rekord.NumerKuriera = konto.NumerKuriera;
            rekord.NumerListu = string.Empty;
            rekord.NumerZamkniecia = string.Empty;
            rekord.NumerZewnetrzny = string.Empty;
            rekord.Odbiorca = GetOdbiorca(dokument);
            rekord.Paczki = GetPaczki(dokument, ustawieniaPrzetwarzania);
            rekord.PodpisNadawcy = konto.DaneNadawcy.PodpisNadawcy;
            rekord.RodzajPrzesylki = RodzajPrzesylki.Krajowa;
            // The status receives rekord.NumerListu, which was set to an empty string above, so
            // the initial status never carries a list number.
            rekord.Status = new RekordStatusu(DateTime.Now, rekord.NumerListu, "", "Zaimportowany", StatusAplikacji.PP_IMP.ToString(), false);
            rekord.Uslugi = GetUslugi(dokument, ustawieniaPrzetwarzania, konto);
            rekord.Uwagi = string.Empty;
            return rekord;
        }

        /// <summary>
        /// Delivery options come straight from settings flags. Pallet counts and confirmation and
        /// return options are fixed to zero or false.
        /// </summary>
        private static Uslugi GetUslugi(DokumentWfMag dokument, UstawieniaPrzetwarzaniaWfMagDoFedEx ustawieniaPrzetwarzania, KontoFedEx konto)
        {
            var uslugi = new Uslugi();

            uslugi.DoreczenieDoRakWlasnych = ustawieniaPrzetwarzania.ZaznaczDoreczenieDoRakWlasnych;
            uslugi.DoreczenieDoSieciHandlowej = ustawieniaPrzetwarzania.ZaznaczDoreczenieDoSieciHandlowych;
            uslugi.DoreczenieNaAdresPrywatny = ustawieniaPrzetwarzania.ZaznaczDoreczenieDoOsobyFirycznej;
            uslugi.IloscPaletEP = 0;
            uslugi.IloscPaletEU = 0;
            uslugi.Pobranie = GetPobranie(dokument, ustawieniaPrzetwarzania, konto);
            // Must run after Pobranie is assigned, because the COD amount feeds the insurance
            // calculation.
            uslugi.KwotaUbezpieczenia = GetUbezpieczenie(dokument, ustawieniaPrzetwarzania, uslugi.Pobranie.Kwota);
            uslugi.OpisZawartosci = GetOpisZawartosci(dokument, ustawieniaPrzetwarzania);
            uslugi.PotwierdzenieDorNaEmail = false;
            uslugi.PotwierdzenieNadNaEmail = false;
            uslugi.Zastrzezenie = new ZastrzezenieDoreczenia();
            uslugi.ZwrotDokumentow = ustawieniaPrzetwarzania.ZaznaczZwrotDokumentow;
            uslugi.ZwrotKopiiListu = false;
            uslugi.ZwrotPalet = false;
            uslugi.Telefon = ustawieniaPrzetwarzania.ZaznaczajTelefon;
            // An SMS notification type is copied only when the SMS alert flag is on and the
            // selected type's text is not blank. Otherwise PowiadomieniaSms keeps the Uslugi
            // default.
            if (ustawieniaPrzetwarzania.ZaznaczajAlertSms)
            {
                if (!string.IsNullOrWhiteSpace(ustawieniaPrzetwarzania.WybranyRodzajPowiadomieniaSms.ToString()))
                {
                    uslugi.PowiadomieniaSms = ustawieniaPrzetwarzania.WybranyRodzajPowiadomieniaSms;
                }
            }

            // Email notifications follow the same two-step check as SMS.
            if (ustawieniaPrzetwarzania.ZaznaczajAlertEmail)
            {
                if (!string.IsNullOrWhiteSpace(ustawieniaPrzetwarzania.WybranyRodzajPowiadomieniaEmail.ToString()))
                {
                    uslugi.PowiadomieniaEmail = ustawieniaPrzetwarzania.WybranyRodzajPowiadomieniaEmail;
                }
            }

            return uslugi;
        }

        /// <summary>
        /// Example: with UbezpieczenieZKwotyDokumentu off, a default of 500 and COD of 800, the
        /// result is 800 if ZwiekszajUbezpieczenieDoKwotyPobrania is on and 500 if it is off. With
        /// the document option on, WartoscBrutto replaces the 500.
        /// </summary>
        private static decimal GetUbezpieczenie(DokumentWfMag dokument, UstawieniaPrzetwarzaniaWfMagDoFedEx ustawieniaPrzetwarzania, decimal kwotaPobrania)
        {
            decimal ubezpieczenie = ustawieniaPrzetwarzania.UbezpieczenieZKwotyDokumentu ? dokument.WartoscBrutto : ustawieniaPrzetwarzania.DomyslnaKwotaUbezpieczenia;

            if (kwotaPobrania > ubezpieczenie && ustawieniaPrzetwarzania.ZwiekszajUbezpieczenieDoKwotyPobrania)
            {
                ubezpieczenie = kwotaPobrania;
            }

            return ubezpieczenie;
        }

        /// <summary>
        /// Joins the document number and the fixed description with one space. Example: "FV/1" and
        /// "Odzież" give "FV/1 Odzież", and a constant alone gives "Odzież" without a leading
        /// space. If both are off, the result is empty.
        /// </summary>
        private static string GetOpisZawartosci(DokumentWfMag dokument, UstawieniaPrzetwarzaniaWfMagDoFedEx ustawieniaPrzetwarzania)
        {
            string opis = string.Empty;
            if (ustawieniaPrzetwarzania.DodajNumerDokumentuDoOpisu)
            {
                opis = dokument.Numer;
            }

            if (!string.IsNullOrWhiteSpace(ustawieniaPrzetwarzania.StalyOpisZawartosci))
            {
                if (!string.IsNullOrWhiteSpace(opis))
                {
                    opis += " ";
                }
                opis += ustawieniaPrzetwarzania.StalyOpisZawartosci;
            }

            return opis;
        }

        /// <summary>
        /// Length and width are always 0 and height is always 9. Weight is either the document's
        /// item weight or the configured default, depending on WagaZPozycjiDokumentu.
        /// </summary>
        private static List<RekordPaczkiFedEx> GetPaczki(DokumentWfMag dokument, UstawieniaPrzetwarzaniaWfMagDoFedEx ustawieniaPrzetwarzania)
        {
            var paczka = new RekordPaczkiFedEx();
            paczka.CzyKsztalt = false;
            paczka.Dlugosc = 0;
            paczka.Szerokosc = 0;
            paczka.Wysokosc = 9;
            paczka.IdListu = 0;
            paczka.NumerPodpaczki = string.Empty;
            paczka.NumerZewnetrzny = string.Empty;
            paczka.Rodzaj = ustawieniaPrzetwarzania.RodzajPaczki;
            paczka.Waga = ustawieniaPrzetwarzania.WagaZPozycjiDokumentu ? dokument.WagaPozycji : ustawieniaPrzetwarzania.DomyslnaWagaPaczki;

            return new List<RekordPaczkiFedEx>() { paczka };
        }

        /// <summary>
        /// The recipient is always marked as a company. UlicaNrDom fills Ulica, while the house
        /// number field is fixed to "." and the flat number stays empty.
        /// </summary>
        private static RekordOdbiorcyFedEx GetOdbiorca(DokumentWfMag dokument)
        {
            var odbiorca = new RekordOdbiorcyFedEx();
            odbiorca.CzyFirma = true;
            odbiorca.Email = dokument.MiejsceDostawy.Email;
            odbiorca.Imie = string.Empty;
            odbiorca.KodKraju = dokument.MiejsceDostawy.KodKraju;
            odbiorca.KodPocztowy = dokument.MiejsceDostawy.KodPocztowy;
            odbiorca.Miasto = dokument.MiejsceDostawy.Miejscowosc;
            odbiorca.Nazwa = dokument.MiejsceDostawy.NazwaFirmy;
            odbiorca.Ulica = dokument.MiejsceDostawy.UlicaNrDom;
            odbiorca.Nazwisko = dokument.MiejsceDostawy.NazwaOdbiorcy;
            odbiorca.Nip = string.Empty;
            odbiorca.Numer = string.Empty;
            odbiorca.NumerDomu = ".";
            odbiorca.NumerLokalu = string.Empty;
            odbiorca.NumerZewnetrzny = string.Empty;
            odbiorca.Telefon = dokument.MiejsceDostawy.Telefon;

            return odbiorca;
        }

        /// <summary>
        /// Arguments are passed by position, so any change to the order of the RekordNadawcyFedEx
        /// constructor parameters must be mirrored here.
        /// </summary>
        private static RekordNadawcyFedEx GetNadawca(DaneNadawcyFedEx daneNadawcy)
        {
            return new RekordNadawcyFedEx(daneNadawcy.Email, daneNadawcy.Imie, daneNadawcy.NazwaFirmy, daneNadawcy.Nazwisko, daneNadawcy.NumerKlienta, daneNadawcy.Telefon);
        }
    }
}
