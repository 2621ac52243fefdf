/*
 * Builds a FedEx shipment record from a WfMag document, combining per-document data with two
 * settings objects: the processing settings and the FedEx account. Konwertruj is the entry point.
 * It fills fixed defaults, takes the sender from the account, takes the recipient from the
 * document's delivery place, and adds one package and a set of services. Inside GetUslugi the
 * cash-on-delivery record is built before the insurance amount, because the insurance can be
 * raised to the cash-on-delivery amount. All methods are static and keep no state between calls.
 */
using System;
using System.Collections.Generic;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FEDEX;
using DorvaTor.Model.PRZEWOZNIK.FEDEX.ENUMS;
using DorvaTor.WFMAG.MODEL;
using DorvaTor.WFMAG.MODEL.AKCJE;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.COMON;

namespace DorvaTor.WFMAG.DO_FEDEX
{
    public class DokumentDoListFedExKonwerter
    {
        /// <summary>
        /// The constructor arguments are overwritten by the initializer, so the result always uses
        /// bank transfer, the account number from the settings and the document's cash-on-delivery
        /// amount.
        /// </summary>
        internal static RekordPobrania GetPobranie(DokumentWfMag rekordDokumentu, UstawieniaPrzetwarzaniaWfMagDoFedEx ustPrzetw)
        {
            return new RekordPobrania(decimal.Zero, FormaZwrotuPobrania.Przelewem, "")
            {
                FormaZwrotu = FormaZwrotuPobrania.Przelewem,
                NumerKonta = ustPrzetw.NumerRachunkuBankowego,
                Kwota = rekordDokumentu.KwotaPobrania
            };
        }

        /// <summary>
        /// The export and closing dates are set to DateTime.MinValue and the list numbers to empty
        /// strings. The sending date is the current local time. Platnik is assigned only for a
        /// third-party payer and otherwise keeps whatever default RekordListuFedEx gives it.
        /// </summary>
        internal static RekordListuFedEx Konwertruj(DokumentWfMag dokument, UstawieniaPrzetwarzaniaWfMagDoFedEx ustawieniaPrzetwarzania, KontoFedEx ustFedEx)
        {
            RekordListuFedEx r = new RekordListuFedEx();
            r.DataEksportu = DateTime.MinValue;
            r.DataImportu = dokument.DataImportu;
            r.DataNadania = DateTime.Now;
            r.DataZamkniecia = DateTime.MinValue;
            r.FormaPlatnosci = FormaPlatnosci.Gotowka;
            r.ID = 0;
            r.ZapiszDaneZrodla2(dokument, ustFedEx);
            r.Mpk = string.Empty;
            r.Nadawca = GetNadawca(ustFedEx.DaneNadawcy);
            r.Placi = ustFedEx.Placi;
            if (ustFedEx.Placi == RodzajPlatnika.TRZECI_PLATNIK)
            {
                r.Platnik = ustFedEx.TrzeciPlatnik;
            }
            r.NumerKuriera = ustFedEx.NumerKuriera;
            r.NumerListu = string.Empty;
            r.NumerZamkniecia = string.Empty;
            r.NumerZewnetrzny = string.Empty;
            r.Odbiorca = GetOdbiorca(dokument);
            r.Paczki = GetPaczki(dokument, ustawieniaPrzetwarzania);
            r.PodpisNadawcy = ustFedEx.DaneNadawcy.PodpisNadawcy;
            r.RodzajPrzesylki = RodzajPrzesylki.Paczka;
            // NumerListu is still empty here, so the status record is created with an empty list
            // number.
            r.Status = new RekordStatusu(DateTime.Now, r.NumerListu, "", "Zaimportowany", StatusAplikacji.Zaimportowany.ToString(), false);
            r.Uslugi = GetUslugi(dokument, ustawieniaPrzetwarzania);
            r.Uwagi = string.Empty;
            return r;
        }

        /// <summary>
        /// Pobranie must be assigned before KwotaUbezpieczenia, because its Kwota is passed to
        /// GetUbezpieczenie. Pallet counts, e-mail confirmations and copy or pallet returns are
        /// always switched off.
        /// </summary>
        private static Uslugi GetUslugi(DokumentWfMag dokument, UstawieniaPrzetwarzaniaWfMagDoFedEx ustawieniaPrzetwarzania)
        {
            Uslugi r = new Uslugi();
            r.DoreczenieDoRakWlasnych = ustawieniaPrzetwarzania.ZaznaczDoreczenieDoRakWlasnych;
            r.DoreczenieDoSieciHandlowej = ustawieniaPrzetwarzania.ZaznaczDoreczenieDoSieciHandlowych;
            r.DoreczenieNaAdresPrywatny = ustawieniaPrzetwarzania.ZaznaczDoreczenieDoOsobyFirycznej;
            r.IloscPaletEP = 0;
            r.IloscPaletEU = 0;
            r.Pobranie = GetPobranie(dokument, ustawieniaPrzetwarzania);
            r.KwotaUbezpieczenia = GetUbezpieczenie(dokument, ustawieniaPrzetwarzania, r.Pobranie.Kwota);
            r.OpisZawartosci = GetOpisZawartosci(dokument, ustawieniaPrzetwarzania);
            r.PotwierdzenieDorNaEmail = false;
            r.PotwierdzenieNadNaEmail = false;
            r.Zastrzezenie = new ZastrzezenieDoreczenia();
            r.ZwrotDokumentow = ustawieniaPrzetwarzania.ZaznaczZwrotDokumentow;
            r.ZwrotKopiiListu = false;
            r.ZwrotPalet = false;
            r.Telefon = ustawieniaPrzetwarzania.ZaznaczajTelefon;
            // A notification type is copied only when its alert flag is set. Otherwise the
            // property keeps its default from Uslugi.
            if (ustawieniaPrzetwarzania.ZaznaczajAlertSms)
            {
                if (!string.IsNullOrWhiteSpace(ustawieniaPrzetwarzania.WybranyRodzajPowiadomieniaSms.ToString()))
                {
                    r.PowiadomieniaSms = ustawieniaPrzetwarzania.WybranyRodzajPowiadomieniaSms;
                }
            }
            if (ustawieniaPrzetwarzania.ZaznaczajAlertEmail)
            {
                if (!string.IsNullOrWhiteSpace(ustawieniaPrzetwarzania.WybranyRodzajPowiadomieniaEmail.ToString()))
                {
                    r.PowiadomieniaEmail = ustawieniaPrzetwarzania.WybranyRodzajPowiadomieniaEmail;
                }
            }
            return r;
        }

        /// <summary>
        /// The base amount is either the document's gross value or the configured default. It is
        /// raised to the cash-on-delivery amount only when that amount is larger and raising is
        /// enabled. Example: gross 200, cash on delivery 350 and raising on gives 350. With raising
        /// off it gives 200. With a default of 500 it stays 500.
        /// </summary>
        private static decimal GetUbezpieczenie(DokumentWfMag dokument, UstawieniaPrzetwarzaniaWfMagDoFedEx ustawieniaPrzetwarzania, decimal kwotaPobrania)
        {
            decimal r = new decimal();
            if (ustawieniaPrzetwarzania.UbezpieczenieZKwotyDokumentu)
            {
                r = dokument.WartoscBrutto;
            }
            else
            {
                r = ustawieniaPrzetwarzania.DomyslnaKwotaUbezpieczenia;
            }
            if (kwotaPobrania > r && ustawieniaPrzetwarzania.ZwiekszajUbezpieczenieDoKwotyPobrania)
            {
                r = kwotaPobrania;
            }
            return r;
        }

        /// <summary>
        /// The document number and the fixed text are joined with a single space only when both are
        /// non-blank. For example, "FV 12" and "Odziez" give "FV 12 Odziez". If both are blank, the
        /// result is an empty string.
        /// </summary>
        private static string GetOpisZawartosci(DokumentWfMag dokument, UstawieniaPrzetwarzaniaWfMagDoFedEx ustawieniaPrzetwarzania)
        {
            string r = string.Empty;
            if (ustawieniaPrzetwarzania.DodajNumerDokumentuDoOpisu)
            {
                r = dokument.Numer;
            }
            if (!string.IsNullOrWhiteSpace(ustawieniaPrzetwarzania.StalyOpisZawartosci))
            {
                if (!string.IsNullOrWhiteSpace(r))
                {
                    r += " ";
                }
                r += ustawieniaPrzetwarzania.StalyOpisZawartosci;
            }
            return r;
        }

        /// <summary>
        /// Every document yields exactly one package. Length and width are 0, the height is fixed
        /// at 9, and the weight comes from the document items or from the configured default.
        /// </summary>
        private static List<RekordPaczkiFedEx> GetPaczki(DokumentWfMag dokument, UstawieniaPrzetwarzaniaWfMagDoFedEx ustawieniaPrzetwarzania)
        {
            RekordPaczkiFedEx r = new RekordPaczkiFedEx();
            r.CzyKsztalt = false;
            r.Dlugosc = 0;
            r.Szerokosc = 0;
            r.Wysokosc = 9;
            r.IdListu = 0;
            r.NumerPodpaczki = string.Empty;
            r.NumerZewnetrzny = string.Empty;
            r.Rodzaj = ustawieniaPrzetwarzania.RodzajPaczki;
            if (ustawieniaPrzetwarzania.WagaZPozycjiDokumentu)
            {
                r.Waga = dokument.WagaPozycji;
            }
            else
            {
                r.Waga = ustawieniaPrzetwarzania.DomyslnaWagaPaczki;
            }
            return new List<RekordPaczkiFedEx>() { r };
        }

        /// <summary>
        /// The recipient is always flagged as a company. The e-mail comes from the contractor, and
        /// the address and phone come from the delivery place. The whole street-and-number string
        /// goes into Ulica while NumerDomu is the literal ".". A null Kontrahent or MiejsceDostawy
        /// throws NullReferenceException.
        /// </summary>
        public static RekordOdbiorcyFedEx GetOdbiorca(DokumentWfMag dokument)
        {
            return new RekordOdbiorcyFedEx()
            {
                CzyFirma = true,
                Email = dokument.Kontrahent.Email,
                Imie = string.Empty,
                KodKraju = dokument.MiejsceDostawy.KodKraju,
                KodPocztowy = dokument.MiejsceDostawy.KodPocztowy,
                Miasto = dokument.MiejsceDostawy.Miejscowosc,
                Nazwa = dokument.MiejsceDostawy.NazwaFirmy,
                Ulica = dokument.MiejsceDostawy.UlicaNrDom,
                Nazwisko = dokument.MiejsceDostawy.NazwaOdbiorcy,
                Nip = string.Empty,
                Numer = string.Empty,
                NumerDomu = ".",
                NumerLokalu = string.Empty,
                NumerZewnetrzny = string.Empty,
                Telefon = dokument.MiejsceDostawy.Telefon
            };
        }

        /// <summary>
        /// The sender fields are passed by position, so this argument order must match the
        /// RekordNadawcyFedEx constructor.
        /// </summary>
        private static RekordNadawcyFedEx GetNadawca(DaneNadawcyFedEx daneNadawcy)
        {
            return new RekordNadawcyFedEx(daneNadawcy.Email, daneNadawcy.Imie, daneNadawcy.NazwaFirmy, daneNadawcy.Nazwisko, daneNadawcy.NumerKlienta, daneNadawcy.Telefon);
        }
    }
}
