/*
 * Converts a Sello parcel record into a shipment for InPost parcel lockers, in two forms: a ShipX
 * shipment and a ListPaczkomat shipment. Both conversions read the same UstawieniaPaczkomat object
 * for insurance, the text built from parcel fields, and the parcel size. Both take the target
 * locker id from GetPaczkomat. Both pick the size through PaczkaDoListPaczkomat.GetTypPaczki,
 * which can stop and ask the operator through WyborGabarytuPaczkomatuFactory when it cannot
 * decide.
 */
using DorvaTor.Model;
using DorvaTor.Model.COMON.PODPACZKI;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SELLO.MODEL;
using DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SELLO.DO_PACZKOMAT {
    public class PaczkaDoListPaczkomatShipx {
        /// <summary>
        /// Builds a ListInPostPaczkomaty and returns it as a ListInPostShipX. Recipient, sender,
        /// subparcel, reference, target locker, dispatch mode, cash on delivery, insurance, source
        /// data, export method and service are filled in that order.
        /// </summary>
        public static ListInPostShipX Konwertuj(RekordPaczkiSello paczka, UstawieniaPaczkomat ustawienia, KontoInPostShipX konto, DanePodpaczekWgDefinicjiSello definicjePaczek) {
            ListInPostPaczkomaty wynik = new ListInPostPaczkomaty();

            wynik.Odbiorca = GetOdbiorca(paczka.GetAdresOdbiorcy());
            wynik.Nadawca = konto.Nadawca;
            wynik.Podpaczki = GetPodpaczki(paczka, ustawienia, definicjePaczek);
            wynik.Referencja = GetReferencja(paczka, ustawienia);

            wynik.PaczkomatDocelowy = GetPaczkomat(paczka);
            // A locker-sending account takes its sending locker from the account and always gets
            // SposobNadaniaPrzesylki.OdbiorPrzezKuriera, whatever the settings say. Otherwise the
            // sending locker is empty and the mode comes from the settings default.
            if (konto.NadanieWPaczkomacie) {
                wynik.PaczkomatNadawczy = konto.PaczkomatNadawczy;
                wynik.SposobNadania = SposobNadaniaPrzesylki.OdbiorPrzezKuriera;
            }
            else {
                wynik.PaczkomatNadawczy = string.Empty;
                wynik.SposobNadania = ustawienia.DomyslnySposobNadaniaPrzesylki;
            }

            wynik.Pobranie = new KwotaInPost();
            wynik.Pobranie.Kwota = paczka.KwotaPobrania;
            wynik.Pobranie.Waluta = paczka.Waluta;
            // A null or empty parcel currency falls back to the settings default. The insurance
            // currency below follows the same rule.
            if (string.IsNullOrEmpty(wynik.Pobranie.Waluta)) {
                wynik.Pobranie.Waluta = ustawienia.DomyslnaWaluta;
            }

            wynik.Ubezpieczenie = new KwotaInPost();
            // Insurance priority here is the Sello amount, then the fixed amount, then the
            // transaction value. When no flag is set, Kwota keeps the value that KwotaInPost
            // starts with.
            if (ustawienia.UbezpieczenieZSello) {
                wynik.Ubezpieczenie.Kwota = paczka.KwotaUbezpieczenia;
            }
            else if (ustawienia.UbezpieczenieStale) {
                wynik.Ubezpieczenie.Kwota = ustawienia.StalaKwotaUbezpieczenia;
            }
            else if (ustawienia.UbezpieczenieZWartosciTransakcji) {
                wynik.Ubezpieczenie.Kwota = paczka.WartoscTransakcji;
            }
            wynik.Ubezpieczenie.Waluta = paczka.Waluta;
            if (string.IsNullOrEmpty(wynik.Ubezpieczenie.Waluta)) {
                wynik.Ubezpieczenie.Waluta = ustawienia.DomyslnaWaluta;
            }

            // Records the record's source data and import date, together with the account, on the
            // shipment.
            wynik.ZapiszDaneZrodla(paczka.GetDaneZrodla(), paczka.GetDataImportu(), konto);

            wynik.MetodaEksportu = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.InPostShipXPaczkomaty;
            wynik.Usluga = UslugaInPostShipX.PaczkomatyStandard;

            return wynik;
        }

        /// <summary>
        /// A null address gives an empty recipient object rather than null. The display name is the
        /// company when it is not blank, otherwise the combined surname and first name.
        /// </summary>
        public static KontrahentInPostShipX GetOdbiorca(AdresSello adres) {
            if (adres == null) {
                return new KontrahentInPostShipX();
            }

            KontrahentInPostShipX wynik = new KontrahentInPostShipX();

            if (!string.IsNullOrWhiteSpace(adres.Firma)) {
                wynik.Nazwa = adres.Firma;
            }
            else {
                wynik.Nazwa = adres.NazwiskoImie;
            }

            wynik.NazwaFirmy = adres.Firma;
            wynik.Nazwisko = adres.NazwiskoImie;



            // Nazwisko gets "." when empty. Imie is always ".", and the whole NazwiskoImie text
            // stays in Nazwisko.
            if (string.IsNullOrEmpty(wynik.Nazwisko)) {
                wynik.Nazwisko = ".";
            }
            wynik.Imie = ".";
            wynik.Adres = new AdresInPostShipX();

            // "Polska" in any letter case maps to PL. The next check also puts PL into any code
            // still null or empty, so other or missing country names end up as PL unless
            // AdresInPostShipX starts with a code.
            if (adres.Panstwo?.ToUpper() == "POLSKA") {
                wynik.Adres.KodKraju = "PL";
            }
            if (string.IsNullOrEmpty(wynik.Adres.KodKraju)) {
                wynik.Adres.KodKraju = "PL";
            }

            wynik.Adres.KodPocztowy = adres.KodPocztowy;
            wynik.Adres.Miejscowosc = adres.Miasto;
            // Adres2 is appended after a space when not blank, for example "Lipowa 5" and "m. 3"
            // give "Lipowa 5 m. 3". The house number is always the placeholder ".".
            wynik.Adres.Ulica = adres.Adres1;
            if (!string.IsNullOrWhiteSpace(adres.Adres2)) {
                wynik.Adres.Ulica = wynik.Adres.Ulica + " " + adres.Adres2;
            }
            wynik.Adres.NumerDomu = ".";
            // The phone number passes through OczyscTelefon before it is stored.
            wynik.Telefon = Model.UTILS.StringUtils.OczyscTelefon(adres.Telefon);
            wynik.Email = adres.Email;

            return wynik;
        }

        /// <summary>
        /// Always returns exactly one subparcel. Its weight is the record's goods weight, and its
        /// template is the enum value chosen by GetTypPaczki, turned into text with ToString.
        /// </summary>
        static List<PodpaczkaInPostShipX> GetPodpaczki(RekordPaczkiSello paczka, UstawieniaPaczkomat ustawienia, DanePodpaczekWgDefinicjiSello definicjePaczek) {
            PodpaczkaInPostShipX podpaczka = new PodpaczkaInPostShipX();
            podpaczka.Waga = paczka.WagaTowaru;
            podpaczka.Szablon = PaczkaDoListPaczkomat.GetTypPaczki(paczka,
                                                                   ustawienia.RozpoznanieTypuPaczki,
                                                                   ustawienia.StosujDomyslnyTypPaczki,
                                                                   ustawienia.TypPaczki,
                                                                   ustawienia.RozpoznanieTypuPaczkiZRmozmiaru,
                                                                   ustawienia.TypPaczkiWpisywanyPrzezOperatora,
                                                                   ustawienia.TypPaczkiObliczanyZPolZewnetrznych,
                                                                   ustawienia.MaksymalnyWymiarowPaczkiPaczkomat,
                                                                   ustawienia.TypPaczkiZWagi,
                                                                   ustawienia.TypPaczkiZWagiZakresy,
                                                                   definicjePaczek).ToString();
            return new List<PodpaczkaInPostShipX> { podpaczka };
        }
        /// <summary>
        /// Builds the reference from parts in a fixed order: constant text, parcel symbol, receipt
        /// number, buyer nick, auction number, auction title, and product symbols joined by ";".
        /// The parts are passed to ZlaczStringi with the separator " ;". Only the constant text is
        /// checked for blank; the other parts are added as they are.
        /// </summary>
        static string GetReferencja(RekordPaczkiSello paczka, UstawieniaPaczkomat ust) {
            List<string> skladowe = new List<string>();

            if (!string.IsNullOrWhiteSpace(ust.StalyOpisZawartosci)) {
                skladowe.Add(ust.StalyOpisZawartosci);
            }
            if (ust.DodajNumerPaczkiDoOpisuZawartosci) {
                skladowe.Add(paczka.SymbolPaczki);
            }
            if (ust.DodajNumerParagonuDoOpisuZawartosci) {
                skladowe.Add(paczka.NumerParagonu);
            }
            if (ust.DodajNickDoOpisuZawartosci) {
                skladowe.Add(paczka.NickKupujacego);
            }
            if (ust.DodajNumerAukcjiDoOpisuZawartosci) {
                skladowe.Add(paczka.NumerAukcji);
            }
            if (ust.DodajTytulAukcjiDoOpisuZawartosc) {
                skladowe.Add(paczka.TytulAukcji);
            }
            if (ust.DodajSymboleTowarowDoOpisuZawartosci) {
                skladowe.Add(SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));
            }

            return Laczenie.ZlaczStringi(skladowe, " ;");
        }
        /// <summary>
        /// Returns the Id of the pickup point attached to the record, or an empty string when the
        /// record has no point data.
        /// </summary>
        public static string GetPaczkomat(RekordPaczkiSello paczka) {
            AdresPunktuSello punkt = paczka.GetDanePunktu();
            if (punkt != null) {
                return punkt.Id;
            }
            return string.Empty;
        }
    }

    internal class PaczkaDoListPaczkomat {
        /// <summary>
        /// Builds a ListPaczkomat from the record, settings and account. Each call gets a new
        /// message id: a GUID in "N" format, 32 hex digits without hyphens.
        /// </summary>
        internal static ListPaczkomat Konwertuj(RekordPaczkiSello paczka, UstawieniaPaczkomat ust, KontoPaczkomaty konto, DanePodpaczekWgDefinicjiSello definicjePaczek) {
            ListPaczkomat wynik = new ListPaczkomat();

            wynik.ZapiszDaneZrodla(paczka.GetDaneZrodla(),
                                   paczka.GetDataImportu(),
                                   konto);
            wynik.MetodaEksportu = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Paczkomaty;
            wynik.IdKomunikatu = Guid.NewGuid().ToString("N");
            wynik.AutoLabels = ust.AutoLabels;
            wynik.Paczkomat = PaczkaDoListPaczkomatShipx.GetPaczkomat(paczka);
            wynik.PaczkomatAlternatywny = string.Empty;
            wynik.EmailOdbiorcy = paczka.PaczkaOdbiorca.Email;
            wynik.NumerTelefonuOdbiorcy = paczka.GetTelefon();
            // The sending locker is filled only for locker-sending accounts. Sender data is passed
            // only when the account uses another sender, otherwise it is null.
            wynik.PaczkomatNadawcy = konto.NadanieWPaczkomacie ? konto.Paczkomat : string.Empty;
            wynik.EmailNadawcy = konto.Email;
            wynik.NadanieWPaczkomacie = konto.NadanieWPaczkomacie;
            wynik.Nadawca = konto.InnyNadawca ? konto.DaneNadawcy : null;
            wynik.TypPaczki = GetTypPaczki(paczka,
                                           ust.RozpoznanieTypuPaczki,
                                           ust.StosujDomyslnyTypPaczki,
                                           ust.TypPaczki,
                                           ust.RozpoznanieTypuPaczkiZRmozmiaru,
                                           ust.TypPaczkiWpisywanyPrzezOperatora,
                                           ust.TypPaczkiObliczanyZPolZewnetrznych,
                                           ust.MaksymalnyWymiarowPaczkiPaczkomat,
                                           ust.TypPaczkiZWagi,
                                           ust.TypPaczkiZWagiZakresy,
                                           definicjePaczek);
            // Insurance priority here is the Sello amount, then the transaction value, then the
            // fixed amount. The ShipX conversion checks the fixed amount before the transaction
            // value, so with both flags set the two shipments get different sums.
            if (ust.UbezpieczenieZSello) {
                wynik.KwotaUbezpieczenia = paczka.KwotaUbezpieczenia;
            }
            else if (ust.UbezpieczenieZWartosciTransakcji) {
                wynik.KwotaUbezpieczenia = paczka.WartoscTransakcji;
            }
            else if (ust.UbezpieczenieStale) {
                wynik.KwotaUbezpieczenia = ust.StalaKwotaUbezpieczenia;
            }
            wynik.KwotaPobrania = paczka.KwotaPobrania;
            wynik.NumerZewnetrzny = GetNumerZewnetrzny(paczka, ust);
            wynik.KodNadania = string.Empty;

            return wynik;
        }

        /// <summary>
        /// Chooses the locker size in this order: forced default, note recognition, size field,
        /// operator entry, external fields, weight ranges, then the default. The first method that
        /// applies returns, even when it only prompts the operator.
        /// </summary>
        public static TypPaczkiPaczkomat GetTypPaczki(RekordPaczkiSello paczka,
                                                      UstawienaiRozpoznaniaTypuPaczkiPaczkomatu ust,
                                                      bool stosujDomyslnyTyp,
                                                      TypPaczkiPaczkomat domyslnyTyp,
                                                      bool typZRozmiaru,
                                                      bool typWpisywanyPrzezOperatora,
                                                      bool typObliczanyZPolZewnetrznych,
                                                      UstawieniaDefinicjeMaksymalnychWymiarowPaczkiPaczkomat maksymalneWymiaryPaczki,
                                                      bool typZWagi,
                                                      List<ZakresWagDlaGabarytu> zakresyWag,
                                                      DanePodpaczekWgDefinicjiSello definicjePaczek) {

            // The default-type flag overrides every other setting.
            if (stosujDomyslnyTyp) {
                return domyslnyTyp;
            }

            // Note recognition runs only when its settings exist and are enabled, the identifier
            // is not empty and the record has notes. With no matching note it returns the default
            // type and does not try the later methods.
            if (ust != null && ust.Wlacz && paczka.Notatki.Any() && !string.IsNullOrEmpty(ust.Identyfikator)) {
                var notatki = paczka.Notatki.Where(x => !string.IsNullOrWhiteSpace(x.Zawartosc) && x.Zawartosc.Contains(ust.Identyfikator)).ToList();
                if (!notatki.Any()) {
                    return domyslnyTyp;
                }
                else if (notatki.Count == 1) {
                    // Exactly one note containing the identifier is parsed with the configured
                    // expression. Two or more matches prompt the operator with the match count.
                    return RozpoznanieTypuPaczkomatu.ZTresci(notatki[0].Zawartosc, ust.Wyrazenie);
                }
                else {
                    return WyborGabarytuPaczkomatuFactory.Get().Wybierz($"Znaleziono {notatki.Count} notatki w Sello z treścią {ust.Identyfikator} do rozpoznania typ przesyłki dla Paczkomatów");
                }
            }

            if (typZRozmiaru) {
                TypPaczkiPaczkomat typ;
                // The size text is first tested with Enum.TryParse. Only text that passes goes to
                // ZWartosci; anything else prompts the operator with the bad value.
                if (Enum.TryParse(paczka.Rozmiar, out typ)) {
                    return RozpoznanieTypuPaczkomatu.ZWartosci(paczka.Rozmiar);
                }
                else {
                    var blad = $"Nieprawidłowy typ paczki: " + paczka.Rozmiar + " ustawiony w Sello. Popraw typ w Sello.";
                    return WyborGabarytuPaczkomatuFactory.Get().Wybierz(blad);
                }
            }
            if (typWpisywanyPrzezOperatora) {
                // The operator prompt is called with no message.
                return WyborGabarytuPaczkomatuFactory.Get().Wybierz();
            }
            else if (typObliczanyZPolZewnetrznych) {
                List<DanePodpaczkiDoPrzetworzenia> podpaczki = definicjePaczek.GetPodpaczki(paczka);
                // Exactly one definition with a count of 1 is sized from its dimensions, after a
                // weight check. For example, a weight of 30 against a maximum of 25 prompts the
                // operator instead.
                if (podpaczki.Count == 1 && podpaczki[0].Liczba == 1) {
                    if (podpaczki[0].WagaPojedynczej > maksymalneWymiaryPaczki.MaksymalnaWagaPrzesylki) {
                        string blad = $"Waga paczki ({podpaczki[0].WagaPojedynczej}) przekracza maksymalną wagę podaną w ustwaieniach ({maksymalneWymiaryPaczki.MaksymalnaWagaPrzesylki}).";
                        return WyborGabarytuPaczkomatuFactory.Get().Wybierz(blad);
                    }
                    return new ObliczanieGabarytuPaczkomatu(maksymalneWymiaryPaczki).WyznaczGabarytPaczkomatu(podpaczki[0].Dlugosc, podpaczki[0].Szerokosc, podpaczki[0].Wysokosc);
                }
                else if (podpaczki.Count == 0) {
                    string blad = "Brak lub niepoprawne ustawienia pobierania danych z pól zewnętrznych Sello (ikonka koła zębatego -> PROGRAM -> DEFINICJE PODPACZEK)" + Environment.NewLine + "Wpisz lub zeskanuj gabaryt paczkomatu:";
                    return WyborGabarytuPaczkomatuFactory.Get().Wybierz(blad);
                }
                else {
                    // Any other case prompts with the summed count. For example, definitions with
                    // counts 1 and 2 report "(3)".
                    var czesc1 = podpaczki.Sum(x => x.Liczba);
                    return WyborGabarytuPaczkomatuFactory.Get().Wybierz($"Wyznaczona liczba paczek ({czesc1}) jest większa niż 1.");
                }
            }
            else if (typZWagi) {
                GabarytZWagi gabarytZWagi = new GabarytZWagi(zakresyWag);
                TypPaczkiPaczkomat nowyTypPaczkomat;
                // Any exception from Wyznacz becomes an operator prompt that shows the exception
                // message.
                try {
                    nowyTypPaczkomat = gabarytZWagi.Wyznacz(paczka.WagaTowaru);
                }
                catch (Exception ex) {
                    string blad = ex.Message + Environment.NewLine + "Wpisz lub zeskanuj gabaryt paczkomatu:";
                    nowyTypPaczkomat = WyborGabarytuPaczkomatuFactory.Get().Wybierz(blad);
                }
                return nowyTypPaczkomat;
            }
            return domyslnyTyp;
        }

        /// <summary>
        /// Composes the external number from the same parts, in the same order and with the same
        /// separator as GetReferencja.
        /// </summary>
        private static string GetNumerZewnetrzny(RekordPaczkiSello paczka, UstawieniaPaczkomat ust) {
            List<string> skladowe = new List<string>();

            if (!string.IsNullOrWhiteSpace(ust.StalyOpisZawartosci)) {
                skladowe.Add(ust.StalyOpisZawartosci);
            }
            if (ust.DodajNumerPaczkiDoOpisuZawartosci) {
                skladowe.Add(paczka.SymbolPaczki);
            }
            if (ust.DodajNumerParagonuDoOpisuZawartosci) {
                skladowe.Add(paczka.NumerParagonu);
            }
            if (ust.DodajNickDoOpisuZawartosci) {
                skladowe.Add(paczka.NickKupujacego);
            }
            if (ust.DodajNumerAukcjiDoOpisuZawartosci) {
                skladowe.Add(paczka.NumerAukcji);
            }
            if (ust.DodajTytulAukcjiDoOpisuZawartosc) {
                skladowe.Add(paczka.TytulAukcji);
            }
            if (ust.DodajSymboleTowarowDoOpisuZawartosci) {
                skladowe.Add(SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));
            }

            return Laczenie.ZlaczStringi(skladowe, " ;");
        }
    }
}
