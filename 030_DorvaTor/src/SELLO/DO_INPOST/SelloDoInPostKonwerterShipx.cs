/*
 * Builds an InPost ShipX courier shipment from a Sello parcel record. Konwertuj takes the sender
 * from the account and the recipient from the record's address, gets parcels from GetPodpaczki and
 * notes from GetOpisZawartosci, then works out cash-on-delivery, insurance, extra services and the
 * service type from the settings. GetPodpaczki either expands parcel definitions into numbered
 * parcels, or builds one parcel whose weight and dimensions come from Sello, from defaults or from
 * an operator dialog. Several branches also need a feature flag in the shared AdminPrefs.Instance,
 * so the same settings can give different results depending on that state.
 */
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.PODPACZKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SELLO.MODEL;
using System.Collections.Generic;
using DorvaTor.SELLO.DO_PACZKOMAT;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SELLO.DO_INPOST
{
    public static class SelloDoInPostKonwerterShipx
    {
        /// <summary>
        /// The recipient must be set before the e-mail and SMS checks below, because they read its
        /// Email and Telefon. For both cash-on-delivery and insurance, the currency falls back to
        /// DomyslnaWaluta when the record carries none.
        /// </summary>
        public static ListInPostKurier Konwertuj(RekordPaczkiSello dokument, UstawieniaSelloInPost ustawienia, KontoInPostShipX konto, DanePodpaczekWgDefinicjiSello definicjePaczek, IBazaUstawien bazaUstawien)
        {
            ListInPostKurier dokumentWynikowy = new ListInPostKurier();

            dokumentWynikowy.Nadawca = konto.Nadawca;
            dokumentWynikowy.Odbiorca = PaczkaDoListPaczkomatShipx.GetOdbiorca(dokument.GetAdresOdbiorcy());

            dokumentWynikowy.Podpaczki = GetPodpaczki(dokument, ustawienia, definicjePaczek);

            dokumentWynikowy.NumerListu = string.Empty;
            // The reference is the parcel symbol only when DodajNumerPaczkiDoNumeruZewnetrznego is
            // on; otherwise it is an empty string, not null.
            dokumentWynikowy.Referencja = ustawienia.DodajNumerPaczkiDoNumeruZewnetrznego ? dokument.SymbolPaczki : string.Empty;
            dokumentWynikowy.Uwagi = GetOpisZawartosci(dokument, ustawienia, bazaUstawien);

            dokumentWynikowy.Pobranie = new KwotaInPost();
            dokumentWynikowy.Pobranie.Kwota = dokument.KwotaPobrania;
            dokumentWynikowy.Pobranie.Waluta = dokument.Waluta;

            if (string.IsNullOrEmpty(dokumentWynikowy.Pobranie.Waluta))
                dokumentWynikowy.Pobranie.Waluta = ustawienia.DomyslnaWaluta;

            dokumentWynikowy.Ubezpieczenie = new KwotaInPost();
            // Insurance sources are tried in this order: the Sello insurance amount, then the
            // transaction value, then the configured default. If none is enabled, the amount keeps
            // whatever value a new KwotaInPost starts with.
            if (ustawienia.UbezpieczenieZSello)
            {
                dokumentWynikowy.Ubezpieczenie.Kwota = dokument.KwotaUbezpieczenia;
            }
            else if (ustawienia.UbezpieczenieZWartosciDokumentuSello)
            {
                dokumentWynikowy.Ubezpieczenie.Kwota = dokument.WartoscTransakcji;
            }
            else if (ustawienia.DomyslneUbezpieczenie)
            {
                dokumentWynikowy.Ubezpieczenie.Kwota = ustawienia.DomyslnaKwotaUbezpieczenia;
            }
            dokumentWynikowy.Ubezpieczenie.Waluta = dokument.Waluta;

            if (string.IsNullOrEmpty(dokumentWynikowy.Ubezpieczenie.Waluta))
                dokumentWynikowy.Ubezpieczenie.Waluta = ustawienia.DomyslnaWaluta;

            // Without cash on delivery, insurance below the threshold is set to zero. For example,
            // with a threshold of 500 and COD 0, insurance 300 becomes 0 while insurance 600 is
            // kept. This runs before the raise to the COD value, which applies only when COD is
            // above zero, so the two never clash.
            if (dokumentWynikowy.Pobranie?.Kwota == 0 && dokumentWynikowy.Ubezpieczenie.Kwota < ustawienia.WartoscOdKtorejUbezpieczaneBedaPrzesylkiNiepobraniowe)
            {
                dokumentWynikowy.Ubezpieczenie.Kwota = 0;
            }

            // With COD 800, insurance 500 and ZwiekszajUbezpieczenieDoWartosciPobrania on,
            // insurance becomes 800. Insurance already at or above COD is left as it is.
            if (dokumentWynikowy.Pobranie != null
                && dokumentWynikowy.Pobranie.Kwota > 0
                && ustawienia.ZwiekszajUbezpieczenieDoWartosciPobrania
                && dokumentWynikowy.Ubezpieczenie.Kwota < dokumentWynikowy.Pobranie.Kwota)
            {
                dokumentWynikowy.Ubezpieczenie.Kwota = dokumentWynikowy.Pobranie.Kwota;
            }

            //opcje dodatkowe
            dokumentWynikowy.UslugiDodatkowe = new UslugiDodatkoweShipX();
            dokumentWynikowy.UslugiDodatkowe.DoreczeneiWSobote = ustawienia.ZaznaczDoreczenieWSobote;
            // The explicit flag wins; otherwise the e-mail service is switched on only when the
            // recipient has a non-blank e-mail. SMS below follows the same pattern with the phone
            // number.
            if (ustawienia.ZaznaczSerwisEmail)
            {
                dokumentWynikowy.UslugiDodatkowe.SerwisEmail = true;
            }
            else if (ustawienia.ZaznaczSerwisEmailValrelioJestEmail && !string.IsNullOrWhiteSpace(dokumentWynikowy.Odbiorca.Email))
            {
                dokumentWynikowy.UslugiDodatkowe.SerwisEmail = true;
            }
            if (ustawienia.ZaznaczSerwisSMS)
            {
                dokumentWynikowy.UslugiDodatkowe.SerwisSms = true;
            }
            else if (ustawienia.ZaznaczSerwisSMSValrelioJestTelefon && !string.IsNullOrWhiteSpace(dokumentWynikowy.Odbiorca.Telefon))
            {
                dokumentWynikowy.UslugiDodatkowe.SerwisSms = true;
            }
            dokumentWynikowy.UslugiDodatkowe.ZwrotDokumentow = ustawienia.ZaznaczZwrotDokumentow;

            dokumentWynikowy.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            dokumentWynikowy.MetodaEksportu = MetodaEksportuEnum.InPostShipXKurier;
            // PaczkomatyStandard is the service when the default service ID matches none of the
            // checks below. A matching ID overrides it, and at most one check can match.
            dokumentWynikowy.Usluga = UslugaInPostShipX.PaczkomatyStandard;

            if (ustawienia.DomyslnySerwis.ID == 38)
            {
                dokumentWynikowy.Usluga = UslugaInPostShipX.PaczkomatyStandard;
            }
            if (ustawienia.DomyslnySerwis.ID == 100)
            {
                dokumentWynikowy.Usluga = UslugaInPostShipX.PaczkomatyAllegro;
            }
            if (ustawienia.DomyslnySerwis.ID == 41)
            {
                dokumentWynikowy.Usluga = UslugaInPostShipX.ecommerce;
            }
            if (ustawienia.DomyslnySerwis.ID == 50)
            {
                dokumentWynikowy.Usluga = UslugaInPostShipX.globkurier;
            }

            return dokumentWynikowy;
        }

        private static List<PodpaczkaInPostShipX> GetPodpaczki(RekordPaczkiSello dokument, UstawieniaSelloInPost ustawienia, DanePodpaczekWgDefinicjiSello definicjePaczek)
        {
            // Definition-driven parcels need both the setting and the feature flag; otherwise a
            // single parcel is built from the settings.
            if (ustawienia.DanePodpaczekZDefinicji && AdminPrefs.Instance.FunkcjeWWersjach.SelloPodpaczkiSterowaneJezykiemPodpaczek)
            {
                List<DanePodpaczkiDoPrzetworzenia> podpaczkiDef = definicjePaczek.GetPodpaczki(dokument);

                List<PodpaczkaInPostShipX> podpaczki = new List<PodpaczkaInPostShipX>();
                // IDs run on across definition groups, starting at 1: groups with Liczba 2 and 1
                // give parcels 1, 2 and 3. A group with Liczba 0 adds nothing, so an empty
                // definition list returns an empty parcel list.
                int nrIdPodpaczki = 1;
                foreach (var gp in podpaczkiDef)
                {
                    for (int i = 0; i < gp.Liczba; i++)
                    {
                        PodpaczkaInPostShipX podpaczka = new PodpaczkaInPostShipX();
                        podpaczka.Id = nrIdPodpaczki++;

                        podpaczka.Waga = gp.WagaPojedynczej;
                        podpaczka.Dlugosc = gp.Dlugosc;
                        podpaczka.Szerokosc = gp.Szerokosc;
                        podpaczka.Wysokosc = gp.Wysokosc;
                        podpaczka.CzyNiestandard = gp.CzyNiestandard;

                        podpaczki.Add(podpaczka);
                    }
                }
                return podpaczki;
            }
            else
            {
                // No Id is assigned to this single parcel.
                PodpaczkaInPostShipX podpaczka = new PodpaczkaInPostShipX();

                // Weight is taken in this order: the Sello goods weight, then operator entry if
                // the feature flag allows it, else the default weight.
                if (ustawienia.PobierajWageZSello)
                {
                    podpaczka.Waga = dokument.WagaTowaru;
                }
                else if (ustawienia.WagaWpisywanaPrzezOperatora && AdminPrefs.Instance.FunkcjeWWersjach.SelloWpisywanieWagiPrzesylkiPrzezOperatora)
                {
                    // Opens an operator input view and uses the weight it returns, so conversion
                    // waits on that entry.
                    View.PRZEWOZNIK.COMON.WpisanieWagiPrzesylki forma = View.PRZEWOZNIK.COMON.WpisanieWagiPrzesylkiFactory.Get();
                    podpaczka.Waga = forma.Wpisz();
                }
                else
                {
                    podpaczka.Waga = ustawienia.DomyslnaWagaPaczki;
                }

                podpaczka.CzyNiestandard = ustawienia.DomyslnyNiestandard;

                // Default dimensions take precedence over Sello dimensions. When no option
                // applies, the dimensions are left unset.
                if (ustawienia.WstawiajDomyslneWymiary)
                {
                    podpaczka.Dlugosc = ustawienia.DomyslnaDlugosc;
                    podpaczka.Wysokosc = ustawienia.DomyslnaWysokosc;
                    podpaczka.Szerokosc = ustawienia.DomyslnaSzerokosc;
                }
                else if (ustawienia.WymiaryPobieranezSello)
                {
                    podpaczka.Dlugosc = dokument.Dlugosc;
                    podpaczka.Wysokosc = dokument.Wysokosc;
                    podpaczka.Szerokosc = dokument.Szerokosc;
                }
                else if (ustawienia.WymiaryWpisywanePrzezOperatora && AdminPrefs.Instance.FunkcjeWWersjach.SelloWpisaniewWymiarowPrzezOperatora)
                {
                    Model.PRZEWOZNIK.COMMON.WymiaryPaczki wymiary = View.PRZEWOZNIK.COMON.WpisanieWymiarowPaczkiFactory.Get().Wpisz();
                    podpaczka.Dlugosc = wymiary.Dlugosc;
                    podpaczka.Wysokosc = wymiary.Wysokosc;
                    podpaczka.Szerokosc = wymiary.Szerokosc;
                }

                return new List<PodpaczkaInPostShipX>() { podpaczka };
            }
        }

        private static string GetOpisZawartosci(RekordPaczkiSello dokument, UstawieniaSelloInPost set, IBazaUstawien bazaUstawien)
        {
            // Either the module's description generator produces the whole text, or the text is
            // assembled from the selected parts.
            if (set.OpisZawartosciZOpisuDlaModulu && AdminPrefs.Instance.FunkcjeWWersjach.SelloGenerowanieOpisuZawartosci)
            {
                MODEL.GenerowanieOpisuZawartosci gen = GenerowanieOpisuZawartosciFactory.Get(bazaUstawien);
                return gen.Konwertuj(dokument);
            }
            else
            {
                // Parts are added in a fixed order, starting with the constant text, and are
                // joined with "; ". Product symbols are joined with ";" among themselves, so they
                // stay a single part.
                List<string> l = new List<string>();

                if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci))
                    l.Add(set.StalyOpisZawartosci);
                if (set.DodajNumerPaczkiDoOpisuZawartosci)
                    l.Add(dokument.SymbolPaczki);
                if (set.DodajNumerParagonuDoOpisuZawartosci)
                    l.Add(dokument.NumerParagonu);
                if (set.DodajNickDoOpisuZawartosci)
                    l.Add(dokument.NickKupujacego);
                if (set.DodajNumerAukcjiDoOpisuZawartosci)
                    l.Add(dokument.NumerAukcji);
                if (set.DodajTytulAukcjiDoOpisuZawartosc)
                    l.Add(dokument.TytulAukcji);
                if (set.DodajSymboleTowarowDoOpisuZawartosci)
                    l.Add(SymboleTowarowSello.ListaSymboli(dokument.Towary, ";"));
                return Laczenie.ZlaczStringi(l, "; ");
            }
        }

    }
}
