/*
 * Builds a Pekaes consignment letter from a Subiekt GT document. Go fills the sender, contact and
 * location from the account and the recipient from the document's delivery address. It fills the
 * other fields through private helpers, each of which reads settings flags to choose between
 * document data, a settings default or nothing. Reference and remarks are built from the selected
 * document numbers joined with "; ". Declared value and weight prefer the document, then the
 * defaults. The letter always carries exactly one sub-package.
 */
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.Model.PRZEWOZNIK.PEKAES;
using DorvaTor.Model.PRZEWOZNIK.PEKAES.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using System.Collections.Generic;
using System;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.SUBIEKT_GT.DO_PEKAES
{
    public class SubiektGtDoPekaes
    {
        /// <summary>
        /// Dates come from DateTime.Today at call time, so the same document converted on another
        /// day gets different pickup and delivery dates.
        /// </summary>
        public static ListPekaes Go(DokumentSubiektGT dokument, SubiektGtDoPekaesUstawienia ustawienia, KontoPekaes konto)
        {
            //przygotowanie listu
            ListPekaes pekaesList = new ListPekaes();

            dokument.GetDaneZrodla();

            pekaesList.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);

            pekaesList.MetodaEksportu = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Pekaes;
            pekaesList.KontaktNadawcy = konto.KontaktNadawcy;
            pekaesList.InnyAdresNadania = konto.InneDaneNadawcy;
            pekaesList.Nadawca = konto.DaneNadawcy;
            pekaesList.Lokalizacja = konto.DomyslnaLokalizacja;
            // The settings' default country code is passed along for recipients whose address has
            // no country code.
            pekaesList.Odbiorca = GetOdbiorca(dokument, ustawienia.DomyslnyKodKrajuOdbiorcy);
            pekaesList.Referencja = GetReferencja(dokument, ustawienia);
            pekaesList.Kategoria = ustawienia.DomyslnaKategoria;

            pekaesList.KwotaPobrania = dokument.KwotaPobrania;

            pekaesList.DeklarowanaWartosc = GetWartosc(dokument, ustawienia);

            // The payer is a new empty object and the payer type is always Nadawca, whatever the
            // account or settings hold.
            pekaesList.Platnik = new DorvaTor.Model.PRZEWOZNIK.PEKAES.PlatnikPekaes();
            pekaesList.TypPlatnika = TypPlatnikaPekaes.Nadawca;

            pekaesList.Doreczenie = new DorvaTor.Model.PRZEWOZNIK.PEKAES.DaneDoreczeniaPekaes();
            // Delivery is suggested for tomorrow, for example Tuesday when run on a Monday, but
            // SugerowanaDataAktywna is false and the hours are "00:00" to "00:00", whereas pickup
            // uses today and the settings' hours.
            pekaesList.Doreczenie.SugerowanaData = DateTime.Today.AddDays(1);
            pekaesList.Doreczenie.SugerowanaDataAktywna = false;
            pekaesList.Doreczenie.GodzinaOd = "00:00";
            pekaesList.Doreczenie.GodzinaDo = "00:00";
            pekaesList.Doreczenie.OdbiorWTerminalu = false;

            pekaesList.Podjecie = new DorvaTor.Model.PRZEWOZNIK.PEKAES.DanePodjeciaPekaes();
            pekaesList.Podjecie.SugerowanaData = DateTime.Today;
            pekaesList.Podjecie.GodzinaOd = ustawienia.GodzinaOdPodjecia;
            pekaesList.Podjecie.GodzinaDo = ustawienia.GodzinaDoPodjecia;
            pekaesList.Podjecie.DowozDoTerminala = ustawienia.DowozDoTerminala;

            pekaesList.Uslugi = GetUslugi(dokument, ustawienia);

            pekaesList.Uwagi = GetUwagi(dokument, ustawienia);

            pekaesList.Podpaczki = GetPodpaczki(dokument, ustawienia);

            return pekaesList;
        }

        /// <summary>
        /// Each of the four flags adds its own notification entry. With all four on and both e-mail
        /// and phone present, the list gets four entries: EMAIL on acceptance, EMAIL on release,
        /// SMS on acceptance and SMS on release. A flag whose contact is null or whitespace adds
        /// nothing, so PowiadomienieEmail and PowiadomienieSms are switched on only when an entry
        /// of that type is actually added.
        /// </summary>
        private static UslugiPekaes GetUslugi(DokumentSubiektGT dokument, SubiektGtDoPekaesUstawienia ustawienia)
        {
            UslugiPekaes uslugi = new UslugiPekaes();

            if (ustawienia.PowiadomienieEmailOdbiorcyOPrzyjeciu && !string.IsNullOrWhiteSpace(dokument.AdresDostawy.Email))
            {
                uslugi.PowiadomienieEmail = true;
                uslugi.Powiadomienia.Add(new PowiadomieniePekaes
                {
                    Typ = TypPowiadomieniaPekaes.EMAIL,
                    Wartosc = dokument.AdresDostawy.Email,
                    PowiadomienieOPrzyjeciu = true
                });
            }

            if (ustawienia.PowiadomienieEmailOdbiorcyOWydaniu && !string.IsNullOrWhiteSpace(dokument.AdresDostawy.Email))
            {
                uslugi.PowiadomienieEmail = true;
                uslugi.Powiadomienia.Add(new PowiadomieniePekaes
                {
                    Typ = TypPowiadomieniaPekaes.EMAIL,
                    Wartosc = dokument.AdresDostawy.Email,
                    PowiadomienieOWydaniu = true
                });
            }

            if (ustawienia.PowiadomienieSmsOdbiorcyOPrzyjeciu && !string.IsNullOrWhiteSpace(dokument.AdresDostawy.Telefon))
            {
                uslugi.PowiadomienieSms = true;
                uslugi.Powiadomienia.Add(new PowiadomieniePekaes
                {
                    Typ = TypPowiadomieniaPekaes.SMS,
                    Wartosc = dokument.AdresDostawy.Telefon,
                    PowiadomienieOPrzyjeciu = true
                });
            }

            if (ustawienia.PowiadomienieSmsOdbiorcyOWydaniu && !string.IsNullOrWhiteSpace(dokument.AdresDostawy.Telefon))
            {
                uslugi.PowiadomienieSms = true;
                uslugi.Powiadomienia.Add(new PowiadomieniePekaes
                {
                    Typ = TypPowiadomieniaPekaes.SMS,
                    Wartosc = dokument.AdresDostawy.Telefon,
                    PowiadomienieOWydaniu = true
                });
            }

            // These three services copy the settings flags directly and do not depend on the
            // document.
            uslugi.Wniesienie = ustawienia.UstawiajWniesienie;
            uslugi.Wwiezienie = ustawienia.UstawiajWwiezienie;
            uslugi.DokumentyZwrotne = ustawienia.UstawiajDokumentyZwrotne;

            return uslugi;
        }

        /// <summary>
        /// Weight is chosen in order: the document's item weight if WagaZDokumentu is set, else the
        /// default weight if WstawiajDomyslnaWage is set, else Waga keeps the value PodpaczkaPekaes
        /// starts with. Every other field comes from the settings defaults, and the package count
        /// is fixed at 1.
        /// </summary>
        private static List<PodpaczkaPekaes> GetPodpaczki(DokumentSubiektGT dokument, SubiektGtDoPekaesUstawienia ustawienia)
        {
            PodpaczkaPekaes podpaczka = new PodpaczkaPekaes
            {
                LiczbaOpakowan = 1,
                SymbolOpakowania = ustawienia.DomyslnySymbolOpakowania
            };

            if (ustawienia.WagaZDokumentu)
                podpaczka.Waga = dokument.WagaPozycji;
            else if (ustawienia.WstawiajDomyslnaWage)
                podpaczka.Waga = ustawienia.DomyslnaWaga;

            podpaczka.Dlugosc = ustawienia.DomyslnaDlugosc;
            podpaczka.Szerokosc = ustawienia.DomyslnaSzerokosc;
            podpaczka.Wysokosc = ustawienia.DomyslnaWysokosc;
            podpaczka.Objetosc = ustawienia.DomyslnaObjetosc;
            podpaczka.LiczbaOpakowanZwrotnych = ustawienia.DomyslnaIloscOpakowanZwrotnych;
            podpaczka.IloscMiejscaPaletowego = ustawienia.DomyslnaIloscMiejsca;

            // Called after weight, dimensions and counts are assigned, so it works on their final
            // values.
            podpaczka.PrzeliczWartosciCalkowite();

            var paczki = new List<PodpaczkaPekaes> { podpaczka };

            return paczki;
        }

        /// <summary>
        /// The value starts at 0, is taken from the document or the default depending on the flags,
        /// and can then be raised to the cash-on-delivery amount. With value 100 and flag on, a COD
        /// of 150 gives 150, while a COD of 80 leaves 100.
        /// </summary>
        private static decimal GetWartosc(DokumentSubiektGT dokument, SubiektGtDoPekaesUstawienia ustawienia)
        {
            decimal wartosc = 0;

            if (ustawienia.WartoscZWartosciDokumentu)
                wartosc = dokument.Wartosc;
            else if (ustawienia.WstawiajWartoscDomyslna)
                wartosc = ustawienia.DomyslnaWartosc;

            if (ustawienia.ZwiekszajWartoscDoKwotyPobrania && dokument.KwotaPobrania > wartosc)
                wartosc = dokument.KwotaPobrania;

            return wartosc;
        }

        /// <summary>
        /// Constant remarks come first and are skipped when blank. The document numbers follow in a
        /// fixed order (full, source, final, original), and each one is added whenever its flag is
        /// set, without a blank check.
        /// </summary>
        private static string GetUwagi(DokumentSubiektGT dokument, SubiektGtDoPekaesUstawienia ustawienia)
        {
            List<string> dodatki = new List<string>();

            if (!string.IsNullOrWhiteSpace(ustawienia.StaleUwagi))
                dodatki.Add(ustawienia.StaleUwagi);

            if(ustawienia.DodajNumerDokumentuDoUwag)
                dodatki.Add(dokument.NumerPelny);

            if (ustawienia.DodajNumerZrodlowyDoUwag)
                dodatki.Add(dokument.NumerZrodlowy);

            if (ustawienia.DodajNumerKoncowyDoUwag)
                dodatki.Add(dokument.NumerKoncowy);

            if (ustawienia.DodajNumerOryginaluDoUwag)
                dodatki.Add(dokument.NumerOryginalu);

            return Laczenie.ZlaczStringi(dodatki, "; ");
        }

        /// <summary>
        /// Uses the same four document numbers in the same order as the remarks, but under separate
        /// flags and without constant text. The reference type always comes from the settings.
        /// </summary>
        private static ReferencjaPekaes GetReferencja(DokumentSubiektGT dokument, SubiektGtDoPekaesUstawienia ustawienia)
        {
            ReferencjaPekaes referencjaPekaes = new ReferencjaPekaes { Typ = ustawienia.DomyslnyTypReferencji };

            List<string> dodatki = new List<string>();

            if (ustawienia.DodajNumerDokumentuDoReferencji)
                dodatki.Add(dokument.NumerPelny);

            if (ustawienia.DodajNumerZrodlowyDoReferencji)
                dodatki.Add(dokument.NumerZrodlowy);

            if (ustawienia.DodajNumerKoncowyDoReferencji)
                dodatki.Add(dokument.NumerKoncowy);

            if (ustawienia.DodajNumerOryginaluDoReferencji)
                dodatki.Add(dokument.NumerOryginalu);

            referencjaPekaes.Numer = Laczenie.ZlaczStringi(dodatki, "; ");

            return referencjaPekaes;
        }

        /// <summary>
        /// Builds the recipient field by field from the delivery address instead of through
        /// KontrahentSubiektGtDoKontrahentPekaes. It sets the document's recipient symbol and an
        /// empty contact person, and it keeps empty house and flat numbers without the "."
        /// placeholder.
        /// </summary>
        private static KontrahentPekaes GetOdbiorca(DokumentSubiektGT dokument, string domyslnyKodKraju)
        {
            AdresSubiektGt dane = dokument.AdresDostawy;

            KontrahentPekaes kontrahent = new KontrahentPekaes();
            kontrahent.Symbol = dokument.SymbolOdbiorcy;

            kontrahent.Nazwa = dane.Nazwa;

            kontrahent.KodKraju = dane.KodKraju;
            // A whitespace-only country code is also replaced, so " " becomes the default code.
            if (string.IsNullOrWhiteSpace(kontrahent.KodKraju))
                kontrahent.KodKraju = domyslnyKodKraju;

            kontrahent.KodPocztowy = dane.KodPocztowy;

            kontrahent.Miasto = dane.Miasto;

            kontrahent.Ulica = dane.Ulica;
            kontrahent.NumerDomu = dane.NumerDomu;
            kontrahent.NumerLokalu = dane.NumerLokalu;
            kontrahent.Email = dane.Email;
            kontrahent.Telefon = dane.Telefon;

            kontrahent.OsKontaktowa = string.Empty;

            return kontrahent;
        }
    }
}
