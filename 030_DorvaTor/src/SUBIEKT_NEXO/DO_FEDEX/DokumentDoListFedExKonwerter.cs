/*
 * Turns one Subiekt nexo document into a single FedEx list record in one static call, keeping
 * nothing between calls. Konwertruj fills the fixed fields and takes the sender and payer from the
 * account. It leaves the recipient, the parcels and the services to private helpers. GetUslugi
 * builds the cash-on-delivery record before it works out insurance, because the insured amount can
 * depend on it.
 */
using System;
using System.Collections.Generic;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_FEDEX
{
    /// <summary>
    /// Builds a FedEx list from a Subiekt nexo document with the conversion settings
    /// (UstawieniaDokumentSnDoFedEx) and the FedEx account: the recipient from the shipping address,
    /// the parcels, cash on delivery, insurance, description and services.
    /// </summary>
    public class DokumentDoListFedExKonwerter
    {
        public static RekordListuFedEx Konwertruj(DokumentSubiektNexo dokument, UstawieniaDokumentSnDoFedEx ustawienia, KontoFedEx konto)
        {
            RekordListuFedEx r = new RekordListuFedEx();
            // DateTime.MinValue is used as the empty value for the export and closing dates, while
            // the posting date is the moment of conversion.
            r.DataEksportu = DateTime.MinValue;
            r.DataImportu = dokument.DataImportu;
            r.DataNadania = DateTime.Now;
            r.DataZamkniecia = DateTime.MinValue;
            r.FormaPlatnosci = FormaPlatnosci.Gotowka;
            r.ID = 0;
            r.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            r.Mpk = string.Empty;
            // The sender always comes from the account's sender data, never from the document.
            r.Nadawca = new RekordNadawcyFedEx(konto.DaneNadawcy.Email, konto.DaneNadawcy.Imie, konto.DaneNadawcy.NazwaFirmy, konto.DaneNadawcy.Nazwisko, konto.DaneNadawcy.NumerKlienta, konto.DaneNadawcy.Telefon);
            r.Placi = konto.Placi;
            // Platnik is filled only when a third party pays. For the other payer kinds it keeps
            // whatever RekordListuFedEx holds by default.
            if (konto.Placi == RodzajPlatnika.Trzeci)
            {
                r.Platnik = konto.TrzeciPlatnik;
            }
            r.NumerKuriera = konto.NumerKuriera;
            r.NumerListu = string.Empty;
            r.NumerZamkniecia = string.Empty;
            r.NumerZewnetrzny = string.Empty;
            r.Odbiorca = GetOdbiorca(dokument);
            r.Paczki = GetPaczki(dokument, ustawienia);
            r.PodpisNadawcy = konto.DaneNadawcy.PodpisNadawcy;
            // Every record from this converter is marked domestic, whatever the address's country
            // code.
            r.RodzajPrzesylki = RodzajPrzesylki.Krajowa;
            // This reads NumerListu after it was set to an empty string above, so the initial
            // status carries an empty list number.
            r.Status = new RekordStatusu(DateTime.Now, r.NumerListu, "", "Zaimportowany", StatusAplikacji.PP_IMP.ToString(), false);
            r.Uslugi = GetUslugi(dokument, ustawienia);
            r.Uwagi = string.Empty;
            return r;
        }

        private static Uslugi GetUslugi(DokumentSubiektNexo dokument, UstawieniaDokumentSnDoFedEx ustawienia)
        {
            Uslugi r = new Uslugi();
            r.DoreczenieDoRakWlasnych = ustawienia.ZaznaczDoreczenieDoRakWlasnych;
            r.DoreczenieDoSieciHandlowej = ustawienia.ZaznaczDoreczenieDoSieciHandlowych;
            r.DoreczenieNaAdresPrywatny = ustawienia.ZaznaczDoreczenieDoOsobyFirycznej;
            // The initializer overwrites the constructor's arguments. The return form stays bank
            // transfer, the account comes from the settings and the amount is the document's
            // cash-on-delivery amount.
            r.Pobranie = new RekordPobrania(decimal.Zero, FormaZwrotuPobrania.Przelew, "")
            {
                FormaZwrotu = FormaZwrotuPobrania.Przelew,
                NumerKonta = ustawienia.NumerRachunkuBankowego,
                Kwota = dokument.KwotaPobrania
            };
            // The cash-on-delivery record must already exist here, because the insurance can be
            // raised to its amount.
            r.KwotaUbezpieczenia = GetUbezpieczenie(dokument, ustawienia, r.Pobranie.Kwota);
            r.OpisZawartosci = GetOpisZawartosci(dokument, ustawienia);
            r.Zastrzezenie = new ZastrzezenieDoreczenia();
            r.ZwrotDokumentow = ustawienia.ZaznaczZwrotDokumentow;
            r.Telefon = ustawienia.ZaznaczajTelefon;
            // When an alert is switched off, its property is not assigned at all and keeps the
            // Uslugi default.
            if (ustawienia.ZaznaczajAlertSms)
            {
                r.PowiadomieniaSms = ustawienia.WybranyRodzajPowiadomieniaSms;
            }
            if (ustawienia.ZaznaczajAlertEmail)
            {
                r.PowiadomieniaEmail = ustawienia.WybranyRodzajPowiadomieniaEmail;
            }
            return r;
        }

        /// <summary>
        /// The document's gross value or the default amount, raised to the cash-on-delivery amount
        /// when so set.
        /// </summary>
        private static decimal GetUbezpieczenie(DokumentSubiektNexo dokument, UstawieniaDokumentSnDoFedEx ustawienia, decimal kwotaPobrania)
        {
            decimal r = ustawienia.UbezpieczenieZKwotyDokumentu ? dokument.WartoscBruttoPoRabacie : ustawienia.DomyslnaKwotaUbezpieczenia;
            // Take a default of 500 and a cash-on-delivery amount of 800. With raising on the
            // result is 800, and with raising off it stays 500. A cash-on-delivery amount of 300
            // never lowers the value.
            if (kwotaPobrania > r && ustawienia.ZwiekszajUbezpieczenieDoKwotyPobrania)
            {
                r = kwotaPobrania;
            }
            return r;
        }

        private static string GetOpisZawartosci(DokumentSubiektNexo dokument, UstawieniaDokumentSnDoFedEx ustawienia)
        {
            string r = ustawienia.DodajNumerDokumentuDoOpisu ? dokument.NumerWewnetrznyPelny : string.Empty;
            // Document number FS 12 with fixed text Odzież gives "FS 12 Odzież". Without the
            // number only "Odzież" is left. With blank fixed text the result is the number alone,
            // or an empty string.
            if (!string.IsNullOrWhiteSpace(ustawienia.StalyOpisZawartosci))
            {
                if (!string.IsNullOrWhiteSpace(r))
                {
                    r += " ";
                }
                r += ustawienia.StalyOpisZawartosci;
            }
            return r;
        }

        /// <summary>
        /// As many parcels as the parcel-count settings give, each of the set kind and with the
        /// document's weight or the default weight.
        /// </summary>
        private static List<RekordPaczkiFedEx> GetPaczki(DokumentSubiektNexo dokument, UstawieniaDokumentSnDoFedEx ustawienia)
        {
            // Math.Max keeps at least one parcel even when the service yields zero or less. Each
            // parcel gets the full weight, not a share: with three parcels and a document weight
            // of 12, all three carry 12.
            var liczbaPaczek = Math.Max(1, LiczbaPaczekNexoService.Get(dokument, ustawienia.LiczbaPaczek));
            var paczki = new List<RekordPaczkiFedEx>();
            for (int i = 0; i < liczbaPaczek; i++)
            {
                paczki.Add(new RekordPaczkiFedEx
                {
                    CzyKsztalt = false,
                    IdListu = 0,
                    NumerPodpaczki = string.Empty,
                    NumerZewnetrzny = string.Empty,
                    Rodzaj = ustawienia.RodzajPaczki,
                    Waga = ustawienia.WagaZPozycjiDokumentu ? dokument.MasaCalkowita : ustawienia.DomyslnaWagaPaczki
                });
            }
            return paczki;
        }

        private static RekordOdbiorcyFedEx GetOdbiorca(DokumentSubiektNexo dokument)
        {
            // The address may be null, and this method does not throw then. The address fields
            // become null, the house number becomes a dot and the flat number an empty string. A
            // blank house number is also replaced by a dot, and the recipient is always marked as
            // a company.
            var adres = dokument.AdresDoWysylki;
            return new RekordOdbiorcyFedEx()
            {
                CzyFirma = true,
                Email = adres?.Email,
                Imie = string.Empty,
                KodKraju = adres?.KodKraju,
                KodPocztowy = adres?.KodPocztowy,
                Miasto = adres?.Miejscowosc,
                Nazwa = adres?.Nazwa,
                Ulica = adres?.Ulica,
                Nazwisko = string.Empty,
                Nip = string.Empty,
                Numer = string.Empty,
                NumerDomu = string.IsNullOrWhiteSpace(adres?.NumerDomu) ? "." : adres.NumerDomu,
                NumerLokalu = adres?.NumerLokalu ?? string.Empty,
                NumerZewnetrzny = string.Empty,
                Telefon = adres?.Telefon
            };
        }
    }
}
