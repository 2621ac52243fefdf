/*
 * Builds a DHL24 shipment record (ListDhl24) from a Subiekt nexo document, a set of conversion
 * settings and a DHL24 account. Konwertuj fills the header fields itself. It hands the recipient,
 * content text, comment, parcel list and service options to private static helpers, which share no
 * state. The only ordering need is that the recipient is built before the services, because the
 * service type depends on the recipient's country code.
 */
namespace DorvaTor.SUBIEKT_NEXO.DO_DHL
{
    using System;
    using System.Collections.Generic;
    using DorvaTor.Model.SubiektNexo.DOKUMENTY;
    using DorvaTor.ModelSTD.COMMON.ENUMS;
    using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
    using DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS;
    using DorvaTor.ModelSTD.UTILS;
    using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;

    public class SubiektNexoDoDhl
    {
        public static ListDhl24 Konwertuj(DokumentSubiektNexo dokument, SubiektNexoDoDhlUstawienia ustawienia, 
            KontoDhl24 konto)
        {
            ListDhl24 raport = new ListDhl24();
            raport.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            raport.MetodaEksportu = MetodaEksportuEnum.Dhl24;
            raport.NumerPlatnika = konto.NumerKlienta;
            // The sender always comes from the account, passed through
            // SerializacjaXml.KlonujSerializujac, and never from the document.
            raport.Nadawca = SerializacjaXml.KlonujSerializujac(konto.Nadawca);
            raport.Odbiorca =  GetOdbiorca(dokument, ustawienia.DomyslnyKodKraju);
            // Pickup date is today's local date with the time cut to midnight, while the pickup
            // window hours come unchanged from the settings.
            raport.DataOdbioru = DateTime.Now.Date;
            raport.PoczatekZakresuOdbioru = ustawienia.PoczatekZakresuOdbioru;
            raport.KoniecZakresuOdbioru = ustawienia.KoniecZakresuOdbioru;
            raport.KwotaPobrania = dokument.KwotaPobrania;

            // Insurance source is chosen in priority order: first the document's gross value after
            // discount, otherwise the fixed default amount. With both flags off, the amount is not
            // set here and keeps whatever ListDhl24 starts with.
            if (ustawienia.UbezpieczenieZWartosci)
            {
                raport.KwotaUbezpieczenia = dokument.WartoscBruttoPoRabacie;
            }
            else if(ustawienia.UbezpieczenieDomyslne)
            {
                raport.KwotaUbezpieczenia = ustawienia.DomyslnaKwotaUbezpieczenia;
            }

            // Runs after the source choice so it can lift either amount. With insurance 200 and
            // cash on delivery 350 the insurance becomes 350, while 500 against 350 stays 500.
            if (ustawienia.ZwiekszajUbezpieczenieDoKwotyPobrania && raport.KwotaUbezpieczenia < raport.KwotaPobrania)
            {
                raport.KwotaUbezpieczenia = raport.KwotaPobrania;
            }

            raport.Zawartosc = GetZawartosc(dokument, ustawienia);
            raport.Komentarz = GetKomentarz(dokument, ustawienia);
            raport.Podpaczki = GetPodpaczki(dokument, ustawienia);
            // Must run after Odbiorca is assigned, because the recipient's country code, possibly
            // the default one, decides the service type.
            raport.Uslugi = GetUslugi(ustawienia, raport.Odbiorca.KodKraju);
            return raport;
        }

        private static UslugiDhl24 GetUslugi(SubiektNexoDoDhlUstawienia ustawienia, string kodKrajuOdbiorcy)
        {
            return new UslugiDhl24
            {
                TypUslugiPrzewozowej = GetTypUslugi(ustawienia, kodKrajuOdbiorcy),
                PotwierdzenieDoreczenia = ustawienia.PotwierdzeniePrzyDoreczeniu,
                InformacjaPrzedDoreczeniem = ustawienia.InformacjaPrzedDoreczeniem,
                Preawizacja = ustawienia.Preawizacja,
            };
        }

        /// <summary>
        /// The domestic/foreign split applies only when InnyTypUslugiDlaZagranicznych is on. The
        /// comparison with "PL" is exact and case-sensitive, so "pl" or " PL" selects the foreign
        /// service type.
        /// </summary>
        private static TypUslugiDhl24 GetTypUslugi(SubiektNexoDoDhlUstawienia ustawienia, string kodKrajuOdbiorcy)
        {
            if (!ustawienia.InnyTypUslugiDlaZagranicznych)
            {
                return ustawienia.DomyslnyTypUslugi;
            }

            return kodKrajuOdbiorcy == "PL" ? ustawienia.DomyslnyTypUslugi : ustawienia.DomyslnyTypUslugiDlaZagranicznych;
        }

        private static List<PodpaczkaDhl24> GetPodpaczki(DokumentSubiektNexo dokument, SubiektNexoDoDhlUstawienia ustawienia)
        {
            // The parcel count is resolved by LiczbaPaczekNexoService from the document and the
            // configured rule. A count of zero or less leaves the list empty.
            int liczbaPaczek = LiczbaPaczekNexoService.Get(dokument, ustawienia.LiczbaPaczek);
            List<PodpaczkaDhl24> podpaczki = new List<PodpaczkaDhl24>();
            for (int i = 0; i < liczbaPaczek; i++)
            {
                PodpaczkaDhl24 nowaPodpaczka = new PodpaczkaDhl24();
                nowaPodpaczka.Typ = ustawienia.DomyslnyTypPaczki;
                // Every parcel gets the same weight, the document's total mass passed through
                // Zaokraglanie.WGoreDoCalkowitej, not split between parcels. With both weight
                // flags off, the weight is left unset.
                if (ustawienia.WagaZDokumentu)
                {
                    nowaPodpaczka.Waga = Zaokraglanie.WGoreDoCalkowitej(dokument.MasaCalkowita);
                }
                else if (ustawienia.WstawiajWageDomyslna)
                {
                    nowaPodpaczka.Waga = ustawienia.DomyslnaWagaPaczki;
                }

                nowaPodpaczka.Dlugosc = ustawienia.DomyslnaDlugosc;
                nowaPodpaczka.Szerokosc = ustawienia.DomyslnaSzerokosc;
                nowaPodpaczka.Wysokosc = ustawienia.DomyslnaWysokosc;
                nowaPodpaczka.CzyNiestandard = ustawienia.DomyslnyNiestandard;
                nowaPodpaczka.Liczba = ustawienia.DomyslnaLiczbaOpakowan; 
                podpaczki.Add(nowaPodpaczka);
            }

            return podpaczki;
        }

        /// <summary>
        /// Parts are joined with "; " in a fixed order: constant text, full internal number,
        /// external number. With text "Odzież" and both numbers on, the result reads like "Odzież;
        /// FS 12; ZK 7". Blank constant text is skipped, but the document numbers are added without
        /// a blank check.
        /// </summary>
        private static string GetZawartosc(DokumentSubiektNexo dokument, SubiektNexoDoDhlUstawienia ustawienia)
        {
            List<string> zlaczaneZawartosci = new List<string>();
            if (!string.IsNullOrWhiteSpace(ustawienia.StalyOpisZawartosci))
            {
                zlaczaneZawartosci.Add(ustawienia.StalyOpisZawartosci);
            }
            if (ustawienia.DodajNumerDokumentuDoZawartosci)
            {
                zlaczaneZawartosci.Add(dokument.NumerWewnetrznyPelny);
            }
            if (ustawienia.DodajNumerOryginaluDoZawartosci)
            {
                zlaczaneZawartosci.Add(dokument.NumerZewnetrzny);
            }

            return Laczenie.ZlaczStringi(zlaczaneZawartosci, "; ");
        }

        /// <summary>
        /// Same assembly as GetZawartosc, driven by the comment-specific flags and constant text,
        /// so content and comment can differ.
        /// </summary>
        private static string GetKomentarz(DokumentSubiektNexo dokument, SubiektNexoDoDhlUstawienia ustawienia)
        {
            List<string> zlaczaneKomentarze = new List<string>();
            if (!String.IsNullOrWhiteSpace(ustawienia.StalyKomentarz))
            {
                zlaczaneKomentarze.Add(ustawienia.StalyKomentarz);
            }

            if (ustawienia.DodajNumerDokumentuDoKomentarza)
            {
                zlaczaneKomentarze.Add(dokument.NumerWewnetrznyPelny);
            }
            if (ustawienia.DodajNumerOryginaluDoKomentarza)
            {
                zlaczaneKomentarze.Add(dokument.NumerZewnetrzny);
            }

            return Laczenie.ZlaczStringi(zlaczaneKomentarze, "; ");
        }

        /// <summary>
        /// Requires AdresDoWysylki to be present. Nazwa comes from the shipping address, while
        /// Nazwisko takes the document's recipient name.
        /// </summary>
        private static KontrahentDhl24 GetOdbiorca(DokumentSubiektNexo dokument, string domyslnyKodKraju)
        {
            KontrahentDhl24 odbiorca = new KontrahentDhl24
            {
                Nazwa = dokument.AdresDoWysylki.Nazwa,
                Nazwisko = dokument.OdbiorcaNazwa
            };

            // A missing or whitespace-only country code falls back to the configured default,
            // which later feeds GetTypUslugi.
            odbiorca.KodKraju = !string.IsNullOrWhiteSpace(dokument.AdresDoWysylki.KodKraju)
                ? dokument.AdresDoWysylki.KodKraju
                : domyslnyKodKraju;

            odbiorca.KodPocztowy = dokument.AdresDoWysylki.KodPocztowy;
            odbiorca.Miasto = dokument.AdresDoWysylki.Miejscowosc;
            odbiorca.Ulica = dokument.AdresDoWysylki.Ulica;
            odbiorca.NumerDomu = dokument.AdresDoWysylki.NumerDomu;
            odbiorca.NumerLokalu = dokument.AdresDoWysylki.NumerLokalu;
            odbiorca.Email = dokument.AdresDoWysylki.Email;
            odbiorca.Telefon = dokument.AdresDoWysylki.Telefon;

            return odbiorca;
        }
    }
}
