/*
 * Builds a ListInPostKurier for the ShipX courier API from a DokumentWfMag, the shared courier
 * settings and a ShipX account. Konwertuj takes the sender from the account and delegates
 * recipient, parcel and reference building to GetOdbiorca, GetPodpaczki and GetOpisZawartosci. It
 * then sets cash on delivery and insurance with currency fallbacks, copies the extra services and
 * records source data together with the account. Last, it maps the default service ID to a ShipX
 * service. Nothing is stored between calls.
 */
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using DorvaTor.WFMAG.MODEL.ADRESY;
using System.Collections.Generic;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.WFMAG.DO_INPOST_KURIER
{
    public class WfMagDoInPostKurierShipx
    {
        
        public static ListInPostKurier Konwertuj(DokumentWfMag dokument, WfMagDoInPostKurierUstawienia ustawienia,
            KontoInPostShipX konto)
        {
            var list = new ListInPostKurier();

            list.Nadawca = konto.Nadawca;
            list.Odbiorca = GetOdbiorca(dokument);
            list.Podpaczki = GetPodpaczki(dokument, ustawienia);
            list.NumerListu = string.Empty;
            // The content description built from settings serves as the shipment reference here.
            list.Referencja = GetOpisZawartosci(dokument, ustawienia);
            
            list.Pobranie = new KwotaInPost();
            list.Pobranie.Kwota = dokument.KwotaPobrania;
            list.Pobranie.Waluta = dokument.Waluta;
            // A blank document currency falls back to DomyslnaWaluta; the insurance currency below
            // follows the same rule.
            if (string.IsNullOrWhiteSpace(list.Pobranie.Waluta))
            {
                list.Pobranie.Waluta = ustawienia.DomyslnaWaluta;
            }

            list.Ubezpieczenie = new KwotaInPost();
            // The gross value takes precedence over the fixed default; with neither flag set,
            // Kwota stays at the value the new KwotaInPost starts with.
            if (ustawienia.UbezpieczenieZWartosci)
            {
                list.Ubezpieczenie.Kwota = dokument.WartoscBrutto;     
            }
            else if (ustawienia.DomyslneUbezpieczenie)
            {
                list.Ubezpieczenie.Kwota = ustawienia.DomyslnaKwotaUbezpieczenia;
            }
            list.Ubezpieczenie.Waluta = dokument.Waluta;
            if (string.IsNullOrWhiteSpace(list.Ubezpieczenie.Waluta))
            {
                list.Ubezpieczenie.Waluta = ustawienia.DomyslnaWaluta;
            }

            if (list.Pobranie != null)
            {
                // When the option is set, insurance below a positive cash-on-delivery amount is
                // raised to it. For example, insurance 200 with cash on delivery 350 becomes 350,
                // while 400 with 350 stays 400.
                if (list.Pobranie.Kwota > 0 && ustawienia.ZwiekszajUbezpieczenieDoWartosciPobrania &&
                    list.Ubezpieczenie.Kwota < list.Pobranie.Kwota)
                {
                    list.Ubezpieczenie.Kwota = list.Pobranie.Kwota;
                }
            }

            list.UslugiDodatkowe = new UslugiDodatkoweShipX();
            list.UslugiDodatkowe.DoreczeneiWSobote = ustawienia.ZaznaczDoreczenieWSobote;
            list.UslugiDodatkowe.SerwisEmail = ustawienia.ZaznaczSerwisEmail;
            list.UslugiDodatkowe.SerwisSms = ustawienia.ZaznaczSerwisSMS;
            list.UslugiDodatkowe.ZwrotDokumentow = ustawienia.ZaznaczZwrotDokumentow;

            // Source data is recorded together with the ShipX account used for this shipment.
            list.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            list.MetodaEksportu = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.InPostShipXKurier;
            
            // Service ID is mapped to the service enum by the numbers of SerwisInPost.GetUslugiKurierskie (38 standard,
            // 100 express by 10:00, 41 by 12:00, 50 by 17:00); any other ID leaves
            // Usluga at its default value.
            if (ustawienia.DomyslnySerwis.ID == 38)
            {
                list.Usluga = Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS.UslugaInPostShipX.KurierStandard;
            }

            if (ustawienia.DomyslnySerwis.ID == 100)
            {
                list.Usluga = Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS.UslugaInPostShipX.KurierExpres10;
            }
            
            if (ustawienia.DomyslnySerwis.ID == 41)
            {
                list.Usluga = Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS.UslugaInPostShipX.KurierExpres12;
            }
            
            if (ustawienia.DomyslnySerwis.ID == 50)
            {
                list.Usluga = Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS.UslugaInPostShipX.kurierExpres17;
            }
            
            return list;
        }

        /// <summary>
        /// Maps the delivery place to a ShipX contact. The company name falls back to the recipient
        /// name, and "." fills the first name, a blank surname and the house number, since the
        /// whole street-and-number text goes into Ulica.
        /// </summary>
        private static KontrahentInPostShipX GetOdbiorca(DokumentWfMag dokument)
        {
            KontrahentInPostShipX odbiorca = new KontrahentInPostShipX();
            odbiorca.NazwaFirmy = !string.IsNullOrWhiteSpace(dokument.MiejsceDostawy.NazwaFirmy)
                ? dokument.MiejsceDostawy.NazwaFirmy
                : dokument.MiejsceDostawy.NazwaOdbiorcy;

            odbiorca.Nazwisko = dokument.MiejsceDostawy.NazwaOdbiorcy;
            if (string.IsNullOrWhiteSpace(odbiorca.Nazwisko))
            {
                odbiorca.Nazwisko = ".";
            }

            odbiorca.Imie = ".";

            odbiorca.Adres = new AdresInPostShipX();
            odbiorca.Adres.KodKraju = dokument.MiejsceDostawy.KodKraju;
            odbiorca.Adres.KodPocztowy = dokument.MiejsceDostawy.KodPocztowy;
            odbiorca.Adres.Miejscowosc = dokument.MiejsceDostawy.Miejscowosc;
            odbiorca.Adres.Ulica = dokument.MiejsceDostawy.UlicaNrDom;
            odbiorca.Adres.NumerDomu = ".";

            // The phone number is passed through OczyscTelefon before it is stored.
            if (!string.IsNullOrWhiteSpace(dokument.MiejsceDostawy.Telefon))
            {
                odbiorca.Telefon = DorvaTor.ModelSTD.UTILS.StringUtilsStd.OczyscTelefon(dokument.MiejsceDostawy.Telefon);    
            }
            else
            {
                odbiorca.Telefon = DorvaTor.ModelSTD.UTILS.StringUtilsStd.OczyscTelefon(dokument.MiejsceDostawy.Telefon);
            }
            odbiorca.Email = dokument.MiejsceDostawy.Email;

            return odbiorca;
        }
        
        /// <summary>
        /// Returns a single parcel whose weight is the document's item weight or the default
        /// weight. Its dimensions and non-standard flag come from settings, and no parcel type is
        /// set here.
        /// </summary>
        private static List<PodpaczkaInPostShipX> GetPodpaczki(DokumentWfMag dokument, WfMagDoInPostKurierUstawienia ustawienia)
        {
            var paczka = new PodpaczkaInPostShipX();

            if (ustawienia.WagaZPozycjiDokumentu)
            {
                paczka.Waga = dokument.WagaPozycji;
            }
            else
            {
                paczka.Waga = ustawienia.DomyslnaWagaPaczki;
            }
            paczka.CzyNiestandard = ustawienia.DomyslnyNiestandard;
            paczka.Dlugosc = ustawienia.DomyslnaDlugosc;
            paczka.Wysokosc = ustawienia.DomyslnaWysokosc;
            paczka.Szerokosc = ustawienia.DomyslnaSzerokosc;


            return new List<PodpaczkaInPostShipX>() { paczka };
        }
        
        /// <summary>
        /// Builds the reference text from the fixed description, if not blank, and then the
        /// document number, if enabled, joined via ZlaczStringi with "; ".
        /// </summary>
        private static string GetOpisZawartosci(DokumentWfMag dokument, WfMagDoInPostKurierUstawienia set)
        {
            var opisy = new List<string>();
            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci))
            {
                opisy.Add(set.StalyOpisZawartosci);
            }

            if (set.DodajNrDokumentuDoOpisu)
            {
                opisy.Add(dokument.Numer);
            }

            return opisy.ZlaczStringi("; ");
        }
    }
}
