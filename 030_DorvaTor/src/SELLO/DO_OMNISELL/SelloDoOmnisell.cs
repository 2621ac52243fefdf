/*
 * Converts a Sello package record into a ListOmnisell for the DHL export through Omnisell.
 * Konwertuj fills the fixed header fields itself. It then calls three helpers: one builds the
 * reference number from the chosen package fields, one maps the Sello address onto the recipient,
 * and one builds a single sub-package from the settings defaults. The sender always comes from the
 * Omnisell account, never from the package.
 */
using DorvaTor.Model.PRZEWOZNIK.OMNISELL;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SELLO.MODEL;
using System.Collections.Generic;

namespace DorvaTor.SELLO.DO_OMNISELL
{
    public class SelloDoOmnisell
    {
        public static ListOmnisell Konwertuj(RekordPaczkiSello paczka, SelloDoOmnisellUstawienia ustawienia, KontoOmnisell konto)
        {
            ListOmnisell list = new ListOmnisell();
            // ID is set to 0, and Identifier carries the Sello package ID as text, so the source
            // package can be traced from the list.
            list.ID = 0;
            list.MetodaEksportu = MetodaEksportuEnum.OmnisellDhl;
            // Source data, import date and account are recorded on the list together through
            // ZapiszDaneZrodla.
            list.ZapiszDaneZrodla(paczka.GetDaneZrodla(), paczka.GetDataImportu(), konto);
            list.Identyfikator = paczka.ID.ToString();
            list.Identyfikator2 = string.Empty;
            list.NumerReferencyjny = GetNumerRef(paczka, ustawienia);
            // Every converted list starts in the prepared-in-Omnisell state with DHL as the
            // supplier, whatever the settings say.
            list.Stan = Model.PRZEWOZNIK.OMNISELL.ENUMS.StanListuOmnisell.PrzygotowanyWOmnisell;
            list.Dostawca = Model.PRZEWOZNIK.OMNISELL.ENUMS.DostawcaOmnisell.DHL;
            list.Nadawca = konto.Nadawca;
            list.Odbiorca = GetOdbiorca(paczka);
            list.Paczka = GetPaczka(ustawienia, paczka.WagaTowaru);
            return list;
        }

        /// <summary>
        /// Same pattern as the description builder: the symbol, final number and auction number are
        /// added in that fixed order, and each only when its setting is on.
        /// </summary>
        private static string GetNumerRef(RekordPaczkiSello paczka, SelloDoOmnisellUstawienia ustawienia)
        {
            List<string> parametry = new List<string>();
            if (ustawienia.DodajSymbolPaczkiDoRef)
            {
                parametry.Add(paczka.SymbolPaczki);
            }
            if (ustawienia.DodajNumerKoncowyDoRef)
            {
                parametry.Add(paczka.NumerParagonu);
            }
            if (ustawienia.DodajNumerAukcjiDoRef)
            {
                parametry.Add(paczka.NumerAukcji);
            }
            return Laczenie.ZlaczStringi(parametry, "; ");
        }

        /// <summary>
        /// Only the weight can come from Sello. When WagaZSello is off, the default weight is used.
        /// Length, width, height and the oversize flag always come from the settings defaults.
        /// </summary>
        private static PodpaczkaOmnisell GetPaczka(SelloDoOmnisellUstawienia ustawienia, decimal WagaZSello)
        {
            PodpaczkaOmnisell paczka = new PodpaczkaOmnisell();
            paczka.Typ = ustawienia.DomyslnyTypPaczki;
            paczka.Waga = ustawienia.WagaZSello ? WagaZSello : ustawienia.DomyslnaWaga;
            paczka.Dlugosc = ustawienia.DomyslnaDlugosc;
            paczka.Szerokosc = ustawienia.DomyslnaSzerokosc;
            paczka.Wysokosc = ustawienia.DomyslnaWysokosc;
            paczka.Nadgabaryt = ustawienia.DomysllnieNadgabaryt;
            return paczka;
        }

        private static OdbiorcaOmnisell GetOdbiorca(RekordPaczkiSello paczka)
        {
            OdbiorcaOmnisell odbiorca = new OdbiorcaOmnisell();
            AdresSello adres = paczka.GetAdresOdbiorcy();
            // A company name that is not blank makes the recipient a company. Otherwise the
            // combined surname and first name go into Nazwisko, and Imie is set to ".".
            odbiorca.CzyFirma = !string.IsNullOrWhiteSpace(adres.Firma);
            if (odbiorca.CzyFirma)
            {
                odbiorca.NazwaFirmy = adres.Firma;
            }
            else
            {
                odbiorca.Nazwisko = adres.NazwiskoImie;
                odbiorca.Imie = ".";
            }

            odbiorca.KodKraju = adres.Panstwo;
            odbiorca.KodPocztowy = adres.KodPocztowy;
            odbiorca.Miejscowosc = adres.Miasto;
            // All address lines are merged into Ulica, so house and flat numbers are left empty
            // rather than parsed out.
            odbiorca.Ulica = adres.GetPolaczoneAdresy();
            odbiorca.NumerDomu = string.Empty;
            odbiorca.NumerLokalu = string.Empty;
            odbiorca.Telefon = adres.Telefon;
            odbiorca.Email = adres.Email;
            odbiorca.Region = string.Empty;
           
            return odbiorca;
        }
    }
}
