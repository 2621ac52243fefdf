/*
 * Turns a WfMag document into a TBA shipment list record. Konwertruj is the entry point: it sets
 * fixed fields itself and hands the sender, recipient, packages, payer and services to the private
 * builders. GetUslugi in turn calls GetPobranie and feeds its amount into GetUbezpieczenie. Values
 * come from the document, the WfMag-to-TBA processing settings, and the TBA settings that hold the
 * sender data and courier number. No state is kept between calls.
 */
using DorvaTor.Model.PRZEWOZNIK.TBA;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using DorvaTor.WFMAG.MODEL.KONTRAHENT;
using System;
using System.Collections.Generic;

namespace DorvaTor.WFMAG.DO_TBA
{
    public class DokumentDoListTba
    {
        /// <summary>
        /// Overwrites the constructor arguments at once, so the result always has return form
        /// Przelew, the bank account from the settings and the document's KwotaPobrania as amount,
        /// which may be zero.
        /// </summary>
        internal static PobranieTba GetPobranie(DokumentWfMag rekordDokumentu, UstawieniaWfMagDoTba ustPrzetw)
        {
            PobranieTba pobranieFedEx = new PobranieTba(decimal.Zero, Model.PRZEWOZNIK.TBA.ENUMS.FormaZwrotuPobraniaTba.Przelew, "");
            pobranieFedEx.FormaZwrotu = Model.PRZEWOZNIK.TBA.ENUMS.FormaZwrotuPobraniaTba.Przelew;
            pobranieFedEx.NumerKonta = ustPrzetw.NumerRachunkuBankowego;
            pobranieFedEx.Kwota = rekordDokumentu.KwotaPobrania;
            return pobranieFedEx;
        }

        /// <summary>
        /// Fills every ListTba field in one pass. ID and the list and external numbers start as 0
        /// or empty, and the export and closing dates start at DateTime.MinValue. Payment form
        /// Gotowka and payer Nadawca are fixed whatever the document says.
        /// </summary>
        internal static ListTba Konwertruj(DokumentWfMag dokument, UstawieniaWfMagDoTba ustawieniaPrzetwarzania, Model.PRZEWOZNIK.TBA.UstawieniaTba ustFedEx)
        {
            ListTba result = new ListTba();
            result.DataEksportu = DateTime.MinValue;
            result.DataImportu = dokument.DataImportu;
            result.DataNadania = DateTime.Now;//Nadajemy odrazu
            result.DataZamkniecia = DateTime.MinValue;
            result.FormaPlatnosci = Model.PRZEWOZNIK.TBA.ENUMS.FormaPlatnosciTba.Gotowka;
            result.ID = 0;//Nie nadajemy
            result.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), null);//Przepisanie danych źródła
            result.Mpk = string.Empty;
            result.Nadawca = GetNadawca(ustFedEx.DaneNadawcy);
            result.NumerKuriera = ustFedEx.NumerKuriera;
            result.NumerListu = string.Empty;//Nadajemy
            result.NumerZamkniecia = string.Empty;
            result.NumerZewnetrzny = string.Empty;//Nadajemy
            result.Odbiorca = GetOdbiorca(dokument.Kontrahent);
            result.Paczki = GetPaczki(dokument, ustawieniaPrzetwarzania);
            result.Placi = Model.PRZEWOZNIK.TBA.ENUMS.RodzajPlatnikaTba.Nadawca;
            result.Platnik = GetPlatnik();
            result.PodpisNadawcy = ustFedEx.DaneNadawcy.PodpisNadawcy;
            result.RodzajPrzesylki = Model.PRZEWOZNIK.TBA.ENUMS.RodzajPrzesylkiTba.Krajowa;
            // Reads NumerListu after it was set to empty above, so the status record carries an
            // empty list number.
            result.Status = new ModelSTD.COMON.RekordStatusu(DateTime.Now, result.NumerListu, "", "Zaimportowany", ModelSTD.COMON.ENUMS.StatusAplikacji.PP_IMP.ToString(), false);
            result.Uslugi = GetUslugi(dokument, ustawieniaPrzetwarzania);
            result.Uwagi = string.Empty;

            return result;
        }

        private static UslugiTba GetUslugi(DokumentWfMag dokument, UstawieniaWfMagDoTba ustawieniaPrzetwarzania)
        {
            UslugiTba uslugi = new UslugiTba();
            uslugi.DoreczenieDoSieciHandlowej = ustawieniaPrzetwarzania.ZaznaczDoreczenieDoSieciHandlowych;
            uslugi.DoreczenieNaAdresPrywatny = ustawieniaPrzetwarzania.ZaznaczDoreczenieDoOsobyFirycznej;
            uslugi.Pobranie = GetPobranie(dokument, ustawieniaPrzetwarzania);
            // Must run after Pobranie is set, because the insurance rule reads its amount.
            uslugi.KwotaUbezpieczenia = GetUbezpieczenie(dokument, ustawieniaPrzetwarzania, uslugi.Pobranie.Kwota);
            uslugi.OpisZawartosci = GetOpisZawartosci(dokument, ustawieniaPrzetwarzania);
            uslugi.PotwierdzenieDorNaEmail = false;//Nie ustawialne
            uslugi.Zastrzezenie = new ZastrzezenieDoreczeniaTba();
            uslugi.ZwrotDokumentow = ustawieniaPrzetwarzania.ZaznaczZwrotDokumentow;
            return uslugi;
        }

        /// <summary>
        /// Starts from the document's gross value or the configured default, and may raise it to
        /// the pobranie amount but never lowers it. Example: gross 100 and pobranie 150 give 150
        /// when ZwiekszajUbezpieczenieDoKwotyPobrania is set, and 100 when it is not. With pobranie
        /// 80 the result stays 100.
        /// </summary>
        private static decimal GetUbezpieczenie(DokumentWfMag dokument, UstawieniaWfMagDoTba ustawieniaPrzetwarzania, decimal kwotaPobrania)
        {
            decimal ubezpieczenie = 0;
            if (ustawieniaPrzetwarzania.UbezpieczenieZKwotyDokumentu) { ubezpieczenie = dokument.WartoscBrutto; }
            else { ubezpieczenie = ustawieniaPrzetwarzania.DomyslnaKwotaUbezpieczenia; }

            if(kwotaPobrania > ubezpieczenie && ustawieniaPrzetwarzania.ZwiekszajUbezpieczenieDoKwotyPobrania) { ubezpieczenie = kwotaPobrania; }
            return ubezpieczenie;
        }

        /// <summary>
        /// Joins the document number and the fixed text with one space. Example: number "A/1" and
        /// fixed text "Odziez" give "A/1 Odziez". With the number option off the result is just
        /// "Odziez". A blank fixed text is skipped, leaving only the number or an empty string.
        /// </summary>
        private static string GetOpisZawartosci(DokumentWfMag dokument, UstawieniaWfMagDoTba ustawieniaPrzetwarzania)
        {
            string opis = string.Empty;
            if (ustawieniaPrzetwarzania.DodajNumerDokumentuDoOpisu) { opis = dokument.Numer; }
            
            if(!string.IsNullOrWhiteSpace(ustawieniaPrzetwarzania.StalyOpisZawartosci))
            {
                if(!string.IsNullOrWhiteSpace(opis)) { opis += " "; }
                opis += ustawieniaPrzetwarzania.StalyOpisZawartosci;
            }
            return opis;
        }

        /// <summary>
        /// Both values are empty, to match Placi being set to the sender in Konwertruj.
        /// </summary>
        private static PlatnikTba GetPlatnik()
        {
            return new PlatnikTba(string.Empty, string.Empty);
        }

        /// <summary>
        /// Always returns exactly one package, with fixed dimensions and the kind taken from the
        /// settings. WagaZPozycjiDokumentu picks the weight: the document's WagaPozycji or
        /// DomyslnaWagaPaczki.
        /// </summary>
        private static List<PaczkaTba> GetPaczki(DokumentWfMag dokument, UstawieniaWfMagDoTba ustawieniaPrzetwarzania)
        {
            PaczkaTba paczkaObj = new PaczkaTba();
            paczkaObj.CzyKsztalt = false;
            paczkaObj.Dlugosc = 0;
            paczkaObj.Szerokosc = 0;
            paczkaObj.Wysokosc = 9;
            paczkaObj.IdListu = 0;
            paczkaObj.NumerPodpaczki = string.Empty;
            paczkaObj.NumerZewnetrzny = string.Empty;
            paczkaObj.Rodzaj = ustawieniaPrzetwarzania.RodzajPaczki;


            if (ustawieniaPrzetwarzania.WagaZPozycjiDokumentu) { paczkaObj.Waga = dokument.WagaPozycji; }
            else { paczkaObj.Waga = ustawieniaPrzetwarzania.DomyslnaWagaPaczki; }

            return new List<Model.PRZEWOZNIK.TBA.PaczkaTba>() { paczkaObj };
        }

        /// <summary>
        /// Always marks the recipient as a company and takes the address from MiejsceDostawy. Ulica
        /// gets the whole street text while NumerDomu gets a fixed ".". Imie is left empty and
        /// NazwaOdbiorcy goes into Nazwisko. A null contractor or MiejsceDostawy throws
        /// NullReferenceException.
        /// </summary>
        public static OdbiorcaTba GetOdbiorca(KontrahentWfMag kontrahent)
        {
            OdbiorcaTba odbiorca = new OdbiorcaTba();
            odbiorca.CzyFirma = true;
            odbiorca.Email = kontrahent.Email;
            odbiorca.Imie = string.Empty;
            odbiorca.KodKraju = kontrahent.MiejsceDostawy.KodKraju;
            odbiorca.KodPocztowy = kontrahent.MiejsceDostawy.KodPocztowy;
            odbiorca.Miasto = kontrahent.MiejsceDostawy.Miejscowosc;
            odbiorca.Nazwa = kontrahent.MiejsceDostawy.NazwaFirmy;
            odbiorca.Ulica = kontrahent.MiejsceDostawy.UlicaNrDom;
            odbiorca.Nazwisko = kontrahent.MiejsceDostawy.NazwaOdbiorcy;
            odbiorca.Nip = kontrahent.NIP;
            odbiorca.Numer = string.Empty;
            odbiorca.NumerDomu = ".";
            odbiorca.NumerLokalu = string.Empty;
            odbiorca.NumerZewnetrzny = string.Empty;
            odbiorca.Telefon = kontrahent.MiejsceDostawy.Telefon;
            return odbiorca;
        }

        private static NadawcaTba GetNadawca(DaneNadawcyTba daneNadawcy)
        {
            // Arguments are passed by position, so their order must follow the parameters of the
            // NadawcaTba constructor.
            return new NadawcaTba(daneNadawcy.Email, daneNadawcy.Imie, daneNadawcy.NazwaFirmy, daneNadawcy.Nazwisko, daneNadawcy.NumerKlienta, daneNadawcy.Telefon);
        }
    }
}
