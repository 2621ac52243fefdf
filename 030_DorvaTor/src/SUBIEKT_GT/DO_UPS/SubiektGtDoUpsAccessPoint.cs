/*
 * Turns a Subiekt GT document into a UPS Access Point shipment, following the same steps as the
 * standard UPS conversion and adding a pickup point. Go records the source data with the moment of
 * conversion as its timestamp, takes the sender from the account, and fills the recipient. It then
 * sets a service code that may depend on the recipient's country, followed by the pickup point,
 * one parcel, services, description and references. The pickup point is cut out of the document's
 * note with regular expressions taken from the settings. The helpers read only the document and
 * the settings, so nothing is shared between calls.
 */
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.PRZEWOZNIK.UPS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace DorvaTor.SUBIEKT_GT.DO_UPS
{
    public class SubiektGtDoUpsAccessPoint
    {

        public static ListUps Go(DokumentSubiektGT dokument, SubiektGtDoUpsAccessPointUstawienia ustawienia,
            KontoUps konto) {
            var list = new ListUps();
            // The timestamp stored with the source data is the current time at conversion. This
            // differs from the standard conversion, which passes the document's import date.
            list.ZapiszDaneZrodla(dokument.GetDaneZrodla(), DateTime.Now, konto);

            list.MetodaEksportu = ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.UpsAccessPoint;
            list.Nadawca = konto.DaneNadawcy;

            list.Odbiorca = GetOdbiorca(dokument, ustawienia);

            list.WylaczWalidacjeAdresu = ustawienia.WylaczajWalidacjeAdresu;

            // A fixed default code takes precedence. The country-based default is looked up with
            // the AccessPoint export method and the recipient's country, so the recipient must
            // already be set at this point.
            if (ustawienia.CzyDomyslnaUsluga) {
                list.KodUslugi = ustawienia.DomyslnyKodUslugi;
            }
            else if (ustawienia.CzyDomyslnaUslugaDlaKraju) {
                list.KodUslugi = KodUslugiUps.GetDomyslna(list.MetodaEksportu, list.Odbiorca.Adres.KodKraju,
                    konto.DostepneUslugi, konto.DostepneUslugiAccessPoint);
            }

            list.PunktOdbioru = GetPunktOdbioru(dokument, ustawienia);

            list.Podpaczki = GetPodpaczki(dokument, ustawienia);

            list.Uslugi = GetUslugi(dokument, ustawienia);

            list.Opis = GetOpis(dokument, ustawienia);
            list.Referencja1 = GetReferencja1(dokument, ustawienia);
            list.Referencja2 = GetReferencja2(dokument, ustawienia);

            return list;

        }

        /// <summary>
        /// When PunktOdbioruZUwag is off, an empty PlacowkaUps is returned. Otherwise each field
        /// has its own pattern, and a blank pattern or a failed match leaves that field unset. For
        /// example, the pattern [A-Z]{2}\d{5} on the note "Point PL12345 Main St" sets Id to
        /// "PL12345".
        /// </summary>
        private static PlacowkaUps GetPunktOdbioru(DokumentSubiektGT dokument, SubiektGtDoUpsAccessPointUstawienia ustawienia) {
            if (ustawienia.PunktOdbioruZUwag) {
                var placowka = new PlacowkaUps();
                if (!string.IsNullOrWhiteSpace(ustawienia.PunktOdbioruZUwagIdRegex)) {
                    // match.Value is the whole first match, not a capture group. To take only part
                    // of the note, the pattern itself must match just that part, for example with
                    // a lookbehind such as (?<=ID:)\S+.
                    Match match = Regex.Match(dokument.Uwaga, ustawienia.PunktOdbioruZUwagIdRegex);
                    if (match.Success) {
                        placowka.Id = match.Value;
                    }
                }
                // Each pattern is applied to the whole note on its own, so different fields may
                // match overlapping or identical text.
                if (!string.IsNullOrWhiteSpace(ustawienia.PunktOdbioruZUwagNazwaRegex)) {
                    Match match = Regex.Match(dokument.Uwaga, ustawienia.PunktOdbioruZUwagNazwaRegex);
                    if (match.Success) {
                        placowka.Nazwa = match.Value;
                    }
                }
                if (!string.IsNullOrWhiteSpace(ustawienia.PunktOdbioruZUwagAdres1Regex)) {
                    Match match = Regex.Match(dokument.Uwaga, ustawienia.PunktOdbioruZUwagAdres1Regex);
                    if (match.Success) {
                        placowka.Adres1 = match.Value;
                    }
                }
                if (!string.IsNullOrWhiteSpace(ustawienia.PunktOdbioruZUwagAdres2Regex)) {
                    Match match = Regex.Match(dokument.Uwaga, ustawienia.PunktOdbioruZUwagAdres2Regex);
                    if (match.Success) {
                        placowka.Adres2 = match.Value;
                    }
                }
                if (!string.IsNullOrWhiteSpace(ustawienia.PunktOdbioruZUwagKodKrajuRegex)) {
                    Match match = Regex.Match(dokument.Uwaga, ustawienia.PunktOdbioruZUwagKodKrajuRegex);
                    if (match.Success) {
                        placowka.KodKraju = match.Value;
                    }
                }
                if (!string.IsNullOrWhiteSpace(ustawienia.PunktOdbioruZUwagKodPocztowyRegex)) {
                    Match match = Regex.Match(dokument.Uwaga, ustawienia.PunktOdbioruZUwagKodPocztowyRegex);
                    if (match.Success) {
                        placowka.KodPocztowy = match.Value;
                    }
                }
                if (!string.IsNullOrWhiteSpace(ustawienia.PunktOdbioruZUwagMiastoRegex)) {
                    Match match = Regex.Match(dokument.Uwaga, ustawienia.PunktOdbioruZUwagMiastoRegex);
                    if (match.Success) {
                        placowka.Miasto = match.Value;
                    }
                }
                
                return placowka;
            }
            else {
                return new PlacowkaUps();
            }
        }

        /// <summary>
        /// Document numbers selected for reference 2 are gathered in the order full, source, final,
        /// original, then joined with "; ".
        /// </summary>
        private static string GetReferencja2(DokumentSubiektGT dokument, SubiektGtDoUpsAccessPointUstawienia ustawienia) {
            var elementy = new List<string>();
            if (ustawienia.DodajNumerDokumentuDoRef2)
                elementy.Add(dokument.NumerPelny);
            if (ustawienia.DodajNumerZrodlowyDoRef2)
                elementy.Add(dokument.NumerZrodlowy);
            if (ustawienia.DodajNumerKoncowyDoRef2)
                elementy.Add(dokument.NumerKoncowy);
            if (ustawienia.DodajNumerOryginaluDoRef2)
                elementy.Add(dokument.NumerOryginalu);

            return elementy.ZlaczStringi("; ");
        }

        /// <summary>
        /// Same rule as reference 2, but driven by the Ref1 flags. A number selected for both
        /// references appears in both.
        /// </summary>
        private static string GetReferencja1(DokumentSubiektGT dokument, SubiektGtDoUpsAccessPointUstawienia ustawienia) {
            var elementy = new List<string>();
            if (ustawienia.DodajNumerDokumentuDoRef1)
                elementy.Add(dokument.NumerPelny);
            if (ustawienia.DodajNumerZrodlowyDoRef1)
                elementy.Add(dokument.NumerZrodlowy);
            if (ustawienia.DodajNumerKoncowyDoRef1)
                elementy.Add(dokument.NumerKoncowy);
            if (ustawienia.DodajNumerOryginaluDoRef1)
                elementy.Add(dokument.NumerOryginalu);

            return elementy.ZlaczStringi("; ");
        }

        /// <summary>
        /// A non-blank fixed text comes first, then the selected numbers in the same order as the
        /// references. For example, "Shop" plus the source number "Z9" gives "Shop; Z9".
        /// </summary>
        private static string GetOpis(DokumentSubiektGT dokument, SubiektGtDoUpsAccessPointUstawienia ustawienia) {
            var elementy = new List<string>();
            if (!string.IsNullOrWhiteSpace(ustawienia.StalyOpis))
                elementy.Add(ustawienia.StalyOpis);
            if (ustawienia.DodajNumerDokumentuDoOpisu)
                elementy.Add(dokument.NumerPelny);
            if (ustawienia.DodajNumerZrodlowyDoOpisu)
                elementy.Add(dokument.NumerZrodlowy);
            if (ustawienia.DodajNumerKoncowyDoOpis)
                elementy.Add(dokument.NumerKoncowy);
            if (ustawienia.DodajNumerOryginaluDoOpisu)
                elementy.Add(dokument.NumerOryginalu);

            return elementy.ZlaczStringi("; ");
        }

        /// <summary>
        /// Always returns a single-parcel list. The document weight and document value win over
        /// their defaults, while packaging and dimensions come from the settings alone.
        /// </summary>
        private static List<PodpaczkaUps> GetPodpaczki(DokumentSubiektGT dokument, SubiektGtDoUpsAccessPointUstawienia ustawienia) {
            var podpaczka = new PodpaczkaUps();

            if (ustawienia.WagaZDokumentu) {
                podpaczka.Waga = dokument.WagaPozycji;
            }
            else if (ustawienia.WstawiajWageDomyslna) {
                podpaczka.Waga = ustawienia.WagaDomyslna;
            }

            podpaczka.KodOpakowania = ustawienia.DomyslnyKodOpakowania;

            podpaczka.Dlugosc = ustawienia.DomyslnaDlugosc;
            podpaczka.Szerokosc = ustawienia.DomyslnaSzerokosc;
            podpaczka.Wysokosc = ustawienia.DomyslnaWysokosc;

            // The currency is taken from the document even when the declared value comes from the
            // default in the settings.
            podpaczka.WalutaDeklarowanejWartosci = dokument.Waluta;
            if (ustawienia.UstawWartoscZDokumentu) {
                podpaczka.DeklarowanaWartosc = dokument.Wartosc;
            }
            else if (ustawienia.UstawDomyslnaWartosc) {
                podpaczka.DeklarowanaWartosc = ustawienia.DomyslnaWartosc;
            }

            return new List<PodpaczkaUps> {
                podpaczka
            };
        }

        /// <summary>
        /// Only cash-on-delivery and delivery notifications are set here. The document-return and
        /// Saturday-delivery options filled by the standard conversion are not touched.
        /// </summary>
        private static UslugiUps GetUslugi(DokumentSubiektGT dokument, SubiektGtDoUpsAccessPointUstawienia ustawienia) {
            var uslugi = new UslugiUps();
            
            uslugi.KwotaPobrania = dokument.KwotaPobrania;
            uslugi.WalutaPobrania = dokument.Waluta;

            uslugi.FormatZwrotuPobrania = ustawienia.DomyslnaFormaPobrania;

            // Either the e-mail or the phone setting turns PowiadomienieAdl on. With both settings
            // on, both contacts are filled, and with neither, the flag keeps its initial value.
            // The contacts come from the delivery address, the same source the recipient uses.
            if (ustawienia.WlaczPowiadomienieAdlEmail) {
                uslugi.PowiadomienieAdl = true;
                uslugi.PowiadomienieAdlEmail = dokument.AdresDostawy.Email;
            }
            if (ustawienia.WlaczPowiadomienieAdlTelefon) {
                uslugi.PowiadomienieAdl = true;
                uslugi.PowiadomienieAdlTelefon = dokument.AdresDostawy.Telefon;
            }

            return uslugi;
        }

        /// <summary>
        /// The name is copied without single-line conversion, and Nazwisko is always left empty,
        /// unlike the standard conversion's optional copy of the name. The State field is also
        /// always empty.
        /// </summary>
        private static OdbiorcaUps GetOdbiorca(DokumentSubiektGT dokument, SubiektGtDoUpsAccessPointUstawienia ustawienia) {
            AdresSubiektGt adres = dokument.AdresDostawy;
            var odbiorca = new OdbiorcaUps();
            
            odbiorca.Nazwa = adres.Nazwa;
            odbiorca.Nazwisko = string.Empty;
            odbiorca.Email = adres.Email;
            odbiorca.Telefon = adres.Telefon;
            odbiorca.Adres = new AdresUps();
            odbiorca.Adres.Linia1 = StringUtils.GetUlicaZNumerem(adres.Ulica, adres.NumerDomu, adres.NumerLokalu);
            odbiorca.Adres.KodKraju = adres.KodKraju;
            odbiorca.Adres.KodPocztowy = adres.KodPocztowy;
            odbiorca.Adres.Miasto = adres.Miasto;
            odbiorca.Adres.Stan = string.Empty;

            return odbiorca;
        }


    }
}
