/*
 * Turns one parcel record (RekordPaczkiSello) into a ShipX shipment list for one of three export
 * methods: InPostAllegroMiniPaczka, InPostShipXAllegroPaczkomaty or InPostShipXAllegroKurier.
 * Konwertuj picks the concrete list type from metoda and fills it in the same general order each
 * time: sender from the account, recipient from the record's address, parcels, reference text,
 * dispatch mode, cash-on-delivery and, for two methods, insurance. Parcel weight and size come
 * from settings, from the record, or from the operator through input windows, so a conversion can
 * stop to ask for input. Any other method throws.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.SELLO.DO_PACZKOMAT;
using DorvaTor.SELLO.MODEL;
using DorvaTor.View.PRZEWOZNIK.COMON;
using System;
using System.Collections.Generic;

namespace DorvaTor.SELLO.DO_ALLEGRO_INPOST
{
    public class SelloDoAllegroInPostShipx
    {
        /// <summary>
        /// Each call builds a new list object and returns it. The mini-parcel branch reads the
        /// settings whose names end in Mini. The locker branch reads the settings without that
        /// suffix, and the courier branch reads the shared parcel settings.
        /// </summary>
        public static ListInPostShipX Konwertuj(RekordPaczkiSello dokument, 
            KontoInPostShipX konto, SelloDoAllegroInPostUstawienia ustawienia, MetodaEksportuEnum metoda, DanePodpaczekWgDefinicjiSello definicjePaczek)
        {
            if (metoda == MetodaEksportuEnum.InPostAllegroMiniPaczka)
            {
                var list = new ListInPostMiniPaczkaAllegro();
                list.MetodaEksportu = metoda;
                // Stores the record's source data and import date together with the account on the
                // list.
                list.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);

                list.Nadawca = konto.Nadawca;
                list.Odbiorca = PaczkaDoListPaczkomatShipx.GetOdbiorca(dokument.GetAdresOdbiorcy());
                // Builds the single sub-parcel from the Mini settings. This can open windows that
                // ask the operator for weight or dimensions.
                list.Podpaczki = GetPodpaczkiMini(dokument, ustawienia, metoda);

                // The list number starts out empty, because this conversion never assigns one.
                list.NumerListu = string.Empty;
                list.Referencja = GetNumerZewnetrzny(dokument, ustawienia);
                list.IdTransakcjiAllegro = dokument.IdFormularzaAllegro;
                list.IdUzytkownikaAllegro = dokument.IdUzytkownikaAllegro;

                // When the account is set to send from a parcel locker, that choice wins over the
                // default dispatch mode in the settings.
                if (konto.NadanieWPaczkomacie)
                {
                    list.SposobNadania = SposobNadaniaPrzesylki.NadanieWPaczkomacie;
                }
                else
                {
                    list.SposobNadania = ustawienia.DomyslnySposobNadaniaPrzesylki;
                }

                // The currency comes from the record. A null or empty value falls back to
                // DomyslnaWaluta, so with Waluta "" and a default of "PLN" the amount is sent in
                // "PLN".
                list.Pobranie = new KwotaInPost();
                list.Pobranie.Kwota = dokument.KwotaPobrania;
                list.Pobranie.Waluta = dokument.Waluta;
                if (string.IsNullOrEmpty(list.Pobranie.Waluta))
                {
                    list.Pobranie.Waluta = ustawienia.DomyslnaWaluta;
                }

                list.Pobranie = new KwotaInPost();
                list.Pobranie.Kwota = dokument.KwotaPobrania;
                list.Pobranie.Waluta = dokument.Waluta;
                if (string.IsNullOrEmpty(list.Pobranie.Waluta))
                {
                    list.Pobranie.Waluta = ustawienia.DomyslnaWaluta;
                }

                // The insurance flags are tested in order, and the first one that is true sets the
                // amount. If none is true, Kwota keeps whatever value a new KwotaInPost starts
                // with. The currency is set in every case.
                list.Ubezpieczenie = new KwotaInPost();
                if (ustawienia.UbezpieczenieZSelloMiniPaczka)
                {
                    list.Ubezpieczenie.Kwota = dokument.KwotaUbezpieczenia;
                }
                else if (ustawienia.UbezpieczenieStaleMiniPaczka)
                {
                    list.Ubezpieczenie.Kwota = ustawienia.StalaKwotaUbezpieczeniaMiniPaczka;
                }
                else if (ustawienia.UbezpieczenieZWartosciTransakcjiMiniPaczka)
                {
                    list.Ubezpieczenie.Kwota = dokument.WartoscTransakcji;
                }
                list.Ubezpieczenie.Waluta = dokument.Waluta;
                if (string.IsNullOrEmpty(list.Ubezpieczenie.Waluta))
                {
                    list.Ubezpieczenie.Waluta = ustawienia.DomyslnaWaluta;
                }
                list.Usluga = UslugaInPostShipX.PoleconyAllegro;
                return list;
            }
            else if (metoda == MetodaEksportuEnum.InPostShipXAllegroPaczkomaty)
            {
                var list = new ListInPostPaczkomatyAllegro();

                list.Nadawca = konto.Nadawca;
                list.Odbiorca = PaczkaDoListPaczkomatShipx.GetOdbiorca(dokument.GetAdresOdbiorcy());
                // The locker size is worked out from the record and a long list of detection
                // settings and parcel definitions. Only its ToString() text is kept, as the
                // template of the one sub-parcel. No weight or dimensions are set for lockers.
                var paczkomatTyp = PaczkaDoListPaczkomat.GetTypPaczki(dokument, ustawienia.RozpoznanieTypuPaczki, ustawienia.StosujDomyslnyTypPaczki, ustawienia.TypPaczki,
                    ustawienia.RozpoznanieTypuPaczkiZRozmiaru, ustawienia.TypPaczkiPaczkomatWprowadzanyPrzezOperatora, ustawienia.TypPaczkiObliczanyZPolZewnetrznych, ustawienia.MaksymalneWymiaryPaczki,
                    ustawienia.TypZWagi, ustawienia.TypZWagiZakresy, definicjePaczek);
                list.Podpaczki = new List<PodpaczkaInPostShipX>() { new PodpaczkaInPostShipX() {
                    Szablon = paczkomatTyp.ToString()
                } };

                list.NumerListu = string.Empty;
                list.Referencja = GetNumerZewnetrzny(dokument, ustawienia);
                list.IdTransakcjiAllegro = dokument.IdFormularzaAllegro;
                list.IdUzytkownikaAllegro = dokument.IdUzytkownikaAllegro;

                if (konto.NadanieWPaczkomacie)
                {
                    list.SposobNadania = SposobNadaniaPrzesylki.NadanieWPaczkomacie;
                    // The sending locker is copied only when dispatch is from a locker. Otherwise
                    // PaczkomatNadawczy is left unset.
                    list.PaczkomatNadawczy = konto.PaczkomatNadawczy;
                }
                else
                {
                    list.SposobNadania = ustawienia.DomyslnySposobNadaniaPrzesylki;
                }

                // The destination locker is read from the record itself.
                list.PaczkomatDocelowy = PaczkaDoListPaczkomatShipx.GetPaczkomat(dokument);

                list.Pobranie = new KwotaInPost();
                list.Pobranie.Kwota = dokument.KwotaPobrania;
                list.Pobranie.Waluta = dokument.Waluta;
                if (string.IsNullOrEmpty(list.Pobranie.Waluta))
                {
                    list.Pobranie.Waluta = ustawienia.DomyslnaWaluta;
                }

                // This branch uses the insurance flags without the Mini suffix, but follows the
                // same first-match order and the same currency fallback as the mini-parcel branch.
                list.Ubezpieczenie = new KwotaInPost();
                if (ustawienia.UbezpieczenieZSello)
                {
                    list.Ubezpieczenie.Kwota = dokument.KwotaUbezpieczenia;
                }
                else if (ustawienia.UbezpieczenieStale)
                {
                    list.Ubezpieczenie.Kwota = ustawienia.StalaKwotaUbezpieczenia;
                }
                else if (ustawienia.UbezpieczenieZWartosciTransakcji)
                {
                    list.Ubezpieczenie.Kwota = dokument.WartoscTransakcji;
                }
                list.Ubezpieczenie.Waluta = dokument.Waluta;
                if (string.IsNullOrEmpty(list.Ubezpieczenie.Waluta))
                {
                    list.Ubezpieczenie.Waluta = ustawienia.DomyslnaWaluta;
                }
                list.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
                list.MetodaEksportu = metoda;
                list.Usluga = UslugaInPostShipX.PaczkomatyStandard;
                return list;
            }
            else if (metoda == MetodaEksportuEnum.InPostShipXAllegroKurier)
            {
                // The courier list gets cash-on-delivery but no insurance and no destination
                // locker.
                var list = new ListInPostShipXKurierAllegro();

                list.Nadawca = konto.Nadawca;
                list.Odbiorca = PaczkaDoListPaczkomatShipx.GetOdbiorca(dokument.GetAdresOdbiorcy());
                list.Podpaczki = GetPodpaczki(dokument, ustawienia, metoda);

                list.NumerListu = string.Empty;
                list.Referencja = GetNumerZewnetrzny(dokument, ustawienia);
                list.IdTransakcjiAllegro = dokument.IdFormularzaAllegro;
                list.IdUzytkownikaAllegro = dokument.IdUzytkownikaAllegro;

                if (konto.NadanieWPaczkomacie)
                {
                    list.SposobNadania = SposobNadaniaPrzesylki.NadanieWPaczkomacie;
                }
                else
                {
                    list.SposobNadania = ustawienia.DomyslnySposobNadaniaPrzesylki;
                }

                list.Pobranie = new KwotaInPost();
                list.Pobranie.Kwota = dokument.KwotaPobrania;
                list.Pobranie.Waluta = dokument.Waluta;
                if (string.IsNullOrEmpty(list.Pobranie.Waluta))
                {
                    list.Pobranie.Waluta = ustawienia.DomyslnaWaluta;
                }
                list.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
                list.MetodaEksportu = metoda;
                list.Usluga = UslugaInPostShipX.KurierStandard;
                return list;
            }
            else
            {
                // Any export method other than the three handled above ends here with
                // NotImplementedException.
                throw new System.NotImplementedException($"Brak zaimplementowanej metody konwersji dla ShipX dla metody: {metoda}");
            }
        }

        /// <summary>
        /// Builds exactly one sub-parcel. Weight comes from the first match of: the record's goods
        /// weight, operator entry, or the default weight. Operator entry needs both the settings
        /// flag and the AdminPrefs feature flag to be on, so with only the settings flag on, the
        /// default weight is used. If no dimension option applies, the dimensions stay unset.
        /// </summary>
        static List<PodpaczkaInPostShipX> GetPodpaczki(RekordPaczkiSello paczka, SelloDoAllegroInPostUstawienia ustawienia, MetodaEksportuEnum metoda)
        {
            var podpaczka = new PodpaczkaInPostShipX();
            if (ustawienia.WagaZPozycjiDokumentu)
            {
                podpaczka.Waga = paczka.WagaTowaru;
            }
            else if (ustawienia.WagaWpisywanaPrzezOperatora && AdminPrefs.Instance.FunkcjeWWersjach.SelloWpisywanieWagiPrzesylkiPrzezOperatora)
            {
                // Gets an input view from the factory. The value its Wpisz returns becomes the
                // weight.
                var view = WpisanieWagiPrzesylkiFactory.Get();
                podpaczka.Waga = view.Wpisz();
            }
            else
            {
                podpaczka.Waga = ustawienia.DomyslnaWagaPaczki; //celowo nie z if
            }
            // Default dimensions take precedence over the record's dimensions, and those take
            // precedence over operator entry.
            if (ustawienia.WstawiajDomyslneWymiary)
            {
                podpaczka.Dlugosc = ustawienia.DomyslnaDlugosc;
                podpaczka.Wysokosc = ustawienia.DomyslnaWysokosc;
                podpaczka.Szerokosc = ustawienia.DomyslnaSzerokosc;
            }
            else if (ustawienia.WymiaryPobieranezSelloKurier)
            {
                podpaczka.Dlugosc = paczka.Dlugosc;
                podpaczka.Wysokosc = paczka.Wysokosc;
                podpaczka.Szerokosc = paczka.Szerokosc;
            }
            else if (ustawienia.WymiaryWpisywanePrzezOperatora && AdminPrefs.Instance.FunkcjeWWersjach.SelloWpisaniewWymiarowPrzezOperatora)
            {
                var view = WpisanieWymiarowPaczkiFactory.Get();
                WymiaryPaczki result = view.Wpisz();
                podpaczka.Dlugosc = result.Dlugosc;
                podpaczka.Wysokosc = result.Wysokosc;
                podpaczka.Szerokosc = result.Szerokosc;
            }

            return new List<PodpaczkaInPostShipX>() { podpaczka };
        }

        /// <summary>
        /// Works like GetPodpaczki but reads the Mini settings. One difference: the default weight
        /// is applied only when WstawiajWageDomyslnaMini is set, so if no weight option matches,
        /// Waga is left unset.
        /// </summary>
        static List<PodpaczkaInPostShipX> GetPodpaczkiMini(RekordPaczkiSello paczka, SelloDoAllegroInPostUstawienia ustawienia, MetodaEksportuEnum metoda)
        {
            var podpaczka = new PodpaczkaInPostShipX();
            if (ustawienia.WagaZPozycjiDokumentuMini)
            {
                podpaczka.Waga = paczka.WagaTowaru;
            }
            else if (ustawienia.WagaWpisywanaPrzezOperatoraMini && AdminPrefs.Instance.FunkcjeWWersjach.SelloWpisywanieWagiPrzesylkiPrzezOperatora)
            {
                var view = WpisanieWagiPrzesylkiFactory.Get();
                podpaczka.Waga = view.Wpisz();
            }
            else if (ustawienia.WstawiajWageDomyslnaMini)
            {
                podpaczka.Waga = ustawienia.DomyslnaWagaPaczkiMini;
            }
            if (ustawienia.WstawiajDomyslneWymiaryMini)
            {
                podpaczka.Dlugosc = ustawienia.DomyslnaDlugoscMini;
                podpaczka.Wysokosc = ustawienia.DomyslnaWysokoscMini;
                podpaczka.Szerokosc = ustawienia.DomyslnaSzerokoscMini;
            }
            else if (ustawienia.WymiaryPobieranezSelloMini)
            {
                podpaczka.Dlugosc = paczka.Dlugosc;
                podpaczka.Wysokosc = paczka.Wysokosc;
                podpaczka.Szerokosc = paczka.Szerokosc;
            }
            else if (ustawienia.WymiaryWpisywanePrzezOperatoraMini && AdminPrefs.Instance.FunkcjeWWersjach.SelloWpisaniewWymiarowPrzezOperatora)
            {
                var view = WpisanieWymiarowPaczkiFactory.Get();
                WymiaryPaczki result = view.Wpisz();
                podpaczka.Dlugosc = result.Dlugosc;
                podpaczka.Wysokosc = result.Wysokosc;
                podpaczka.Szerokosc = result.Szerokosc;
            }

            return new List<PodpaczkaInPostShipX>() { podpaczka };
        }

        /// <summary>
        /// Builds the reference text from parts in a fixed order: the fixed description, then
        /// parcel symbol, receipt number, buyer nick, auction number, auction title and goods
        /// symbols. Each part after the first is added whenever its flag is on, even if the record
        /// value is empty.
        /// </summary>
        static string GetNumerZewnetrzny(RekordPaczkiSello paczka, SelloDoAllegroInPostUstawienia ust)
        {
            var numer = new List<string>();

            // The fixed description is skipped when it is null, empty or whitespace.
            if (!String.IsNullOrWhiteSpace(ust.StalyOpisZawartosci))
            {
                numer.Add(ust.StalyOpisZawartosci);
            }
            if (ust.DodajNumerPaczkiDoOpisuZawartosci)
            {
                numer.Add(paczka.SymbolPaczki);
            }
            if (ust.DodajNumerParagonuDoOpisuZawartosci)
            {
                numer.Add(paczka.NumerParagonu);
            }
            if (ust.DodajNickDoOpisuZawartosci)
            {
                numer.Add(paczka.NickKupujacego);
            }
            if (ust.DodajNumerAukcjiDoOpisuZawartosci)
            {
                numer.Add(paczka.NumerAukcji);
            }
            if (ust.DodajTytulAukcjiDoOpisuZawartosc)
            {
                numer.Add(paczka.TytulAukcji);
            }
            if (ust.DodajSymboleTowarowDoOpisuZawartosci)
            {
                // All goods symbols are first joined with ";" into a single part, which then
                // counts as one item in the final join.
                numer.Add(SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));
            }
            // The collected parts are passed to ZlaczStringi with the separator " ;".
            return ModelSTD.UTILS.Laczenie.ZlaczStringi(numer, " ;");
        }
    }
}
