/*
 * Turns a warehouse document into an InPost ShipX shipment for an Allegro order, picking one of
 * three shipment types (mini parcel, parcel locker or courier) from the export method. Konwertuj
 * takes the sender from the account and builds the recipient and one sub-parcel through private
 * helpers. It takes the reference from the settings and the document number, and the Allegro
 * payment and user ids from WfMagDoAllegroInpost. Cash-on-delivery and insurance amounts fall back
 * to the default currency from the settings. The helpers keep no state, so they can be called in
 * any order; an unsupported method throws.
 */
using System;
using System.Collections.Generic;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.WFMAG.DO_PACZKOMATY;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;

namespace DorvaTor.WFMAG.DO_ALLEGRO_INPOST
{
    public class WfMagDoAllegroInpostShipx
    {
        /// <summary>
        /// The three branches build different ListInPostShipX subtypes and differ in several ways:
        /// the parcel-locker branch builds its recipient with WfMagDoPaczkomatyShipx.GetOdbiorca
        /// and also sets sender and target lockers, the courier branch sets no insurance, and each
        /// branch uses its own sub-parcel helper and service. The caller receives the base type and
        /// must check MetodaEksportu or the runtime type to tell them apart.
        /// </summary>
        public static ListInPostShipX Konwertuj(DokumentWfMag dokument,
            KontoInPostShipX konto,
            WfMagDoAllegroInpostUstawienia ustawienia,
            MetodaEksportuEnum metoda)
        {
            if (metoda == MetodaEksportuEnum.InPostAllegroMiniPaczka)
            {
                var przesylka = new ListInPostMiniPaczkaAllegro();

                przesylka.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);

                przesylka.Nadawca = konto.Nadawca;
                przesylka.Odbiorca = GetOdbiorca(dokument);
                przesylka.Podpaczki = GetPodpaczkiMiniPaczka(dokument, ustawienia, metoda);
                przesylka.NumerListu = string.Empty;
                przesylka.Referencja = GetNumerZewnetrzny(dokument, ustawienia);
                przesylka.IdTransakcjiAllegro = WfMagDoAllegroInpost.GetIdPlatnosci(dokument, ustawienia);
                przesylka.IdUzytkownikaAllegro = WfMagDoAllegroInpost.GetIdUzytkownika(dokument, ustawienia, string.Empty);

                // An account that sends from a locker overrides the default sending method in the
                // settings; otherwise the settings decide.
                if (konto.NadanieWPaczkomacie)
                {
                    przesylka.SposobNadania = SposobNadaniaPrzesylki.NadanieWPaczkomacie;
                }
                else
                {
                    przesylka.SposobNadania = ustawienia.DomyslnySposobNadaniaPrzesylki;
                }

                // The cash-on-delivery amount is copied from the document without any check, so a
                // zero or negative KwotaPobrania passes straight into the shipment.
                przesylka.Pobranie = new KwotaInPost();
                przesylka.Pobranie.Kwota = dokument.KwotaPobrania;
                przesylka.Pobranie.Waluta = dokument.Waluta;
                // IsNullOrWhiteSpace covers null, "" and spaces alike; for example, a document
                // currency of " " is replaced by DomyslnaWaluta.
                if (string.IsNullOrWhiteSpace(przesylka.Pobranie.Waluta))
                {
                    przesylka.Pobranie.Waluta = ustawienia.DomyslnaWaluta;
                }

                przesylka.Ubezpieczenie = new KwotaInPost();

                // Value-based insurance takes priority over a fixed amount when both flags are
                // set. When neither flag is set, Kwota is left unassigned and keeps whatever a new
                // KwotaInPost holds.
                if (ustawienia.UbezpieczenieMiniPaczkaZWartosci)
                {
                    przesylka.Ubezpieczenie.Kwota = dokument.WartoscBrutto;
                }
                else if (ustawienia.StaleUbezpieczenieMiniPaczka)
                {
                    przesylka.Ubezpieczenie.Kwota = ustawienia.KwotaUbezpieczeniaMiniPaczka;
                }

                // The insurance currency is filled in even when no insurance amount was assigned
                // above.
                przesylka.Ubezpieczenie.Waluta = dokument.Waluta;
                if (string.IsNullOrWhiteSpace(przesylka.Ubezpieczenie.Waluta))
                {
                    przesylka.Ubezpieczenie.Waluta = ustawienia.DomyslnaWaluta;
                }

                przesylka.MetodaEksportu = metoda;
                przesylka.Usluga = UslugaInPostShipX.PoleconyAllegro;

                return przesylka;
            }
            else if (metoda == MetodaEksportuEnum.InPostShipXAllegroPaczkomaty)
            {
                // ZapiszDaneZrodla is called at the end of this branch, after the other fields are
                // set, while the mini-parcel and courier branches call it in other places.
                var paczka = new ListInPostPaczkomatyAllegro();

                paczka.Nadawca = konto.Nadawca;
                paczka.Odbiorca = WfMagDoPaczkomatyShipx.GetOdbiorca(dokument);
                paczka.Podpaczki = GetPodpaczkiPaczkomaty(dokument, ustawienia, metoda);
                paczka.NumerListu = string.Empty;
                paczka.Referencja = GetNumerZewnetrzny(dokument, ustawienia);
                paczka.IdTransakcjiAllegro = WfMagDoAllegroInpost.GetIdPlatnosci(dokument, ustawienia);
                paczka.IdUzytkownikaAllegro = WfMagDoAllegroInpost.GetIdUzytkownika(dokument, ustawienia, string.Empty);

                // The sender locker is copied only when sending from a locker. Otherwise it is set
                // to an empty string, so the account's locker is never passed on in that case.
                if (konto.NadanieWPaczkomacie)
                {
                    paczka.PaczkomatNadawczy = konto.PaczkomatNadawczy;
                    paczka.SposobNadania = SposobNadaniaPrzesylki.NadanieWPaczkomacie;
                }
                else
                {
                    paczka.SposobNadania = ustawienia.DomyslnySposobNadaniaPrzesylki;
                    paczka.PaczkomatNadawczy = string.Empty;
                }

                // The target locker comes from the sibling converter, which reads it from the
                // document and the settings.
                paczka.PaczkomatDocelowy = WfMagDoAllegroInpost.GetPaczkomat(dokument, ustawienia);

                paczka.Pobranie = new KwotaInPost();
                paczka.Pobranie.Kwota = dokument.KwotaPobrania;
                paczka.Pobranie.Waluta = dokument.Waluta;
                if (string.IsNullOrWhiteSpace(paczka.Pobranie.Waluta))
                {
                    paczka.Pobranie.Waluta = ustawienia.DomyslnaWaluta;
                }

                paczka.Ubezpieczenie = new KwotaInPost();

                // This mirrors the mini-parcel insurance rule but uses the separate parcel-locker
                // flags and amount, so the two services can be configured independently.
                if (ustawienia.UbezpieczeniePaczkomatZWartosci)
                {
                    paczka.Ubezpieczenie.Kwota = dokument.WartoscBrutto;
                }
                else if (ustawienia.StaleUbezpieczeniePaczkomat)
                {
                    paczka.Ubezpieczenie.Kwota = ustawienia.KwotaUbezpieczeniaPaczkomat;
                }

                paczka.Ubezpieczenie.Waluta = dokument.Waluta;
                if (string.IsNullOrWhiteSpace(paczka.Ubezpieczenie.Waluta))
                {
                    paczka.Ubezpieczenie.Waluta = ustawienia.DomyslnaWaluta;
                }

                paczka.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);

                paczka.MetodaEksportu = metoda;
                paczka.Usluga = UslugaInPostShipX.PaczkomatyStandard;

                return paczka;
            }
            else if (metoda == MetodaEksportuEnum.InPostShipXAllegroKurier)
            {
                // The courier shipment gets cash on delivery but no Ubezpieczenie object at all,
                // unlike the other two branches.
                var kurier = new ListInPostShipXKurierAllegro();

                kurier.Nadawca = konto.Nadawca;
                kurier.Odbiorca = GetOdbiorca(dokument);
                kurier.Podpaczki = GetPodpaczkiKurier(dokument, ustawienia, metoda);
                kurier.NumerListu = string.Empty;
                kurier.Referencja = GetNumerZewnetrzny(dokument, ustawienia);
                kurier.IdTransakcjiAllegro = WfMagDoAllegroInpost.GetIdPlatnosci(dokument, ustawienia);
                kurier.IdUzytkownikaAllegro = WfMagDoAllegroInpost.GetIdUzytkownika(dokument, ustawienia, string.Empty);

                if (konto.NadanieWPaczkomacie)
                {
                    kurier.SposobNadania = SposobNadaniaPrzesylki.NadanieWPaczkomacie;
                }
                else
                {
                    kurier.SposobNadania = ustawienia.DomyslnySposobNadaniaPrzesylki;
                }

                kurier.Pobranie = new KwotaInPost();
                kurier.Pobranie.Kwota = dokument.KwotaPobrania;
                kurier.Pobranie.Waluta = dokument.Waluta;
                if (string.IsNullOrWhiteSpace(kurier.Pobranie.Waluta))
                {
                    kurier.Pobranie.Waluta = ustawienia.DomyslnaWaluta;
                }

                kurier.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);

                kurier.MetodaEksportu = metoda;
                kurier.Usluga = UslugaInPostShipX.KurierStandard;

                return kurier;
            }
            else
            {
                // Any other export method ends here, and the method's name appears in the
                // exception message.
                throw new NotImplementedException($"Brak konwertera metody {metoda} na list Allegro InPost Shipx");
            }
        }

        /// <summary>
        /// Maps the delivery place onto a ShipX contact. The whole recipient name goes into
        /// Nazwisko and Imie is a single dot. The full street line, including the house number,
        /// goes into Ulica, with NumerDomu also set to a dot.
        /// </summary>
        private static KontrahentInPostShipX GetOdbiorca(DokumentWfMag dokument)
        {
            var odbiorca = new KontrahentInPostShipX();

            odbiorca.NazwaFirmy = dokument.MiejsceDostawy.NazwaFirmy;
            odbiorca.Nazwisko = dokument.MiejsceDostawy.NazwaOdbiorcy;
            odbiorca.Imie = ".";
            odbiorca.Adres = new AdresInPostShipX();
            odbiorca.Adres.KodKraju = dokument.MiejsceDostawy.KodKraju;
            odbiorca.Adres.KodPocztowy = dokument.MiejsceDostawy.KodPocztowy;
            odbiorca.Adres.Miejscowosc = dokument.MiejsceDostawy.Miejscowosc;
            odbiorca.Adres.Ulica = dokument.MiejsceDostawy.UlicaNrDom;
            odbiorca.Adres.NumerDomu = ".";

            // If the delivery place has no phone, the contractor's phone is used instead. Both are
            // passed through OczyscTelefon, even when the fallback is itself empty.
            if (!string.IsNullOrWhiteSpace(dokument.MiejsceDostawy.Telefon))
            {
                odbiorca.Telefon = DorvaTor.ModelSTD.UTILS.StringUtilsStd.OczyscTelefon(dokument.MiejsceDostawy.Telefon);
            }
            else
            {
                odbiorca.Telefon = DorvaTor.ModelSTD.UTILS.StringUtilsStd.OczyscTelefon(dokument.Kontrahent.Telefon);
            }

            odbiorca.Email = dokument.MiejsceDostawy.Email;

            return odbiorca;
        }

        /// <summary>
        /// Returns a list with exactly one sub-parcel. Its weight is either the summed document
        /// position weight or the default weight, while the dimensions always come from the
        /// settings.
        /// </summary>
        private static List<PodpaczkaInPostShipX> GetPodpaczkiKurier(DokumentWfMag dokument, WfMagDoAllegroInpostUstawienia ustawienia,
            MetodaEksportuEnum metoda)
        {
            var podpaczka = new PodpaczkaInPostShipX();

            // The same weight choice appears in all three sub-parcel helpers, so a change to it
            // must be made in each of them.
            if (ustawienia.WagaZPozycjiDokumentu)
            {
                podpaczka.Waga = dokument.WagaPozycji;
            }
            else
            {
                podpaczka.Waga = ustawienia.DomyslnaWagaPaczki;
            }

            podpaczka.Dlugosc = ustawienia.DomyslnaDlugosc;
            podpaczka.Wysokosc = ustawienia.DomyslnaWysokosc;
            podpaczka.Szerokosc = ustawienia.DomyslnaSzerokosc;

            return new List<PodpaczkaInPostShipX>() { podpaczka };
        }

        private static List<PodpaczkaInPostShipX> GetPodpaczkiPaczkomaty(
            DokumentWfMag dokument,
            WfMagDoAllegroInpostUstawienia ustawienia,
            MetodaEksportuEnum metoda
        )
        {
            var podpaczka = new PodpaczkaInPostShipX();

            if (ustawienia.WagaZPozycjiDokumentu)
            {
                podpaczka.Waga = dokument.WagaPozycji;
            }
            else
            {
                podpaczka.Waga = ustawienia.DomyslnaWagaPaczki;
            }

            podpaczka.Dlugosc = ustawienia.DomyslnaDlugosc;
            podpaczka.Wysokosc = ustawienia.DomyslnaWysokosc;
            podpaczka.Szerokosc = ustawienia.DomyslnaSzerokosc;
            // The parcel-locker template is the name of the TypPaczki enum value, so renaming that
            // enum member changes the template text sent.
            podpaczka.Szablon = ustawienia.TypPaczki.ToString();

            return new List<PodpaczkaInPostShipX>() { podpaczka };
        }

        private static List<PodpaczkaInPostShipX> GetPodpaczkiMiniPaczka(
            DokumentWfMag dokument,
            WfMagDoAllegroInpostUstawienia ustawienia,
            MetodaEksportuEnum metoda
        )
        {
            var podpaczka = new PodpaczkaInPostShipX();

            if (ustawienia.WagaZPozycjiDokumentu)
            {
                podpaczka.Waga = dokument.WagaPozycji;
            }
            else
            {
                podpaczka.Waga = ustawienia.DomyslnaWagaPaczki;
            }

            podpaczka.Dlugosc = ustawienia.DomyslnaDlugosc;
            podpaczka.Wysokosc = ustawienia.DomyslnaWysokosc;
            podpaczka.Szerokosc = ustawienia.DomyslnaSzerokosc;
            // Mini parcels always use the fixed "letter_a" template, whatever the settings say,
            // although the dimensions are still copied from the settings.
            podpaczka.Szablon = "letter_a";

            return new List<PodpaczkaInPostShipX>() { podpaczka };
        }

        /// <summary>
        /// Returns the value-based or fixed mini-parcel insurance by the same priority as
        /// Konwertuj, and 0 when neither flag is set. Konwertuj repeats this logic inline instead
        /// of calling it.
        /// </summary>
        private static decimal GetUbezpieczenieMiniPaczka(DokumentWfMag paczka, WfMagDoAllegroInpostUstawienia ustawienia)
        {
            if (ustawienia.UbezpieczenieMiniPaczkaZWartosci)
            {
                return paczka.WartoscBrutto;
            }
            else if (ustawienia.StaleUbezpieczenieMiniPaczka)
            {
                return ustawienia.KwotaUbezpieczeniaMiniPaczka;
            }

            return 0M;
        }

        /// <summary>
        /// Builds the list of reference parts: the fixed content description first, when it is not
        /// blank, then the document number when the flag is on. For example, with the description
        /// "Odzież" and the flag on for document "FV/17", the list is ["Odzież", "FV/17"]. With a
        /// blank description and the flag off, an empty list is passed to Laczenie.ZlaczStringi
        /// with the separator " ;".
        /// </summary>
        private static string GetNumerZewnetrzny(DokumentWfMag paczka, WfMagDoAllegroInpostUstawienia ust)
        {
            List<string> nazwy = new List<string>();

            if (!string.IsNullOrWhiteSpace(ust.StalyOpisZawartosci))
            {
                nazwy.Add(ust.StalyOpisZawartosci);
            }

            if (ust.DodajNumerDokumentuDoOpisuZawartosci)
            {
                nazwy.Add(paczka.Numer);
            }

            return Laczenie.ZlaczStringi(nazwy, " ;");
        }
    }
}
