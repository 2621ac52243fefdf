/*
 * Turns one Sello package record into a ListPaczkomat shipment for InPost via Allegro, and the
 * export method decides which fields get filled. Konwertuj first sets the fields shared by every
 * method: source data, message id, e-mails, phone, Allegro ids and the external number. It then
 * branches. The parcel-locker method gets its locker and package type from helper classes. The
 * courier and mini-parcel methods build a recipient address. Any other method builds the address
 * and also takes the locker id from the package's point data. The account and settings objects are
 * only read, never changed.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SELLO.MODEL;
using System;
using System.Collections.Generic;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.SELLO.DO_PACZKOMAT;

namespace DorvaTor.SELLO.DO_ALLEGRO_INPOST
{
    public class SelloDoAllegroInPost
    {
        /// <summary>
        /// Every branch starts from the common fields set above it. The branches differ in what
        /// they add: recipient address, locker, package type, sender locker and insurance. Fields
        /// that a branch never touches keep whatever value the new ListPaczkomat gives them.
        /// </summary>
        public static ListPaczkomat Konwertuj(RekordPaczkiSello paczka, KontoPaczkomaty konto, SelloDoAllegroInPostUstawienia ustawienia, MetodaEksportuEnum metoda, DanePodpaczekWgDefinicjiSello definicjePaczek)
        {
            ListPaczkomat listPaczkomat = new ListPaczkomat();
            listPaczkomat.ZapiszDaneZrodla(paczka.GetDaneZrodla(), paczka.GetDataImportu(), konto);
            listPaczkomat.MetodaEksportu = metoda;
            // A fresh Guid is created on every call, so converting the same package twice gives
            // two different message ids. The "N" format is 32 hex digits with no hyphens.
            listPaczkomat.IdKomunikatu = Guid.NewGuid().ToString("N");
            listPaczkomat.AutoLabels = ustawienia.AutoLabels;
            listPaczkomat.EmailNadawcy = konto.Email;
            listPaczkomat.EmailOdbiorcy = paczka.PaczkaOdbiorca.Email;
            listPaczkomat.NumerTelefonuOdbiorcy = paczka.GetTelefon();
            listPaczkomat.IdUzytkownikaAllegro = paczka.IdUzytkownikaAllegro;
            listPaczkomat.IdPlatnosciAllegro = paczka.IdFormularzaAllegro;
            listPaczkomat.NumerZewnetrzny = GetNumerZewnetrzny(paczka, ustawienia);
            // The pickup office is left empty for every export method.
            listPaczkomat.PlacowkaOdbioru = "";
            if (metoda == MetodaEksportuEnum.InPostAllegroPaczkomaty)
            {
                // This branch sets only the locker, not an Odbiorca address.
                listPaczkomat.Paczkomat = PaczkaDoListPaczkomatShipx.GetPaczkomat(paczka);
                listPaczkomat.PaczkomatAlternatywny = "";
                // The sender locker is filled only when the account posts parcels through a
                // locker, and is empty otherwise. Nadawca stays null unless the account defines a
                // different sender.
                listPaczkomat.PaczkomatNadawcy = konto.NadanieWPaczkomacie ? konto.Paczkomat : "";
                listPaczkomat.NadanieWPaczkomacie = konto.NadanieWPaczkomacie;
                listPaczkomat.Nadawca = konto.InnyNadawca ? konto.DaneNadawcy : null;
                // The package type here is worked out from the recognition settings, the weight
                // ranges, the maximum dimensions and the package definitions. The fixed
                // ustawienia.TypPaczki is just one input to that. The final else branch uses it
                // directly instead.
                listPaczkomat.TypPaczki = PaczkaDoListPaczkomat.GetTypPaczki(
                    paczka,
                    ustawienia.RozpoznanieTypuPaczki,
                    ustawienia.StosujDomyslnyTypPaczki,
                    ustawienia.TypPaczki,
                    ustawienia.RozpoznanieTypuPaczkiZRozmiaru,
                    ustawienia.TypPaczkiPaczkomatWprowadzanyPrzezOperatora,
                    ustawienia.TypPaczkiObliczanyZPolZewnetrznych,
                    ustawienia.MaksymalneWymiaryPaczki,
                    ustawienia.TypZWagi,
                    ustawienia.TypZWagiZakresy,
                    definicjePaczek);
                listPaczkomat.KodNadania = "";
                listPaczkomat.KwotaPobrania = paczka.KwotaPobrania;
                // The insurance sources are checked in order: the Sello amount, then the
                // transaction value, then a fixed amount. The first flag that is set wins. If none
                // is set, KwotaUbezpieczenia is not assigned.
                if (ustawienia.UbezpieczenieZSello)
                {
                    listPaczkomat.KwotaUbezpieczenia = paczka.KwotaUbezpieczenia;
                }
                else if (ustawienia.UbezpieczenieZWartosciTransakcji)
                {
                    listPaczkomat.KwotaUbezpieczenia = paczka.WartoscTransakcji;
                }
                else if (ustawienia.UbezpieczenieStale)
                {
                    listPaczkomat.KwotaUbezpieczenia = ustawienia.StalaKwotaUbezpieczenia;
                }
            }
            else if (metoda == MetodaEksportuEnum.InPostAllegroKurier)
            {
                AdresSello adresSello = paczka.GetAdresOdbiorcy();
                // When Firma is blank, Imie gets "." and the full name goes in Nazwisko. When
                // Firma is set, Imie is empty. The whole street line goes into Ulica, so NumerDomu
                // is just ".". If Adres2 is empty, Ulica ends with a trailing space, e.g. "Long 5"
                // gives "Long 5 ".
                listPaczkomat.Odbiorca = new OdbiorcaPaczkomat
                {
                    NazwaFirmy = adresSello.Firma,
                    Nazwisko = adresSello.NazwiskoImie,
                    Imie = String.IsNullOrWhiteSpace(adresSello.Firma) ? "." : "",
                    Wojewodztwo = "",
                    Miejscowosc = adresSello.Miasto,
                    KodPocztowy = adresSello.KodPocztowy,
                    Ulica = adresSello.Adres1 + " " + adresSello.Adres2,                    
                    NumerDomu = ".",
                    NumerLokalu = "",
                    Email = adresSello.Email,
                    Telefon = adresSello.Telefon
                };
                // The courier branch sets no insurance, no locker and no sender locker. Only the
                // cash-on-delivery amount is added to the address.
                listPaczkomat.KwotaPobrania = paczka.KwotaPobrania;
            }
            else if (metoda == MetodaEksportuEnum.InPostAllegroMiniPaczka)
            {
                // Mini-parcel uses the same recipient address as courier. It also adds the sender
                // locker and its own insurance choice.
                AdresSello adresSello = paczka.GetAdresOdbiorcy();
                listPaczkomat.Odbiorca = new OdbiorcaPaczkomat
                {
                    NazwaFirmy = adresSello.Firma,
                    Nazwisko = adresSello.NazwiskoImie,
                    Imie = String.IsNullOrWhiteSpace(adresSello.Firma) ? "." : "",
                    Wojewodztwo = "",
                    Miejscowosc = adresSello.Miasto,
                    KodPocztowy = adresSello.KodPocztowy,
                    Ulica = adresSello.Adres1 + " " + adresSello.Adres2,
                    NumerDomu = ".",
                    NumerLokalu = "",
                    Email = adresSello.Email,
                    Telefon = adresSello.Telefon
                };
                listPaczkomat.KwotaPobrania = paczka.KwotaPobrania;
                listPaczkomat.PaczkomatNadawcy = konto.NadanieWPaczkomacie ? konto.Paczkomat : "";
                listPaczkomat.NadanieWPaczkomacie = konto.NadanieWPaczkomacie;
                // This follows the same order as the parcel-locker insurance above, but reads the
                // separate MiniPaczka flags and fixed amount.
                if (ustawienia.UbezpieczenieZSelloMiniPaczka)
                {
                    listPaczkomat.KwotaUbezpieczenia = paczka.KwotaUbezpieczenia;
                }
                else if (ustawienia.UbezpieczenieZWartosciTransakcjiMiniPaczka)
                {
                    listPaczkomat.KwotaUbezpieczenia = paczka.WartoscTransakcji;
                }
                else if (ustawienia.UbezpieczenieStaleMiniPaczka)
                {
                    listPaczkomat.KwotaUbezpieczenia = ustawienia.StalaKwotaUbezpieczeniaMiniPaczka;
                }
            }
            else
            {
                // This is the fallback for every other method. It builds the recipient address,
                // picks insurance the same way as the parcel-locker branch, and takes the locker
                // from the package's point data.
                AdresSello adresSello = paczka.GetAdresOdbiorcy();
                listPaczkomat.Odbiorca = new OdbiorcaPaczkomat
                {
                    NazwaFirmy = adresSello.Firma,
                    Nazwisko = adresSello.NazwiskoImie,
                    Imie = String.IsNullOrWhiteSpace(adresSello.Firma) ? "." : "",
                    Wojewodztwo = "",
                    Miejscowosc = adresSello.Miasto,
                    KodPocztowy = adresSello.KodPocztowy,
                    Ulica = adresSello.Adres1 + " " + adresSello.Adres2,
                    NumerDomu = ".",
                    NumerLokalu = "",
                    Email = adresSello.Email,
                    Telefon = adresSello.Telefon
                };
                listPaczkomat.KwotaPobrania = paczka.KwotaPobrania;
                if (ustawienia.UbezpieczenieZSello)
                {
                    listPaczkomat.KwotaUbezpieczenia = paczka.KwotaUbezpieczenia;
                }
                else if (ustawienia.UbezpieczenieZWartosciTransakcji)
                {
                    listPaczkomat.KwotaUbezpieczenia = paczka.WartoscTransakcji;
                }
                else if (ustawienia.UbezpieczenieStale)
                {
                    listPaczkomat.KwotaUbezpieczenia = ustawienia.StalaKwotaUbezpieczenia;
                }
                // The point data is dereferenced straight away, so GetDanePunktu must return an
                // object for this branch.
                AdresPunktuSello adresPunktuSello = paczka.GetDanePunktu();                
                listPaczkomat.Paczkomat = adresPunktuSello.Id;
                listPaczkomat.PaczkomatAlternatywny = "";
                listPaczkomat.PaczkomatNadawcy = konto.NadanieWPaczkomacie ? konto.Paczkomat : "";
                listPaczkomat.NadanieWPaczkomacie = konto.NadanieWPaczkomacie;
                listPaczkomat.Nadawca = konto.InnyNadawca ? konto.DaneNadawcy : null;
                // The package type comes straight from the settings, with none of the recognition
                // done in the parcel-locker branch.
                listPaczkomat.TypPaczki = ustawienia.TypPaczki;
                listPaczkomat.KodNadania = "";
            }
            
            return listPaczkomat;
        }
        /// <summary>
        /// Collects optional fragments in a fixed order: fixed description, package symbol, receipt
        /// number, buyer nick, auction number, auction title, item symbols. Only the fixed
        /// description is skipped when it is blank. The other fragments are added even when their
        /// value is empty. The list is passed to Laczenie.ZlaczStringi with the separator " ;".
        /// </summary>
        private static string GetNumerZewnetrzny(RekordPaczkiSello paczka, SelloDoAllegroInPostUstawienia ust)
        {
            var lista = new List<string>();
            if (!String.IsNullOrWhiteSpace(ust.StalyOpisZawartosci))
            {
                lista.Add(ust.StalyOpisZawartosci);
            }
            if (ust.DodajNumerPaczkiDoOpisuZawartosci)
            {
                lista.Add(paczka.SymbolPaczki);
            }
            if (ust.DodajNumerParagonuDoOpisuZawartosci)
            {
                lista.Add(paczka.NumerParagonu);
            }
            if (ust.DodajNickDoOpisuZawartosci)
            {
                lista.Add(paczka.NickKupujacego);
            }
            if (ust.DodajNumerAukcjiDoOpisuZawartosci)
            {
                lista.Add(paczka.NumerAukcji);
            }
            if (ust.DodajTytulAukcjiDoOpisuZawartosc)
            {
                lista.Add(paczka.TytulAukcji);
            }
            if (ust.DodajSymboleTowarowDoOpisuZawartosci)
            {
                // The item symbols are joined with ";" into a single fragment, so they count as
                // one entry in the outer list.
                lista.Add(SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));
            }
            return Laczenie.ZlaczStringi(lista, " ;");
        }
    }
}
