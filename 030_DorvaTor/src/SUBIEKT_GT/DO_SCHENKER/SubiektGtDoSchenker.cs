/*
 * Converts a Subiekt GT document into a Schenker shipment record through the single public method
 * Konwertuj, which fills the record step by step with private helpers. Pickup times come from the
 * settings and sender and payer come from the account. The recipient comes from the delivery
 * address. Parcels are built either from package definitions, one record per unit, or as one
 * parcel read from document attributes. Cash on delivery, comment texts and document-number
 * references finish the record. No state is kept between calls: each call creates its own
 * attribute service and passes it to the helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.COMON.PODPACZKI;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using DorvaTor.SUBIEKT_GT.MODEL.PACZKI;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER.ENUMS;

namespace DorvaTor.SUBIEKT_GT.DO_SCHENKER
{
    public class SubiektGtDoSchenker
    {
        /// <summary>
        /// Builds and returns a new ListSchenker; the settings choose the parcel source and which
        /// numbers become references, while the account supplies the sender and, optionally, a
        /// separate payer.
        /// </summary>
        public static ListSchenker Konwertuj(DokumentSubiektGT dokument, SubiektGtDoSchenkerUstawienia ustawienia,
            KontoSchenker konto, MetodaEksportuEnum metoda, IZwracajacyPozycjeDokumentuSubiektGt pozycje, DefinicjePaczekSubiektGtService definicjePaczek,
            MapowanieRodzajuOpakowaniaService mapowanieRodzajuPaczek)
        {
            AtrybutySubiektGtService atrybuty = new AtrybutySubiektGtService();
            ListSchenker dane = new ListSchenker();
            dane.ZapiszDaneZrodla(dokument.GetDaneZrodla(),
                dokument.GetDataImportu(), konto);
            dane.MetodaEksportu = metoda;
            // Only the two Schenker export methods set a product type; any other method leaves
            // TypProduktu at its default value.
            switch (metoda)
            {
                case MetodaEksportuEnum.SchenkerParcel:
                    dane.TypProduktu = TypProduktuSchenker.Parcel;
                    break;
                case MetodaEksportuEnum.SchenkerSystem:
                    dane.TypProduktu = TypProduktuSchenker.SYSTEM;
                    break;
                default:
                    break;
            }

            // The pickup date comes from the date rule in the settings, and both window ends start
            // from that same date before their times are added.
            DateTime dataOdbioru = new WyznaczenieDatyService(ustawienia.DataOdbioru).Wyznacz();
            dane.OdbiorOd = dataOdbioru;
            // The hour comes from the text before ":" and the minute from the text after it, so a
            // date D with "08:30" gives D 08:30; Convert.ToInt16 throws if either part is not a
            // number.
            dane.OdbiorOd = dane.OdbiorOd.AddHours(Convert.ToInt16(StringUtilsStd.ZwrocDoZnakuAlboCaly(ustawienia.OdbiorGodzinaOd, ":")));
            dane.OdbiorOd = dane.OdbiorOd.AddMinutes(Convert.ToInt16(StringUtilsStd.ZwrocPoZnakuAlboCaly(ustawienia.OdbiorGodzinaOd, ":")));
            dane.OdbiorDo = dataOdbioru;
            dane.OdbiorDo = dane.OdbiorDo.AddHours(Convert.ToInt16(StringUtilsStd.ZwrocDoZnakuAlboCaly(ustawienia.OdbiorGodzinaDo, ":")));
            dane.OdbiorDo = dane.OdbiorDo.AddMinutes(Convert.ToInt16(StringUtilsStd.ZwrocPoZnakuAlboCaly(ustawienia.OdbiorGodzinaDo, ":")));
            // The delivery window is fixed to tomorrow from midnight to 16:00, whatever the pickup
            // date or settings are.
            dane.DoreczenieOd = DateTime.Today.AddDays(1);
            dane.DoreczenieDo = DateTime.Today.AddDays(1).AddHours(16);
            dane.Nadawca = konto.DaneNadawcy;

            // With InnyPlatnik set, the account's payer data is used; otherwise the sender also
            // pays.
            if (konto.InnyPlatnik)
            {
                dane.Platnik = konto.DanePlatnika;
            }
            else
            {
                dane.Platnik = konto.DaneNadawcy;
            }

            dane.Odbiorca = GetOdbiorca(dokument.AdresDostawy, ustawienia.DomyslnyKodKraju);

            // The two parcel sources are exclusive: package definitions, or a single parcel whose
            // count and weight come from document attributes.
            if (ustawienia.CzyPaczkiZDefinicji)
            {
                dane.Paczki = GetPodpaczkiZDefinicji(dokument, ustawienia, pozycje, definicjePaczek, mapowanieRodzajuPaczek, atrybuty);
            }
            else
            {
                dane.Paczki = GetPodpaczki(dokument, ustawienia, atrybuty);
            }

            dane.Uslugi = GetUslugi(dokument, ustawienia, atrybuty);
            dane.Komentarz = atrybuty.GetTekst(dokument, ustawienia.Komentarz);
            dane.InstrukcjeDoreczenia = atrybuty.GetTekst(dokument, ustawienia.InstrukcjeDoreczenia);
            dane.Referencje = GetReferencje(dokument, ustawienia);
            return dane;
        }

        /// <summary>
        /// References are added in a fixed order: full document number, then source number, then
        /// final number. The source and final numbers are skipped when empty or whitespace, but the
        /// full number is added without that check.
        /// </summary>
        private static List<ReferencjaSchenker> GetReferencje(DokumentSubiektGT dokument, SubiektGtDoSchenkerUstawienia ustawienia)
        {
            List<ReferencjaSchenker> refencje = new List<ReferencjaSchenker>();

            if (ustawienia.DodajNumerDokumentuDoReferencji)
            {
                refencje.Add(UtworzReferencje(dokument.NumerPelny));
            }

            if (ustawienia.DodajNumerZrodlowyDoReferencji && !String.IsNullOrWhiteSpace(dokument.NumerZrodlowy))
            {
                refencje.Add(UtworzReferencje(dokument.NumerZrodlowy));
            }

            if (ustawienia.DodajNumerKoncowyDoReferencji && !String.IsNullOrWhiteSpace(dokument.NumerKoncowy))
            {
                refencje.Add(UtworzReferencje(dokument.NumerKoncowy));
            }

            return refencje;
        }

        private static ReferencjaSchenker UtworzReferencje(string numer)
        {
            ReferencjaSchenker referencja = new ReferencjaSchenker();

            // The first matching marker wins. A number containing both "FS" and "WZ" is typed as
            // an invoice. "ZK" and unmatched numbers both map to ZamowienieNadawcy (the sender's own number).
            if (numer.Contains("FS") || numer.Contains("PA"))
            {
                referencja.Typ = TypReferencjiSchenker.FV;
            }
            else if (numer.Contains("WZ"))
            {
                referencja.Typ = TypReferencjiSchenker.WZ;
            }
            else if (numer.Contains("ZK"))
            {
                referencja.Typ = TypReferencjiSchenker.ZamowienieNadawcy;
            }
            else
            {
                referencja.Typ = TypReferencjiSchenker.ZamowienieNadawcy;
            }

            referencja.Numer = numer;
            return referencja;
        }

        /// <summary>
        /// Only cash on delivery is set, and only for a positive amount; zero or a negative amount
        /// leaves KwotaPobrania at its default.
        /// </summary>
        private static UslugiSchenker GetUslugi(DokumentSubiektGT dokument, SubiektGtDoSchenkerUstawienia ustawienia, AtrybutySubiektGtService atrybuty)
        {
            UslugiSchenker uslugi = new UslugiSchenker();

            if (dokument.KwotaPobrania > 0)
            {
                uslugi.KwotaPobrania = dokument.KwotaPobrania;
            }

            return uslugi;
        }

        /// <summary>
        /// Each definition row becomes Liczba separate parcels of one package each, so a row with
        /// Liczba 3 yields three identical parcels, and a Liczba of zero or less yields none.
        /// </summary>
        private static List<PaczkaSchenker> GetPodpaczkiZDefinicji(DokumentSubiektGT dokument, SubiektGtDoSchenkerUstawienia ustawienia, IZwracajacyPozycjeDokumentuSubiektGt pozycje, DefinicjePaczekSubiektGtService definicjePaczek,
            MapowanieRodzajuOpakowaniaService mapowanieRodzajuPaczek, AtrybutySubiektGtService atrybuty)
        {
            List<PaczkaSchenker> paczki = new List<PaczkaSchenker>();

            foreach (DanePodpaczkiDoPrzetworzenia podpaczka in definicjePaczek.GetPodpaczki(dokument, pozycje))
            {
                for (int liczba = 0; liczba < podpaczka.Liczba; liczba++)
                {
                    PaczkaSchenker paczka = new PaczkaSchenker();
                    paczka.LiczbaOpakowan = 1;
                    paczka.KodOpakowania = ustawienia.DomyslnyKodOpakowania;

                    // A non-empty kind is mapped to a Schenker parcel type whose packaging code
                    // replaces the default; a blank kind keeps the default code.
                    if (!String.IsNullOrWhiteSpace(podpaczka.Rodzaj))
                    {
                        RodzajPaczkiInterfejsuSchenker rodzaj = (RodzajPaczkiInterfejsuSchenker)mapowanieRodzajuPaczek
                            .GetTyp<RodzajPaczkiInterfejsuSchenker>(podpaczka.Rodzaj, DorvaTor.ModelSTD.COMON.ENUMS.InterfejsPrzewoznika.Schenker);

                        paczka.KodOpakowania = rodzaj.Opakowanie.Kod;
                    }

                    paczka.Waga = podpaczka.WagaPojedynczej;
                    // Definition dimensions are scaled by 0.01, so 120 becomes 1.20. This happens
                    // before the volume is computed, because the volume is calculated from these
                    // fields.
                    paczka.Dlugosc = podpaczka.Dlugosc * 0.01m;
                    paczka.Szerokosc = podpaczka.Szerokosc * 0.01m;
                    paczka.Wysokosc = podpaczka.Wysokosc * 0.01m;
                    // Volume is computed only after all three dimensions are set, so it reflects
                    // the scaled values.
                    paczka.OblczObjetosc();
                    paczka.CzyNiestandard = podpaczka.CzyNiestandard;
                    paczka.Nazwa = atrybuty.GetTekst(dokument, ustawienia.NazwaPaczki);
                    paczka.TypZabezpieczenia = atrybuty.GetTekst(dokument, ustawienia.TypZabezpieczeniaPaczki);
                    paczki.Add(paczka);
                }
            }

            return paczki;
        }

        /// <summary>
        /// Always returns exactly one parcel record. Its package count and weight come from
        /// attributes, and its dimensions are the unscaled defaults from the settings.
        /// </summary>
        private static List<PaczkaSchenker> GetPodpaczki(DokumentSubiektGT dokument, SubiektGtDoSchenkerUstawienia ustawienia, AtrybutySubiektGtService atrybuty)
        {
            PaczkaSchenker paczka = new PaczkaSchenker();
            paczka.LiczbaOpakowan = (short)atrybuty.GetCalkowita(dokument, ustawienia.LiczbaOpakowan);
            paczka.KodOpakowania = ustawienia.DomyslnyKodOpakowania;
            paczka.Waga = atrybuty.GetRzeczywista(dokument, ustawienia.Waga);
            paczka.Dlugosc = ustawienia.DomyslnaDlugosc;
            paczka.Szerokosc = ustawienia.DomyslnaSzerokosc;
            paczka.Wysokosc = ustawienia.DomyslnaWysokosc;
            paczka.OblczObjetosc();
            paczka.Nazwa = atrybuty.GetTekst(dokument, ustawienia.NazwaPaczki);
            paczka.TypZabezpieczenia = atrybuty.GetTekst(dokument, ustawienia.TypZabezpieczeniaPaczki);

            return new List<PaczkaSchenker>() { paczka };
        }

        /// <summary>
        /// Maps the delivery address onto a Schenker contact, using the configured default country
        /// code when the address has none.
        /// </summary>
        private static KontrahentSchenker GetOdbiorca(AdresSubiektGt adres, string kodKraju)
        {
            KontrahentSchenker kontrahent = new KontrahentSchenker();
            kontrahent.Nazwa1 = adres.Nazwa;
            kontrahent.KodKraju = adres.KodKraju;

            if (String.IsNullOrWhiteSpace(kontrahent.KodKraju))
            {
                kontrahent.KodKraju = kodKraju;
            }

            kontrahent.KodPocztowy = adres.KodPocztowy;
            kontrahent.Miejscowosc = adres.Miasto;
            // Street, house number and flat number are merged into the single street field.
            kontrahent.Ulica = StringUtilsStd.GetUlicaZNumerem(adres.Ulica, adres.NumerDomu, adres.NumerLokalu);
            kontrahent.Email = adres.Email;
            kontrahent.Telefon = adres.Telefon;
            // The contact person is always set to an empty string, whatever the address contains.
            kontrahent.OsobaKontaktowa = string.Empty;
            return kontrahent;
        }
    }
}
