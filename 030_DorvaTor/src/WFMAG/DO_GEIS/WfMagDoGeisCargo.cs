/*
 * Converts one warehouse document into a Geis shipment: Konwertuj picks the distribution channel
 * from the export method and copies source data and sender choice from the account. It then fills
 * recipient, contact, services and parcels through private helpers that each read the document's
 * delivery place and the Geis Cargo settings. The helpers share no state and each returns a fresh
 * object. Where the document has no value, the settings supply defaults such as currency, country
 * code, weight, insurance amount and notes.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using System;
using System.Collections.Generic;
using Geis = DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS.ENUMS;
using StdModel = DorvaTor.ModelSTD;

namespace DorvaTor.WFMAG.DO_GEIS
{
    public class WfMagDoGeisCargo
    {

        /// <summary>
        /// Builds one Geis shipment from a warehouse document. The export method must be Geis (the
        /// Parcel channel) or GeisCargo (the Cargo channel); any other value throws before any field is filled.
        /// </summary>
        public static ListGeis Konwertuj(DokumentWfMag dokument, WfMagDoGeisCargoUstawienia ustawienia, KontoGeis konto,
            MetodaEksportuEnum metoda)
        {
            var nadanie = new ListGeis();
          
            // The channel is chosen first, so an unsupported method fails before any source data
            // or address is copied.
            switch (metoda)
            {
                case MetodaEksportuEnum.Geis:
                    nadanie.KanalDystrybucji = KanalDystrybucjiGeis.Parcel;
                    break;
                case MetodaEksportuEnum.GeisCargo:
                    nadanie.KanalDystrybucji = KanalDystrybucjiGeis.Cargo;
                    break;
                default:
                    throw new NotImplementedException(string.Format("Nie da sie skonwertować metody {0} na {1}", metoda, nameof(nadanie.KanalDystrybucji)));
            }

            var daneZrodla = dokument.GetDaneZrodla();
            // Source data, import date and account go in before the export method and all
            // remaining fields are set.
            nadanie.ZapiszDaneZrodla(daneZrodla, dokument.DataImportu, konto);

            nadanie.MetodaEksportu = metoda;



            //Konto

            nadanie.InnyAdresNadawcy = konto.InneDaneNadawcy;
            // When the account carries no alternative sender, Nadawca is an empty AdresGeis rather
            // than null.
            if (konto.InneDaneNadawcy)
                nadanie.Nadawca = konto.DaneNadawcy;
            else
                nadanie.Nadawca = new AdresGeis();

            nadanie.Odbiorca = GetOdbiorca(dokument, ustawienia);
            nadanie.KontaktOdbiorcy = GetKontaktOdbiorcy(dokument);

            nadanie.Uslugi = GetUslugi(dokument, ustawienia);
            nadanie.Podpaczki = GetPodpaczki(dokument, ustawienia);

            //Domyslna wartosci
            nadanie.DataOdbioru = DateTime.Today;
            // A new random value on every call, so converting the same document twice gives two
            // different identifiers.
            nadanie.Guid = Guid.NewGuid().ToString("N").Replace("-", "");
            nadanie.NumerReferencyjny = GetNumerReferencyjny(dokument, ustawienia);
            nadanie.NumerZewnetrzny = GetNumerZewnetrzny(dokument, ustawienia);
            // Copied as is, with no blank check, unlike the driver notes below.
            nadanie.UwagiDlaOdbiorcy = ustawienia.DomyslneUwagiDlaOdbiorcy;
            if (!string.IsNullOrWhiteSpace(ustawienia.DomyslneUwagiDlaKierowcy))
            {
                nadanie.UwagiDlaKierowcy = ustawienia.DomyslneUwagiDlaKierowcy;
            }
            else
            {
  
                // A null, empty or whitespace-only default turns into an empty string, so
                // UwagiDlaKierowcy is never null.
                nadanie.UwagiDlaKierowcy = string.Empty;
            }
          
            return nadanie;
        }

        private static string GetNumerZewnetrzny(DokumentWfMag dokument, WfMagDoGeisCargoUstawienia ustawienia)
        {
            // With the flag off the list is empty, so the helper only ever joins zero or one
            // number.
            var numery = new List<string>();
            if (ustawienia.DodajNumerDokumentuDoNrZew)
                numery.Add(dokument.Numer);

            return numery.ZlaczStringi("; ");
        }

        private static string GetNumerReferencyjny(DokumentWfMag dokument, WfMagDoGeisCargoUstawienia ustawienia)
        {
            // Mirrors GetNumerZewnetrzny but is driven by its own flag, so the document number can
            // go into one field, both or neither.
            var numery = new List<string>();
            if (ustawienia.DodajNumerDokumentuDoNrRef)
                numery.Add(dokument.Numer);

            return numery.ZlaczStringi("; ");
        }

        private static KontaktGeis GetKontaktOdbiorcy(DokumentWfMag dokument)
        {
            string kontaktString = string.Empty;
            // This check uses IsNullOrEmpty, while GetOdbiorca uses IsNullOrWhiteSpace, so a
            // company name of only spaces is kept here as the contact name.
            if (string.IsNullOrEmpty(dokument.MiejsceDostawy.NazwaFirmy))
                kontaktString = dokument.MiejsceDostawy.NazwaOdbiorcy;
            else kontaktString = dokument.MiejsceDostawy.NazwaFirmy;

            return new KontaktGeis()
            {
                Nazwa = kontaktString,
                Email = dokument.MiejsceDostawy.Email,
                Telefon = TelefonGeis.OczyscIDodaj48(dokument.MiejsceDostawy.Telefon)
            };

        }
        private static List<PodpaczkaGeis> GetPodpaczki(DokumentWfMag dokument, WfMagDoGeisCargoUstawienia ustawienia)
        {
            // Always builds exactly one parcel of one piece, whatever the document holds.
            var przesylka = new PodpaczkaGeis();

            przesylka.LiczbaSztuk = 1;
            przesylka.KodJednostkiManipulacyjnej = ustawienia.KodJednostkiManipulacyjnej;
            przesylka.Opis = ustawienia.OpisPaczki;

            // Document weight wins when both flags are on; with both off, Waga keeps whatever
            // PodpaczkaGeis starts with.
            if (ustawienia.WagaZDokumentu)
                przesylka.Waga = dokument.WagaPozycji;
            else if (ustawienia.WsatwiajDomyslnaWage)
                przesylka.Waga = ustawienia.DomyslnaWaga;

            przesylka.Dlugosc = ustawienia.Dlugosc;
            przesylka.Szerokosc = ustawienia.Szerokosc;
            przesylka.Wysokosc = ustawienia.Wysokosc;
            // Called only after length, width and height are assigned, so it works from the
            // configured dimensions.
            przesylka.ObliczObjetosc();

            return new List<PodpaczkaGeis>() { przesylka };
        }
        private static UslugiGeis GetUslugi(DokumentWfMag dokument, WfMagDoGeisCargoUstawienia ustawienia)
        {
            var uslugi = new UslugiGeis();

            // The amount is copied even when zero; the express flag is touched only for a positive
            // amount, so 0.00 or a negative value leaves PobranieExpres at its default.
            uslugi.KwotaPobrania = dokument.KwotaPobrania;
            if (dokument.KwotaPobrania > 0.0M)
                uslugi.PobranieExpres = ustawienia.UstawiajPobranieExpress;

            uslugi.NumerRachunkuBankowego = ustawienia.NumerRachunkuBankowego;
            // The document currency wins, and a blank one falls back to the settings; insurance
            // currency below follows the same rule.
            uslugi.WalutaPobrania = !string.IsNullOrWhiteSpace(dokument.Waluta)
                ? dokument.Waluta
                : ustawienia.DomyslnaWaluta;


            // Gross value wins over the fixed default when both flags are on, e.g. gross 250.00
            // with a default of 100 gives 250.00; with both off the amount stays unset.
            if (ustawienia.UbezpieczenieZWartosci)
                uslugi.KwotaUbezpieczenia = dokument.WartoscBrutto;
            else if (ustawienia.WstawiajDomyslneUBezpieczenie)
                uslugi.KwotaUbezpieczenia = ustawienia.DomyslnaKwotaUbezpieczenie;

            uslugi.WalutaUbezpieczenia = !string.IsNullOrWhiteSpace(dokument.Waluta)
                ? dokument.Waluta
                : ustawienia.DomyslnaWaluta;

            uslugi.AdresPrywatnyB2C = ustawienia.ZaznaczAdresPrywatnyB2C;
            // This and the notification services below all take the same delivery-place phone,
            // each passed through TelefonGeis.OczyscIDodaj48, and fill it only when their flag is
            // on.
            if (ustawienia.ZaznaczAdresPrywatnyB2C)
                uslugi.AdresPrywatnyB2CTel = TelefonGeis.OczyscIDodaj48(dokument.MiejsceDostawy.Telefon);

            uslugi.AwizacjaSmsDostawy = ustawienia.ZaznaczAwizacjaSmsDostawy;
            if (uslugi.AwizacjaSmsDostawy)
                uslugi.AwizacjaSmsDostawyTel = TelefonGeis.OczyscIDodaj48(dokument.MiejsceDostawy.Telefon);

            uslugi.DostawaDo12 = ustawienia.ZaznaczDostawaDo12;
            uslugi.GwarantowanaDostawa = ustawienia.ZaznaczGwarantowanaDostawa;
            if (uslugi.GwarantowanaDostawa)
                uslugi.GwarantowanaDostawaTelEmail = TelefonGeis.OczyscIDodaj48(dokument.MiejsceDostawy.Telefon);

            uslugi.PotwierdzenieDostawy = ustawienia.ZaznaczPotwierdzenieDostawy;
            if (uslugi.PotwierdzenieDostawy)
                uslugi.PotwierdzenieDostawyTelEmail = TelefonGeis.OczyscIDodaj48(dokument.MiejsceDostawy.Telefon);

            uslugi.SkanPod = ustawienia.ZaznaczSkanPOD;
            // The POD scan address comes from the contractor's email, not from the delivery place.
            if (uslugi.SkanPod)
                uslugi.SkanPodEmail = dokument.Kontrahent.Email;

            uslugi.AwizacjaOpoznienia = ustawienia.ZaznaczAwizacjaOpoznienia;
            if (uslugi.AwizacjaOpoznienia)
                uslugi.AwizacjaOpoznieniaTelEmail = TelefonGeis.OczyscIDodaj48(dokument.MiejsceDostawy.Telefon);

            uslugi.AwizacjaTelefonicznaDostawy = ustawienia.ZaznaczAwizacjaDostawyTelefon;
            if (uslugi.AwizacjaTelefonicznaDostawy)
                uslugi.AwizacjaTelefonicznaDostawyTel = TelefonGeis.OczyscIDodaj48(dokument.MiejsceDostawy.Telefon);

            uslugi.AwizacjaUszkodzenia = ustawienia.ZaznaczAwizacjaUszkodzenia;
            if (uslugi.AwizacjaUszkodzenia)
                uslugi.AwizacjaUszkodzeniaTelEmail = TelefonGeis.OczyscIDodaj48(dokument.MiejsceDostawy.Telefon);

            // Niestandard and Vdl are only ever set to true; with the setting off they keep the
            // UslugiGeis defaults.
            if (ustawienia.ZaznaczajNiestandard)
                uslugi.Niestandard = true;

            if (ustawienia.ZaznaczajVdl)
                uslugi.Vdl = true;

            return uslugi;
        }

        private static AdresGeis GetOdbiorca(DokumentWfMag dokument, WfMagDoGeisCargoUstawienia ustawienia)
        {
            var adres = new AdresGeis();

            // With a company name, the company goes to Nazwa1 and the person to Nazwa2; without
            // one, the person goes to Nazwa1 and Nazwa2 stays unset.
            if (!string.IsNullOrWhiteSpace(dokument.MiejsceDostawy.NazwaFirmy))
            {
                adres.Nazwa1 = dokument.MiejsceDostawy.NazwaFirmy;
                adres.Nazwa2 = dokument.MiejsceDostawy.NazwaOdbiorcy;
            }
            else
            {
                adres.Nazwa1 = dokument.MiejsceDostawy.NazwaOdbiorcy;
            }

            adres.Ulica = dokument.MiejsceDostawy.UlicaNrDom;
            adres.KodPocztowy = dokument.MiejsceDostawy.KodPocztowy;
            // A blank country code on the delivery place falls back to the configured default.
            adres.KodKraju = !string.IsNullOrWhiteSpace(dokument.MiejsceDostawy.KodKraju)
                ? dokument.MiejsceDostawy.KodKraju
                : ustawienia.DomyslnyKodKraju;
            adres.Miasto = dokument.MiejsceDostawy.Miejscowosc;

            return adres;
        }
    }

  
}
