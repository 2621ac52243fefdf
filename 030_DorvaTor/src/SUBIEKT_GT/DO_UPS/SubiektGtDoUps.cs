/*
 * Turns a Subiekt GT document into a standard UPS shipment, using conversion settings and a UPS
 * account. Go records the document's source data and import date, then takes the sender from the
 * account. It then fills the recipient, service code, a single parcel, extra services, description
 * and two references through private helpers. The recipient is filled before the service code
 * because the country-based default service reads the recipient's country code. The helpers read
 * only the document and the settings, so no state carries over between calls.
 */
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.PRZEWOZNIK.UPS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.DO_UPS
{
    public class SubiektGtDoUps
    {
        public static ListUps Go(DokumentSubiektGT dokument, SubiektGtDoUpsUstawienia ustawienia, KontoUps konto) {
            var list = new ListUps();
            list.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);

            list.MetodaEksportu = ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Ups;
            list.Nadawca = konto.DaneNadawcy;

            list.Odbiorca = GetOdbiorca(dokument, ustawienia);

            list.WylaczWalidacjeAdresu = ustawienia.WylaczajWalidacjeAdresu;

            // A fixed default service code takes precedence over the country-based default. When
            // neither flag is set, KodUslugi keeps whatever value a new ListUps starts with.
            if (ustawienia.CzyDomyslnaUsluga) {
                list.KodUslugi = ustawienia.DomyslnyKodUslugi;
            } else if (ustawienia.CzyDomyslnaUslugaDlaKraju) {
                list.KodUslugi = KodUslugiUps.GetDomyslna(list.MetodaEksportu, list.Odbiorca.Adres.KodKraju, konto.DostepneUslugi, konto.DostepneUslugiAccessPoint);
            }

            list.Podpaczki = GetPodpaczki(dokument, ustawienia);

            list.Uslugi = GetUslugi(dokument, ustawienia);

            list.Opis = GetOpis(dokument, ustawienia);
            list.Referencja1 = GetReferencja1(dokument, ustawienia);
            list.Referencja2 = GetReferencja2(dokument, ustawienia);

            return list;

        }

        /// <summary>
        /// Collects the document numbers chosen for reference 2 in a fixed order: full, source,
        /// final, original. They are joined with "; ", so selecting the full number "A1" and the
        /// original number "B7" gives "A1; B7".
        /// </summary>
        private static string GetReferencja2(DokumentSubiektGT dokument, SubiektGtDoUpsUstawienia ustawienia) {
            var ret = new List<string>();
            if (ustawienia.DodajNumerDokumentuDoRef2)
                ret.Add(dokument.NumerPelny);
            if (ustawienia.DodajNumerZrodlowyDoRef2)
                ret.Add(dokument.NumerZrodlowy);
            if (ustawienia.DodajNumerKoncowyDoRef2)
                ret.Add(dokument.NumerKoncowy);
            if (ustawienia.DodajNumerOryginaluDoRef2)
                ret.Add(dokument.NumerOryginalu);

            return ret.ZlaczStringi("; ");
        }

        /// <summary>
        /// Same rule as reference 2, but driven by the Ref1 flags. The two references are chosen
        /// independently, so one number can appear in both.
        /// </summary>
        private static string GetReferencja1(DokumentSubiektGT dokument, SubiektGtDoUpsUstawienia ustawienia) {
            var ret = new List<string>();
            if (ustawienia.DodajNumerDokumentuDoRef1)
                ret.Add(dokument.NumerPelny);
            if (ustawienia.DodajNumerZrodlowyDoRef1)
                ret.Add(dokument.NumerZrodlowy);
            if (ustawienia.DodajNumerKoncowyDoRef1)
                ret.Add(dokument.NumerKoncowy);
            if (ustawienia.DodajNumerOryginaluDoRef1)
                ret.Add(dokument.NumerOryginalu);

            return ret.ZlaczStringi("; ");
        }

        /// <summary>
        /// A non-blank fixed text comes first, followed by the selected document numbers in the
        /// same order as the references. For example, StalyOpis "Shop" plus the full number "A1"
        /// gives "Shop; A1", and a whitespace-only StalyOpis is skipped.
        /// </summary>
        private static string GetOpis(DokumentSubiektGT dokument, SubiektGtDoUpsUstawienia ustawienia) {
            var opis = new List<string>();
            if (!string.IsNullOrWhiteSpace(ustawienia.StalyOpis))
                opis.Add(ustawienia.StalyOpis);
            if (ustawienia.DodajNumerDokumentuDoOpisu)
                opis.Add(dokument.NumerPelny);
            if (ustawienia.DodajNumerZrodlowyDoOpisu)
                opis.Add(dokument.NumerZrodlowy);
            if (ustawienia.DodajNumerKoncowyDoOpis)
                opis.Add(dokument.NumerKoncowy);
            if (ustawienia.DodajNumerOryginaluDoOpisu)
                opis.Add(dokument.NumerOryginalu);

            return opis.ZlaczStringi("; ");
        }

        /// <summary>
        /// Always returns a list holding exactly one parcel. The packaging code and all three
        /// dimensions come from the settings.
        /// </summary>
        private static List<PodpaczkaUps> GetPodpaczki(DokumentSubiektGT dokument, SubiektGtDoUpsUstawienia ustawienia) {
            var podpaczka = new PodpaczkaUps();

            // The document weight wins over the default weight. With neither flag set, the weight
            // stays as a new PodpaczkaUps holds it.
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

            // The currency always comes from the document. The declared value follows the same
            // precedence as the weight: document value first, then the default, otherwise left
            // unset.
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
        /// The cash-on-delivery amount and its currency come from the document. The return format
        /// and the document-return and Saturday-delivery options come only from the settings.
        /// </summary>
        private static UslugiUps GetUslugi(DokumentSubiektGT dokument, SubiektGtDoUpsUstawienia ustawienia) {
            return new UslugiUps {
                KwotaPobrania = dokument.KwotaPobrania,
                WalutaPobrania = dokument.Waluta,
                FormatZwrotuPobrania = ustawienia.DomyslnaFormaPobrania,
                ZwrotDokumentow = ustawienia.ZaznaczajZwrotDokumentow,
                DoreczenieWSobote = ustawienia.ZaznaczajDoreczenieWSobote
            };

        }

        /// <summary>
        /// The recipient is built from the document's delivery address, not from the contractor
        /// data. The State field is always left empty.
        /// </summary>
        private static OdbiorcaUps GetOdbiorca(DokumentSubiektGT dokument, SubiektGtDoUpsUstawienia ustawienia) {
            AdresSubiektGt adres = dokument.AdresDostawy;
            var odbiorca = new OdbiorcaUps();
            var nazwaTym = StringUtilsStd.KonwertujNaJednoliniowy(adres.Nazwa);
            odbiorca.Nazwa = nazwaTym;
            odbiorca.Nazwisko = string.Empty;
            // Nazwisko stays empty unless the settings copy the name into it. With shortening on,
            // a name at least as long as the limit is cut to exactly that many characters, so a
            // limit of 5 and "Kowalski Jan" gives "Kowal". A shorter or blank name is copied
            // whole.
            if (ustawienia.PrzepisujZawartoscPolaNazwaDoPolaNazwisko) {
                if (ustawienia.SkracajZawartoscPolaNazwisko) {
                    odbiorca.Nazwisko = (!string.IsNullOrWhiteSpace(nazwaTym) && nazwaTym.Length >= ustawienia.SkracajZawartoscPolaNazwiskoIloscZnakow ? nazwaTym.Substring(0,
                        ustawienia.SkracajZawartoscPolaNazwiskoIloscZnakow) : nazwaTym);
                } else {
                    odbiorca.Nazwisko = nazwaTym;
                }
            }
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
