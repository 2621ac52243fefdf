/*
 * Converts a Subiekt nexo document into a DHL24 shipping list, using the chosen account and the
 * conversion settings. Konwertuj is the single entry point. It copies the source data and account
 * details, builds the recipient from the shipping address, and gets description, insurance, weight
 * and dimension values through helpers inherited from PrzetwarzanieNexoBase. Only the services,
 * package type, package count and pickup window come straight from the settings.
 */
using System;
using System.Collections.Generic;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.DHL
{
    class SubiektNexoDoDhl24 : PrzetwarzanieNexoBase
    {
        public static ListDhl24 Konwertuj(DokumentSubiektNexo dokument, SubiektNexoDoDhl24Ustawienia ustawienia, KontoDhl24 konto)
        {
            var list = new ListDhl24();
            // Records where the list came from and when it was imported, together with the account
            // used.
            list.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            list.MetodaEksportu = MetodaEksportuEnum.Dhl24;

            // The payer number is always the account's client number; the document cannot override
            // it.
            list.NumerPlatnika = konto.NumerKlienta;
            list.Nadawca = SerializacjaXml.KlonujSerializujac<KontrahentDhl24>(konto.Nadawca);

            list.Odbiorca = GetOdbiorca(dokument, ustawienia.DomyslnyKodKraju);
            // The pickup date is always the day the conversion runs, while the pickup hours come
            // from the settings.
            list.DataOdbioru = DateTime.Today;
            list.PoczatekZakresuOdbioru = ustawienia.PoczatekZakresuOdbioru;
            list.KoniecZakresuOdbioru = ustawienia.KoniecZakresuOdbioru;
            list.KwotaPobrania = dokument.KwotaPobrania;
            list.KwotaUbezpieczenia = GetUbezpieczenie(ustawienia.Ubezpieczenie, dokument);
            
            // Content and comment are each built from their own description configuration, so they
            // can differ for the same document.
            list.Zawartosc = GetOpis(ustawienia.Zawartosc, dokument);
            list.Komentarz = GetOpis(ustawienia.Komentarz, dokument);

            // Returns a list with exactly one package; extra packages are expressed through its
            // Liczba count.
            list.Podpaczki = GetPodpaczki(dokument, ustawienia);
            list.Uslugi = GetUslugi(ustawienia);

            return list;
        }

        /// <summary>
        /// Services depend only on the settings, so every list from the same settings gets the same
        /// service options.
        /// </summary>
        private static UslugiDhl24 GetUslugi(SubiektNexoDoDhl24Ustawienia ustawienia)
        {
            return new UslugiDhl24 {TypUslugiPrzewozowej = ustawienia.DomyslnyTypUslugi,
                PotwierdzenieDoreczenia = ustawienia.PotwierdzeniePrzyDoreczeniu,
                InformacjaPrzedDoreczeniem = ustawienia.InformacjaPrzedDoreczeniem,
                Preawizacja = ustawienia.Preawizacja,
            };
        }

        private static List<PodpaczkaDhl24> GetPodpaczki(DokumentSubiektNexo dokument, SubiektNexoDoDhl24Ustawienia ustawienia)
        {
            PodpaczkaDhl24 podpaczka = new PodpaczkaDhl24();

            podpaczka.Typ = ustawienia.DomyslnyTypPaczki;
            // Weight and each dimension pass through Zaokraglanie.WGoreDoCalkowitej before they
            // are stored on the package.
            podpaczka.Waga = Zaokraglanie.WGoreDoCalkowitej(GetWaga(ustawienia.Waga, dokument));

            var wymiary = GetWymiary(ustawienia.Wymiary, dokument);
            podpaczka.Dlugosc = Zaokraglanie.WGoreDoCalkowitej(wymiary.Dlugosc);
            podpaczka.Szerokosc = Zaokraglanie.WGoreDoCalkowitej(wymiary.Szerokosc);
            podpaczka.Wysokosc = Zaokraglanie.WGoreDoCalkowitej(wymiary.Wysokosc);
            podpaczka.CzyNiestandard = ustawienia.DomyslnyNiestandard;
            // The package count is the settings default and is not derived from the document.
            podpaczka.Liczba = ustawienia.DomyslnaLiczbaOpakowan;

            return new List<PodpaczkaDhl24> {podpaczka};
        }

        /// <summary>
        /// Builds the recipient: the company name and contact details come from the document's
        /// shipping address, and the person name comes from the document's recipient name.
        /// </summary>
        private static KontrahentDhl24 GetOdbiorca(DokumentSubiektNexo dokument, string domyslnyKodKraju)
        {
            var odbiorca = new KontrahentDhl24
            {
                Nazwa = dokument.AdresDoWysylki.Nazwa,
                Nazwisko = dokument.OdbiorcaNazwa
            };
            // A null, empty or whitespace country code such as "  " is replaced by
            // domyslnyKodKraju; any other value is kept as given.
            odbiorca.KodKraju =
                    !string.IsNullOrWhiteSpace(dokument.AdresDoWysylki.KodKraju)
                        ? dokument.AdresDoWysylki.KodKraju
                        : domyslnyKodKraju;
            odbiorca.KodPocztowy = dokument.AdresDoWysylki.KodPocztowy;
            odbiorca.Miasto = dokument.AdresDoWysylki.Miejscowosc;
            odbiorca.Ulica = dokument.AdresDoWysylki.Ulica;
            odbiorca.NumerDomu = dokument.AdresDoWysylki.NumerDomu;
            odbiorca.NumerLokalu = dokument.AdresDoWysylki.NumerLokalu;
            // Nazwisko keeps the OdbiorcaNazwa value set in the initializer.
            odbiorca.Nazwisko = dokument.OdbiorcaNazwa;
            // Email and phone are taken only from the shipping address.
            odbiorca.Email = dokument.AdresDoWysylki.Email;
            odbiorca.Telefon = dokument.AdresDoWysylki.Telefon;
            return odbiorca;
        }
    }
}
