/*
 * Maps a WfMag document onto an InPost ShipX locker shipment. Konwertuj fills a
 * ListInPostPaczkomaty from helpers: GetOdbiorca for the recipient, GetPodpaczki for the parcel,
 * GetReferencja for the reference, and the shared WfMagDoPaczkomaty.GetPaczkomat for the
 * destination locker. The cash-on-delivery and insurance amounts each take the document currency,
 * or the configured default currency when that is blank. The service is fixed to standard locker
 * delivery, and the sending method comes from the settings.
 */
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.WFMAG.DO_PACZKOMATY;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using System.Collections.Generic;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.Model.UTILS;

namespace DorvaTor.WFMAG.DO_PACZKOMATY
{
    internal class WfMagDoPaczkomatyShipx
    {
        #region KONWERSJA
        internal static ListInPostShipX Konwertuj(DokumentWfMag dokument, DO_PACZKOMATY.WfMagDoPaczkomatyUstawienia ustawienia, Model.PRZEWOZNIK.INPOST_SHIPX.KontoInPostShipX konto)
        {
            ListInPostPaczkomaty list = new ListInPostPaczkomaty();
            list.Odbiorca = GetOdbiorca(dokument);
            list.Nadawca = konto.Nadawca;
            list.Podpaczki = GetPodpaczki(dokument, ustawienia);
            list.Referencja = GetReferencja(dokument, ustawienia);
            list.PaczkomatDocelowy = WfMagDoPaczkomaty.GetPaczkomat(dokument, ustawienia);
            // The sender locker is used only when the account sends through a locker; otherwise it
            // is an empty string.
            if (konto.NadanieWPaczkomacie)
            {
                list.PaczkomatNadawczy = konto.PaczkomatNadawczy;
            }
            else
            {
                list.PaczkomatNadawczy = string.Empty;
            }
            list.Pobranie = new KwotaInPost();
            list.Pobranie.Kwota = dokument.KwotaPobrania;
            list.Pobranie.Waluta = dokument.Waluta;
            if (string.IsNullOrWhiteSpace(list.Pobranie.Waluta))
            {
                list.Pobranie.Waluta = ustawienia.DomyslnaWaluta;
            }

            list.Ubezpieczenie = new KwotaInPost();
            // Same order as the ListPaczkomat conversion: the gross document value wins over the
            // default amount. With neither flag set the amount is not assigned here, but the
            // insurance currency below is still set.
            if (ustawienia.UbezpieczenieZWartosci)
            {
                list.Ubezpieczenie.Kwota = dokument.WartoscBrutto;
            }
            else if (ustawienia.UbezpieczenieDomyslne)
            {
                list.Ubezpieczenie.Kwota = ustawienia.DomyslnaKwotaUbezpieczenia;
            }

            list.Ubezpieczenie.Waluta = dokument.Waluta;
            if (string.IsNullOrWhiteSpace(list.Ubezpieczenie.Waluta))
            {
                list.Ubezpieczenie.Waluta = ustawienia.DomyslnaWaluta;
            }

            #region DANE ZRODLA
            // Source identifiers and the import date are stored on the list together with the
            // account, in place of the field-by-field copy the ListPaczkomat conversion uses.
            list.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            #endregion

            list.MetodaEksportu = MetodaEksportuEnum.InPostShipXPaczkomaty;
            list.Usluga = Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS.UslugaInPostShipX.PaczkomatyStandard;
            list.SposobNadania = ustawienia.DomyslnySposobNadania;
            return list;
        }

        /// <summary>
        /// Uzupelnia odbiorce dla Shipx
        /// </summary>
        /// <param name="dokument"></param>
        /// <returns></returns>
        public static KontrahentInPostShipX GetOdbiorca(DokumentWfMag dokument)
        {
            KontrahentInPostShipX odbiorca = new KontrahentInPostShipX();
            odbiorca.NazwaFirmy =
                dokument.MiejsceDostawy.NazwaFirmy;
            odbiorca.Nazwisko =
                dokument.MiejsceDostawy.NazwaOdbiorcy;
            // Name fallback, for example: company "" and recipient "" give company = the
            // contractor's full name and surname ".". Company "Firma X" with a blank recipient
            // keeps "Firma X" and gets surname ".". After these checks the surname is never blank.
            if (string.IsNullOrWhiteSpace(odbiorca.NazwaFirmy) && string.IsNullOrWhiteSpace(odbiorca.Nazwisko))
            {
                odbiorca.NazwaFirmy = dokument.Kontrahent.NazwaPelna;
                odbiorca.Nazwisko = ".";
            }
            if(string.IsNullOrWhiteSpace(odbiorca.Nazwisko))
            {
                odbiorca.Nazwisko = ".";
            }
            
            // First name and house number are fixed "." placeholders. The whole street-and-number
            // text from UlicaNrDom goes into Ulica.
            odbiorca.Imie = ".";
            odbiorca.Adres = new AdresInPostShipX();
            odbiorca.Adres.KodKraju =
                dokument.MiejsceDostawy.KodKraju;
            odbiorca.Adres.KodPocztowy =
                dokument.MiejsceDostawy.KodPocztowy;
            odbiorca.Adres.Miejscowosc =
                dokument.MiejsceDostawy.Miejscowosc;
            odbiorca.Adres.Ulica =
                dokument.MiejsceDostawy.UlicaNrDom;
            odbiorca.Adres.NumerDomu = ".";
            if (!string.IsNullOrWhiteSpace(dokument.MiejsceDostawy.Telefon))
            {
                // The phone is passed through StringUtils.OczyscTelefon before it is stored.
                odbiorca.Telefon = StringUtils.OczyscTelefon(dokument.MiejsceDostawy.Telefon);

            }
            else
            {
                odbiorca.Telefon = StringUtils.OczyscTelefon(dokument.MiejsceDostawy.Telefon);
            }
            odbiorca.Email =
                dokument.MiejsceDostawy.Email;

            return odbiorca;
        }

        /// <summary>
        /// Zwraca jedną podpaczkę dla Shipx'a w postaci listy
        /// </summary>
        /// <param name="dokument"></param>
        /// <param name="ustawienia"></param>
        /// <returns></returns>
        private static List<PodpaczkaInPostShipX> GetPodpaczki(DokumentWfMag dokument, WfMagDoPaczkomatyUstawienia ustawienia)
        {
            PodpaczkaInPostShipX podpaczka = new PodpaczkaInPostShipX();
            // A single parcel carries the weight of the whole document. Its template is the name
            // of the TypPaczki enum value.
            podpaczka.Waga = dokument.WagaPozycji;
            podpaczka.Szablon = ustawienia.TypPaczki.ToString();
            return new List<PodpaczkaInPostShipX>() { podpaczka };
        }

        /// <summary>
        /// Zwraca referencję do listu na podstawie dokumentu i ustawień
        /// </summary>
        /// <param name="dokument"></param>
        /// <param name="ust"></param>
        /// <returns></returns>
        private static string GetReferencja(DokumentWfMag dokument, WfMagDoPaczkomatyUstawienia ust)
        {
            // Built by the same rule as GetNumerZewnetrzny: the non-blank fixed description, then
            // the document number if enabled, joined with " ;".
            List<string> wyraz = new List<string>();
            if (!string.IsNullOrWhiteSpace(ust.StalyOpisZawartosci))
            {
                wyraz.Add(ust.StalyOpisZawartosci);
            }
            if (ust.DodajNumerDoOpisu)
            {
                wyraz.Add(dokument.Numer);
            }
            return DorvaTor.ModelSTD.UTILS.Laczenie.ZlaczStringi(wyraz, " ;");
        } 
        #endregion
    }
}
