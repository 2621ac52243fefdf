/*
 * Converts a Subiekt GT document into a Geis consignment. Konwetuj picks the distribution channel
 * from the export method, then fills in the source data, sender, recipient, contact, services,
 * subparcels, pickup date and a new identifier. It also adds reference and external numbers and
 * notes. Subparcels come either from package definitions or as one parcel built from settings. The
 * helpers are static and keep no state, reading only the arguments they are given, and the channel
 * must be set before the subparcel helpers run because they branch on it.
 */
namespace DorvaTor.SUBIEKT_GT.DO_GEIS {

    using DorvaTor.ModelSTD.COMMON.ENUMS;
    using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
    using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
    using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS.ENUMS;
    using DorvaTor.ModelSTD.USTAWIENIA;
    using DorvaTor.SUBIEKT_GT.INTERFEJSY;
    using DorvaTor.SUBIEKT_GT.MODEL;
    using DorvaTor.SUBIEKT_GT.MODEL.PACZKI;
    using System;
    using System.Collections.Generic;

    public class SubiektGtDoGeis {


        /// <summary>
        /// Builds and returns a new ListGeis. The channel is assigned first because both subparcel
        /// builders receive list.KanalDystrybucji and fill in Cargo-only fields from it.
        /// </summary>
        public static ListGeis Konwetuj(DokumentSubiektGT dokument, SubiektGtDoGeisUstawienia ustawienia, KontoGeis konto, MetodaEksportuEnum metoda, IZwracajacyPozycjeDokumentuSubiektGt pozycje, DefinicjePaczekSubiektGtService definicjePaczek, MapowanieRodzajuOpakowaniaService mapowanieRodzajuPaczek) {


            ListGeis list = new ListGeis();

            // Geis maps to the Parcel channel and GeisCargo to Cargo. Any other export method
            // throws before anything is filled in.
            if(metoda == MetodaEksportuEnum.Geis) {
                list.KanalDystrybucji = KanalDystrybucjiGeis.Parcel;
            } else if(metoda == MetodaEksportuEnum.GeisCargo) {
                list.KanalDystrybucji = KanalDystrybucjiGeis.Cargo;
            } else {
                throw new NotImplementedException($"Nie da sie skonwertować metody {metoda} na {nameof(list.KanalDystrybucji)}");
            }

            list.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.DataImportu, konto);
            list.MetodaEksportu = metoda;
            list.InnyAdresNadawcy = konto.InneDaneNadawcy;
            // When the account has no separate sender data, an empty AdresGeis is assigned rather
            // than leaving Nadawca unset.
            if(konto.InneDaneNadawcy) {
                list.Nadawca = konto.DaneNadawcy;
            } else {
                list.Nadawca = new AdresGeis();
            }

            list.Odbiorca = GetOdbiorca(dokument.AdresDostawy, ustawienia.DomyslnyKodKraju);
            list.KontaktOdbiorcy = GetKontaktOdbiorcy(dokument.AdresDostawy);
            list.Uslugi = GetUslugi(dokument, ustawienia);

            // With CzyPaczkiZDefinicji, subparcels come from package definitions and the document
            // items. Otherwise a single parcel is built from document weight or default settings.
            if(ustawienia.CzyPaczkiZDefinicji) {
                list.Podpaczki = GetPodpaczkiZDefinicji(dokument, ustawienia, list.KanalDystrybucji, pozycje, definicjePaczek, mapowanieRodzajuPaczek);
            } else {
                list.Podpaczki = GetPodpaczki(dokument, ustawienia, list.KanalDystrybucji);
            }

            // The pickup date comes from the date settings held in the export settings.
            var wyznaczenie = new WyznaczenieDatyService(ustawienia.GetUstawieniaDatyOdbioru());
            list.DataOdbioru = wyznaczenie.Wyznacz();

            // Formatted with "N", the GUID is 32 hexadecimal digits with no hyphens.
            list.Guid = Guid.NewGuid().ToString("N").Replace("-", "");

            list.NumerReferencyjny = GetNumerReferencyjny(dokument, ustawienia);
            list.NumerZewnetrzny = GetNumerZewnetrzny(dokument, ustawienia);
            list.UwagiDlaOdbiorcy = GetUwagiDlaOdbiorcy(dokument, ustawienia);
            // Driver notes are always left empty by this conversion.
            list.UwagiDlaKierowcy = string.Empty;
            return list;

        }

        /// <summary>
        /// Puts the default recipient notes first, then the document title, and joins the parts
        /// with "; ". If a regex is configured, only its first match in the title is added. For
        /// example, default "Fragile", title "Order 123" and regex \d+ give the parts "Fragile" and
        /// "123".
        /// </summary>
        private static string GetUwagiDlaOdbiorcy(DokumentSubiektGT dokument, SubiektGtDoGeisUstawienia ustawienia) {
            var lista = new List<string>();
            if(!string.IsNullOrWhiteSpace(ustawienia.DomyslneUwagiDlaOdbiorcy)) {
                lista.Add(ustawienia.DomyslneUwagiDlaOdbiorcy);
            }
            if(ustawienia.DodajTytulDokumentuDoUwagDlaOdbiorcy && !string.IsNullOrWhiteSpace(dokument.DokumentTytul)) {
                if(!string.IsNullOrWhiteSpace(ustawienia.DodajTytulDokumentuDoUwagDlaOdbiorcyRegex)) {
                    var match = System.Text.RegularExpressions.Regex.Match(dokument.DokumentTytul, ustawienia.DodajTytulDokumentuDoUwagDlaOdbiorcyRegex);
                    // If the regex finds nothing, the title is left out entirely rather than added
                    // whole.
                    if(match.Success) {
                        lista.Add(match.Value);
                    }

                } else {
                    lista.Add(dokument.DokumentTytul);
                }
            }


            return ModelSTD.UTILS.Laczenie.ZlaczStringi(lista, "; ");
        }

        /// <summary>
        /// Joins up to four document numbers with "; " in a fixed order: full, source, final,
        /// original. Each is switched on by its own setting, and values are added without checking
        /// whether they are empty.
        /// </summary>
        private static string GetNumerZewnetrzny(DokumentSubiektGT dokument, SubiektGtDoGeisUstawienia ustawienia) {
            var lista = new List<string>();

            if(ustawienia.DodajNumerDOkumentuDoNrZew) {
                lista.Add(dokument.NumerPelny);
            }

            if(ustawienia.DodajNumerZrodlowyDoNrZew) {
                lista.Add(dokument.NumerZrodlowy);
            }
            if(ustawienia.DodajNumerKoncowyDoNrZew) {
                lista.Add(dokument.NumerKoncowy);
            }
            if(ustawienia.DodajNumerOryginaluDoNrZew) {
                lista.Add(dokument.NumerOryginalu);
            }

            return ModelSTD.UTILS.Laczenie.ZlaczStringi(lista, "; ");
        }

        /// <summary>
        /// Same order and separator as the external number, but controlled by a separate set of
        /// flags. The reference number and external number can therefore hold different
        /// combinations.
        /// </summary>
        private static string GetNumerReferencyjny(DokumentSubiektGT dokument, SubiektGtDoGeisUstawienia ustawienia) {
            var lista = new List<string>();

            if(ustawienia.DodajNumerDOkumentuDoNrRef) {
                lista.Add(dokument.NumerPelny);
            }

            if(ustawienia.DodajNumerZrodlowyDoNrRef) {
                lista.Add(dokument.NumerZrodlowy);
            }
            if(ustawienia.DodajNumerKoncowyDoNrRef) {
                lista.Add(dokument.NumerKoncowy);
            }
            if(ustawienia.DodajNumerOryginaluDoNrRef) {
                lista.Add(dokument.NumerOryginalu);
            }

            return ModelSTD.UTILS.Laczenie.ZlaczStringi(lista, "; ");
        }

        /// <summary>
        /// Takes the contact name and email straight from the delivery address. The phone number
        /// goes through TelefonGeis.OczyscIDodaj48 before it is stored.
        /// </summary>
        private static KontaktGeis GetKontaktOdbiorcy(AdresSubiektGt adresDostawy) {
            return new KontaktGeis {
                Nazwa = adresDostawy.Nazwa,
                Email = adresDostawy.Email,
                Telefon = TelefonGeis.OczyscIDodaj48(adresDostawy.Telefon)
            };
        }

        /// <summary>
        /// Expands each package definition into Liczba separate subparcels, each counted as one
        /// piece carrying the single-package weight. For example, Liczba 3 with WagaPojedynczej 2.5
        /// yields three entries of 2.5 each, and a Liczba of zero or less yields none.
        /// </summary>
        private static List<PodpaczkaGeis> GetPodpaczkiZDefinicji(DokumentSubiektGT dokument, SubiektGtDoGeisUstawienia ustawienia, KanalDystrybucjiGeis kanal, IZwracajacyPozycjeDokumentuSubiektGt pozycje, DefinicjePaczekSubiektGtService definicjePaczek, MapowanieRodzajuOpakowaniaService mapowanieRodzajuPaczek) {
            var lista = new List<PodpaczkaGeis>();

            foreach(var danePaczki in definicjePaczek.GetPodpaczki(dokument, pozycje)) {

                for(int i = 0; i < danePaczki.Liczba; i++) {
                    var paczka = new PodpaczkaGeis();

                    paczka.LiczbaSztuk = 1;
                    paczka.Waga = danePaczki.WagaPojedynczej;
                    paczka.Opis = string.Empty;
                    // Only the Cargo channel gets a handling-unit code, dimensions and volume.
                    // Parcel subparcels keep their defaults for these fields.
                    if(kanal == KanalDystrybucjiGeis.Cargo) {
                        paczka.KodJednostkiManipulacyjnej = ustawienia.DomyslnaJednostkaCargo;
                        // A non-blank package kind replaces the default Cargo unit with the code
                        // mapped for the Geis interface.
                        if(!string.IsNullOrWhiteSpace(danePaczki.Rodzaj)) {
                            var rodzajPaczki = (RodzajPaczkiInterfejsuGeis)mapowanieRodzajuPaczek.GetTyp<RodzajPaczkiInterfejsuGeis>(danePaczki.Rodzaj, ModelSTD.COMON.ENUMS.InterfejsPrzewoznika.Geis);
                            paczka.KodJednostkiManipulacyjnej = rodzajPaczki.KodJednostkiManipulacyjnej;
                        }
                        paczka.Dlugosc = danePaczki.Dlugosc;
                        paczka.Szerokosc = danePaczki.Szerokosc;
                        paczka.Wysokosc = danePaczki.Wysokosc;
                        // Volume is computed only after all three dimensions have been copied onto
                        // the subparcel.
                        paczka.Objetosc = ObliczanieObjetosciGeis.Oblicz(paczka.Dlugosc, paczka.Szerokosc, paczka.Wysokosc);
                    }

                    lista.Add(paczka);
                }
            }

            return lista;
        }

        /// <summary>
        /// Always returns a list with exactly one subparcel. Document weight takes precedence over
        /// the default weight, and if neither flag is set, Waga keeps its initial value.
        /// </summary>
        private static List<PodpaczkaGeis> GetPodpaczki(DokumentSubiektGT dokument, SubiektGtDoGeisUstawienia ustawienia, KanalDystrybucjiGeis kanal) {
            var paczka = new PodpaczkaGeis();


            paczka.LiczbaSztuk = 1;
            if(ustawienia.WagaZDokumentu) {
                paczka.Waga = dokument.WagaPozycji;
            } else if(ustawienia.WsatwiajDomyslnaWage) {
                paczka.Waga = ustawienia.DomyslnaWaga;
            }

            paczka.Opis = string.Empty;
            if(kanal == KanalDystrybucjiGeis.Cargo) {
                paczka.KodJednostkiManipulacyjnej = ustawienia.DomyslnaJednostkaCargo;
                paczka.Dlugosc = ustawienia.DomyslnaDlugoscCargo;
                paczka.Szerokosc = ustawienia.DomyslnaSzerokoscCargo;
                paczka.Wysokosc = ustawienia.DomyslnaWysokoscCargo;
                // Dimensions here come from the Cargo defaults in the settings, not from the
                // document.
                paczka.Objetosc = ObliczanieObjetosciGeis.Oblicz(paczka.Dlugosc, paczka.Szerokosc, paczka.Wysokosc);
            }

            return new List<PodpaczkaGeis> { paczka };
        }

        /// <summary>
        /// Fills in cash on delivery, insurance, private-address and notification services from the
        /// document and settings. Each phone-dependent service reuses the delivery address phone.
        /// </summary>
        private static UslugiGeis GetUslugi(DokumentSubiektGT dokument, SubiektGtDoGeisUstawienia ustawienia) {
            var uslugi = new UslugiGeis();

            uslugi.KwotaPobrania = dokument.KwotaPobrania;
            // Express cash on delivery is only considered for a positive amount. A zero or
            // negative amount leaves PobranieExpres at its default even if the setting is on.
            if(dokument.KwotaPobrania > decimal.Zero) {
                uslugi.PobranieExpres = ustawienia.UstawiajPobranieExpress;
            }
            uslugi.NumerRachunkuBankowego = ustawienia.NumerRachunkuBankowego;
            // A blank document currency falls back to the default currency, and the same rule is
            // used for the insurance currency below.
            uslugi.WalutaPobrania = !string.IsNullOrWhiteSpace(dokument.Waluta) ? dokument.Waluta : ustawienia.DomyslnaWaluta;
            // Insured value from the document takes precedence over the default insurance amount.
            // With neither flag set, KwotaUbezpieczenia is not assigned.
            if(ustawienia.UbezpieczenieZWartosci) {
                uslugi.KwotaUbezpieczenia = dokument.Wartosc;
            } else if(ustawienia.WstawiajDomyslneUBezpieczenie) {
                uslugi.KwotaUbezpieczenia = ustawienia.DomyslnaKwotaUbezpieczenie;
            }

            uslugi.WalutaUbezpieczenia = !string.IsNullOrWhiteSpace(dokument.Waluta) ? dokument.Waluta : ustawienia.DomyslnaWaluta;

            // The B2C phone number is filled in only when the private-address service is selected.
            uslugi.AdresPrywatnyB2C = ustawienia.ZaznaczAdresPrywatnyB2C;
            if(ustawienia.ZaznaczAdresPrywatnyB2C) {
                uslugi.AdresPrywatnyB2CTel = TelefonGeis.OczyscIDodaj48(dokument.AdresDostawy.Telefon);
            }

            uslugi.AwizacjaSmsDostawy = ustawienia.ZaznaczAwizacjaSmsDostawy;
            if(uslugi.AwizacjaSmsDostawy) {
                uslugi.AwizacjaSmsDostawyTel = TelefonGeis.OczyscIDodaj48(dokument.AdresDostawy.Telefon);
            }

            uslugi.AwizacjaTelefonicznaDostawy = ustawienia.ZaznaczAwizacjaTelDostawy;
            if(uslugi.AwizacjaTelefonicznaDostawy) {
                uslugi.AwizacjaTelefonicznaDostawyTel = TelefonGeis.OczyscIDodaj48(dokument.AdresDostawy.Telefon);
            }

            // Niestandard is only ever set to true here, never explicitly cleared.
            if(ustawienia.DomyslnyNiestandard) {
                uslugi.Niestandard = true;
            }

            return uslugi;
        }


        /// <summary>
        /// Builds the recipient address, splitting long names across two fields and joining the
        /// street, house and flat numbers into one street line.
        /// </summary>
        private static AdresGeis GetOdbiorca(AdresSubiektGt adresDostawy, string domyslnyKodKraju) {
            var odbiorca = new AdresGeis();

            var nazwa = adresDostawy.Nazwa;
            // Names over 50 characters are split into the first 50 characters and the remainder,
            // with no limit on the second part. For example, a 70-character name gives 50 and 20.
            // Nazwa must not be null, since Length is read directly.
            if(nazwa.Length > 50) {
                odbiorca.Nazwa1 = nazwa.Substring(0, 50);
                odbiorca.Nazwa2 = nazwa.Substring(50);
            } else {
                odbiorca.Nazwa1 = nazwa;
            }

            odbiorca.Ulica = Model.UTILS.StringUtils.GetUlicaZNumerem(adresDostawy.Ulica, adresDostawy.NumerDomu, adresDostawy.NumerLokalu);
            odbiorca.KodPocztowy = adresDostawy.KodPocztowy;
            // A blank country code in the delivery address is replaced by the default country code
            // from the settings.
            odbiorca.KodKraju = !string.IsNullOrWhiteSpace(adresDostawy.KodKraju) ? adresDostawy.KodKraju : domyslnyKodKraju;
            odbiorca.Miasto = adresDostawy.Miasto;
            return odbiorca;
        }
    }
}
