/*
 * Converts a Subiekt GT document into an InPost courier shipment (ListInPost) using the export
 * settings and a sender location supplied by the caller. Konwertuj fills the shipment and calls
 * private helpers for the recipient, the external number, the content description and the parcel
 * list. Insurance is set first and can be raised only after the cash-on-delivery amount is known,
 * so these steps must stay in that order. Parcel count, weights and dimensions come from a
 * document attribute, from settings or from operator input, and operator input is used only when
 * the matching AdminPrefs feature flag is enabled.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using DorvaTor.View.PRZEWOZNIK.COMON;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.SUBIEKT_GT.DO_INPOST_KURIER
{
    public class SubiektGtDoInPostKurier
    {
        /// <summary>
        /// Builds a complete shipment in one pass; the sender is taken as given, while the MPK and
        /// waybill number start as empty strings.
        /// </summary>
        public static ListInPost Konwertuj(DokumentSubiektGT dokument,
            SubiektGtDoInPostKurierUstawienia ustawienia,
            Lokacja daneNadawcy)
        {
            var atrybutyService = new AtrybutySubiektGtService();
            var doInPostKurier = new ListInPost();
            doInPostKurier.ZapiszDaneZrodla2(dokument);
            doInPostKurier.FormatEtykiety = ustawienia.FormatEtykiety;
            // Insurance precedence: the document value wins over the default amount. If neither
            // flag is set, KwotaUbezpieczenia keeps whatever value ListInPost starts with.
            if (ustawienia.UbezpieczenieZWartosci)
            {
                doInPostKurier.KwotaUbezpieczenia = dokument.Wartosc;
            }
            else if (ustawienia.DomyslneUbezpieczenie)
            {
                doInPostKurier.KwotaUbezpieczenia = ustawienia.DomyslnaKwotaUbezpieczenia;
            }

            doInPostKurier.Mpk = string.Empty;
            doInPostKurier.Nadawca = daneNadawcy;
            doInPostKurier.Odbiorca = new Lokacja();
            doInPostKurier.Odbiorca = GetOdbiorca(dokument, ustawienia);
            doInPostKurier.NumerListu = string.Empty;
            doInPostKurier.NumerZewnetrzny = GetNumerZewnetrzny(dokument, ustawienia);
            doInPostKurier.OpisZawartosci = GetOpisZawartosci(dokument, ustawienia);
            doInPostKurier.Paczki = GetPaczki(dokument, ustawienia, atrybutyService);
            doInPostKurier.Pobranie = new PobranieInPost(dokument.KwotaPobrania, ustawienia.NumerRachunkuBankowego);
            // This must run after both the insurance and Pobranie are set. Example: insurance 100
            // and COD 250 with the flag on gives insurance 250; COD 80 leaves it at 100, and COD 0
            // never changes it.
            if (doInPostKurier.Pobranie != null && doInPostKurier.Pobranie.Kwota > 0 &&
                ustawienia.ZwiekszajUbezpieczenieDoWartosciPobrania &&
                doInPostKurier.KwotaUbezpieczenia < doInPostKurier.Pobranie.Kwota)
            {
                doInPostKurier.KwotaUbezpieczenia = doInPostKurier.Pobranie.Kwota;
            }

            doInPostKurier.SerwisKurierski = ustawienia.DomyslnySerwis;
            doInPostKurier.Uslugi = new UslugiDodatkoweInPost();
            doInPostKurier.Uslugi.DoreczenieNaSobote = ustawienia.ZaznaczDoreczenieWSobote;
            doInPostKurier.Uslugi.SerwisEmail = ustawienia.ZaznaczSerwisEmail;
            doInPostKurier.Uslugi.SerwisSms = ustawienia.ZaznaczSerwisSms;
            doInPostKurier.Uslugi.ZwrotDokumentow = ustawienia.ZaznaczZwrotDokumentow;
            doInPostKurier.MetodaEksportu = ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.InPostKurier;
            return doInPostKurier;
        }

        private static Lokacja GetOdbiorca(DokumentSubiektGT dokument, SubiektGtDoInPostKurierUstawienia ustawienia)
        {
            var odbiorca = new Lokacja();

            // Recipients who are not natural persons are marked as companies.
            odbiorca.CzyFirma = !dokument.CzyOsobaFizyczna;
            odbiorca.Nazwa = dokument.AdresDostawy.Nazwa;
            // The document's surname is copied only for a natural person shipped to the main
            // address; every other case gets the single character ".".
            if (dokument.AdresDostawy.Typ == SUBIEKT_GT.ENUMS.TypAdresuSubiektGT.Glowny && dokument.CzyOsobaFizyczna)
            {
                odbiorca.Nazwisko = dokument.NazwiskoOdbiorcy;
            }
            else
            {
                odbiorca.Nazwisko = ".";
            }

            // For a one-time recipient, the configured text replaces whichever surname was chosen
            // above.
            if (dokument.OdbiorcaJednorazowy && ustawienia.DomyslneNazwiskoOdbiorcyJednorazowego)
            {
                odbiorca.Nazwisko = ustawienia.DomyslneNazwiskoOdbiorcyJednorazowegoTekst;
            }

            odbiorca.KodKraju = dokument.AdresDostawy.KodKraju;
            odbiorca.KodPocztowy = dokument.AdresDostawy.KodPocztowy;
            odbiorca.Miasto = dokument.AdresDostawy.Miasto;
            odbiorca.NazwaUlicy = dokument.AdresDostawy.Ulica;
            odbiorca.NumerDomu = dokument.AdresDostawy.NumerDomu;
            odbiorca.NumerLokalu = dokument.AdresDostawy.NumerLokalu;
            odbiorca.Telefon = dokument.AdresDostawy.Telefon;
            odbiorca.Email = dokument.AdresDostawy.Email;
            return odbiorca;
        }

        private static List<PodpaczkaInPost> GetPaczki(
            DokumentSubiektGT dokument,
            SubiektGtDoInPostKurierUstawienia ust,
            AtrybutySubiektGtService atrybutyService)
        {
            // One parcel is used by default. A non-empty LiczbaPaczek attribute definition
            // replaces this with an integer read from the document, and a result of 0 or less
            // produces an empty parcel list.
            var ilePaczek = 1;
            if (ust.LiczbaPaczek?.Any() == true)
            {
                ilePaczek = atrybutyService.GetCalkowita(dokument, ust.LiczbaPaczek);
            }


            var paczki = new List<PodpaczkaInPost>();
            for (var i = 0; i < ilePaczek; i++)
            {
                var p = new PodpaczkaInPost();
                // Weight precedence: item weight from the document, then operator entry, then the
                // default weight. Operator entry runs inside the loop, so a three-parcel shipment
                // asks the operator three times.
                if (ust.WagaZPozycjiDokumentu)
                {
                    p.Waga = dokument.WagaPozycji;
                }
                else if (ust.WagaWpisywanaPrzezOperatora && AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWpisywanieWagiPrzesylkiPrzezOperatora)
                {
                    var f = WpisanieWagiPrzesylkiFactory.Get();
                    p.Waga = f.Wpisz();
                }
                else
                {
                    p.Waga = ust.DomyslnaWagaPaczki;
                }

                p.CzyNiestandardowa = ust.DomyslnyNiestandard;
                // Default dimensions take priority over operator entry; with neither option
                // active, the parcel's dimensions are not set here.
                if (ust.WstawiajDomyslneWymiary)
                {
                    p.Dlugosc = ust.DomyslnaDlugosc;
                    p.Wysokosc = ust.DomyslnaWysokosc;
                    p.Szerokosc = ust.DomyslnaSzerokosc;
                }
                else if(ust.WymiaryWpisywanePrzezOperatora && AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWpisaniewWymiarowPrzezOperatora)
                {
                    var f = WpisanieWymiarowPaczkiFactory.Get();
                    var wymiary = f.Wpisz();
                    p.Dlugosc = wymiary.Dlugosc;
                    p.Wysokosc = wymiary.Wysokosc;
                    p.Szerokosc = wymiary.Szerokosc;
                }
                p.Rodzaj = ust.DomyslnyRodzajPaczki;
                paczki.Add(p);
            }

            return paczki;
        }

        /// <summary>
        /// Joins the enabled parts with "; " in a fixed order: constant text, full number, source
        /// number, final number, original number, then the custom field. Example: constant
        /// "Clothes" with the full number "FS 12" gives "Clothes; FS 12". Blank constant text is
        /// skipped, but document numbers are added without any emptiness check.
        /// </summary>
        private static string GetOpisZawartosci(DokumentSubiektGT dokument, SubiektGtDoInPostKurierUstawienia set)
        {
            var np = new List<string>();
            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci))
            {
                np.Add(set.StalyOpisZawartosci);
            }

            if (set.DodajNumerDOkumentuDoOpisu)
            {
                np.Add(dokument.NumerPelny);
            }

            if (set.DodajNumerZrodlowyDoOpisu)
            {
                np.Add(dokument.NumerZrodlowy);
            }

            if (set.DodajNumerKoncowyDoOpisu)
            {
                np.Add(dokument.NumerKoncowy);
            }

            if (set.DodajNumerOryginaluDoOpisu)
            {
                np.Add(dokument.NumerOryginalu);
            }

            // Needs both the setting and the feature flag. The first configured entry whose
            // document type matches picks the custom-field column; if nothing matches, nothing is
            // added.
            if (set.WstawiajZawartoscPolaWlasnegoDoOpisu && AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWstawianieZawartosciPolaWlasnegoDoUwagInpost)
            {
                var pottegi = set.PolaWlasneWstawianeDoOpisu.FirstOrDefault(x => x.TypDokumentu == dokument.TypDokumentu);
                if (pottegi != null)
                {
                    var zawartosc = dokument.PolaWlasne.PobierzZawartoscPolaPoNazwie(pottegi.NazwaKolumny);
                    np.Add(zawartosc);
                }
            }

            return Laczenie.ZlaczStringi(np, "; ");
        }

        /// <summary>
        /// Uses the same document numbers and order as the content description but with its own
        /// flags, and adds no constant text or custom field.
        /// </summary>
        private static string GetNumerZewnetrzny(DokumentSubiektGT dokument, SubiektGtDoInPostKurierUstawienia set)
        {
            var np = new List<string>();
            if (set.DodajNumerDOkumentuDoNrZew)
            {
                np.Add(dokument.NumerPelny);
            }

            if (set.DodajNumerZrodlowyDoNrZew)
            {
                np.Add(dokument.NumerZrodlowy);
            }

            if (set.DodajNumerKoncowyDoNrZew)
            {
                np.Add(dokument.NumerKoncowy);
            }

            if (set.DodajNumerOryginaluDoNrZew)
            {
                np.Add(dokument.NumerOryginalu);
            }

            return Laczenie.ZlaczStringi(np, "; ");
        }
    }
}
