/*
 * Converts one Subiekt nexo document into an InPost ShipX courier shipment. Konwertuj is the entry
 * point: it takes the sender from the account and builds the recipient with GetOdbiorca, a
 * single-parcel list with GetPodpaczki and the reference text with GetOpisZawartosci. It then
 * fills in the cash-on-delivery amount, insurance, extra services and service from the settings.
 * Insurance is resolved in a fixed order: the document value or a default, then raised to the
 * cash-on-delivery amount. Weight and dimensions can come from operator entry windows obtained
 * through factories, so a conversion can wait on user input.
 */
using System.Collections.Generic;
using DorvaTor.Model;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.SUBIEKT_NEXO.DO_INPOST;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.SUBIEKT_NEXO.DO_INPOST_KURIER
{
    public static class SubiektNexoDoInPostKurierShipx
    {
        public static ListInPostKurier Konwertuj(DokumentSubiektNexo dokument, SubiektNexoDoInpostKurierUstawienia ustawienia, KontoInPostShipX konto)
        {
            var dane = new ListInPostKurier();

            dane.Nadawca = konto.Nadawca;
            dane.Odbiorca = GetOdbiorca(dokument);
            dane.Podpaczki = GetPodpaczki(dokument, ustawienia);
            // No tracking number is assigned during conversion, so the field starts as an empty
            // string rather than null.
            dane.NumerListu = string.Empty;
            dane.Referencja = GetOpisZawartosci(dokument, ustawienia);
            // Cash-on-delivery takes the document's amount and currency. A null or empty document
            // currency falls back to DomyslnaWaluta, which is the same rule insurance uses below,
            // so both amounts end up in one currency.
            dane.Pobranie = new KwotaInPost { Kwota = dokument.KwotaPobrania, Waluta = dokument.Waluta };
            if (string.IsNullOrEmpty(dane.Pobranie.Waluta))
            {
                dane.Pobranie.Waluta = ustawienia.DomyslnaWaluta;
            }
            dane.Ubezpieczenie = new KwotaInPost();

            // The document's gross value after discount takes priority over the fixed default. If
            // neither flag is set, the amount keeps the value a new KwotaInPost starts with.
            if (ustawienia.UbezpieczenieZWartosci)
            {
                dane.Ubezpieczenie.Kwota = dokument.WartoscBruttoPoRabacie;
            }
            else if (ustawienia.UstawiajDomyslneUbezpieczenie)
            {
                dane.Ubezpieczenie.Kwota = ustawienia.DomyslneUbezpieczenie;
            }

            dane.Ubezpieczenie.Waluta = dokument.Waluta;
            if (string.IsNullOrEmpty(dane.Ubezpieczenie.Waluta))
            {
                dane.Ubezpieczenie.Waluta = ustawienia.DomyslnaWaluta;
            }

            // This runs after the insurance amount is chosen, so it can only raise it. With
            // cash-on-delivery at 250 and insurance at 100, insurance becomes 250. Insurance at
            // 300 stays 300. A cash-on-delivery amount of 0 or less skips the block.
            if ((dane.Pobranie != null) && (dane.Pobranie.Kwota > 0))
            {
                if (ustawienia.ZwiekszajUbezpieczenieDoWartosciPobrania)
                {
                    if ((dane.Ubezpieczenie.Kwota < dane.Pobranie.Kwota))
                    {
                        dane.Ubezpieczenie.Kwota = dane.Pobranie.Kwota;
                    }
                }
            }

            // Each extra service is copied directly from its settings checkbox and does not depend
            // on the document.
            dane.UslugiDodatkowe = new UslugiDodatkoweShipX();
            dane.UslugiDodatkowe.DoreczeneiWSobote = ustawienia.ZaznaczDoreczenieWSobote;
            dane.UslugiDodatkowe.SerwisEmail = ustawienia.ZaznaczSerwisEmail;
            dane.UslugiDodatkowe.SerwisSms = ustawienia.ZaznaczSerwisSms;
            dane.UslugiDodatkowe.ZwrotDokumentow = ustawienia.ZaznaczZwrotDokumentow;

            // Hands the document's source data and import date, together with the account, to the
            // shipment, and marks the export method as ShipX courier.
            dane.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            dane.MetodaEksportu = MetodaEksportuEnum.InPostShipXKurier;

            // Service IDs 38, 100, 41 and 50 each select KurierStandard. For any other ID,
            // Konwertuj does not assign Usluga at all.
            if (ustawienia.DomyslnySerwis.ID == 38)
            {
                dane.Usluga = UslugaInPostShipX.KurierStandard;
            }
            if (ustawienia.DomyslnySerwis.ID == 100)
            {
                dane.Usluga = UslugaInPostShipX.KurierStandard;
            }
            if (ustawienia.DomyslnySerwis.ID == 41)
            {
                dane.Usluga = UslugaInPostShipX.KurierStandard;
            }
            if (ustawienia.DomyslnySerwis.ID == 50)
            {
                dane.Usluga = UslugaInPostShipX.KurierStandard;
            }

            return dane;
        }

        /// <summary>
        /// The recipient is always sent as a company: the name from AdresDoWysylki goes into
        /// NazwaFirmy, and the first and last names are filled with ".".
        /// </summary>
        private static KontrahentInPostShipX GetOdbiorca(DokumentSubiektNexo dokument)
        {
            var odbiorca = new KontrahentInPostShipX();

            odbiorca.NazwaFirmy = dokument.AdresDoWysylki.Nazwa;
            odbiorca.Nazwisko = ".";
            odbiorca.Imie = ".";
            odbiorca.Adres = new AdresInPostShipX();
            odbiorca.Adres.KodKraju = dokument.AdresDoWysylki.KodKraju;
            odbiorca.Adres.KodPocztowy = dokument.AdresDoWysylki.KodPocztowy;
            odbiorca.Adres.Miejscowosc = dokument.AdresDoWysylki.Miejscowosc;
            odbiorca.Adres.Ulica = dokument.AdresDoWysylki.Ulica;
            odbiorca.Adres.NumerDomu = dokument.AdresDoWysylki.NumerDomu;
            // The flat number is appended after a slash: house "12" with flat "5" gives "12/5". An
            // empty house number with flat "5" gives "/5". A blank result is replaced by "-".
            if (!string.IsNullOrWhiteSpace(dokument.AdresDoWysylki.NumerLokalu))
            {
                odbiorca.Adres.NumerDomu += "/" + dokument.AdresDoWysylki.NumerLokalu;
            }
            if (string.IsNullOrWhiteSpace(odbiorca.Adres.NumerDomu))
            {
                odbiorca.Adres.NumerDomu = "-";
            }
            // The phone number goes through StringUtils.OczyscTelefon, while the email is passed
            // unchanged.
            odbiorca.Telefon = StringUtils.OczyscTelefon(dokument.AdresDoWysylki.Telefon);
            odbiorca.Email = dokument.AdresDoWysylki.Email;

            return odbiorca;
        }

        /// <summary>
        /// Always returns exactly one parcel. Weight priority is: the document's total mass, then
        /// operator entry, then the default weight.
        /// </summary>
        private static List<PodpaczkaInPostShipX> GetPodpaczki(DokumentSubiektNexo dokument, SubiektNexoDoInpostKurierUstawienia ustawienia)
        {
            var paczka = new PodpaczkaInPostShipX();

            if (ustawienia.WagaZPozycjiDokumentu)
            {
                paczka.Waga = dokument.MasaCalkowita;
            }
            else if (ustawienia.WagaWpisywanaPrzezOperatora && AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoWpisywanieWagiPrzesylkiPrzezOperatora)
            {
                var wpisanieWagi = WpisanieWagiPrzesylkiFactory.Get();
                paczka.Waga = wpisanieWagi.Wpisz();
            }
            else
            {
                paczka.Waga = ustawienia.DomyslnaWagaPaczki;
            }

            paczka.CzyNiestandard = ustawienia.DomyslnyNiestandard;

            // Default dimensions win over operator entry. If neither applies, the length, height
            // and width stay as the new parcel object left them.
            if (ustawienia.WstawiajDomyslneWymiary)
            {
                paczka.Dlugosc = ustawienia.DomyslnaDlugosc;
                paczka.Wysokosc = ustawienia.DomyslnaWysokosc;
                paczka.Szerokosc = ustawienia.DomyslnaSzerokosc;
            }
            else if (ustawienia.WymiaryWpisywanePrzezOperatora && AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoWpisaniewWymiarowPrzezOperatora)
            {
                var wpisanieWymiarow = WpisanieWymiarowPaczkiFactory.Get();
                var wymiary = wpisanieWymiarow.Wpisz();

                paczka.Dlugosc = wymiary.Dlugosc;
                paczka.Wysokosc = wymiary.Wysokosc;
                paczka.Szerokosc = wymiary.Szerokosc;
            }

            return new List<PodpaczkaInPostShipX>() { paczka };
        }

        /// <summary>
        /// Joins with "; " the fixed description (skipped when blank), then the internal full
        /// number, then the external number, each only when enabled. For example, "Odzież", "FS
        /// 12/A" and "ZAM-7" give "Odzież; FS 12/A; ZAM-7".
        /// </summary>
        private static string GetOpisZawartosci(DokumentSubiektNexo dokument, SubiektNexoDoInpostKurierUstawienia set)
        {
            var tab = new List<string>();
            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci)) tab.Add(set.StalyOpisZawartosci);
            if (set.DodajNumerDokumentuDoOpisu) tab.Add(dokument.NumerWewnetrznyPelny);
            if (set.DodajNumerOryginaluDoOpisu) tab.Add(dokument.NumerZewnetrzny);

            return Laczenie.ZlaczStringi(tab, "; ");
        }
    }
}
