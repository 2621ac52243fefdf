/*
 * Builds a ListRaben model object from a RabenList database row and its RabenPaczka package rows.
 * NaList creates the result and lets UzupelnijWspolne copy the shipment-level data: identifiers,
 * dates, the four parties and the services. It then assigns Podpaczki a list with one
 * PodpaczkaRaben per package row. UzupelnijWspolne is public and works against IWspolneDaneRaben,
 * so any type implementing that interface can be filled from the same row. No database access
 * happens here, and the package rows are used as given, with no check that their IdList matches
 * the list row.
 */
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.ENUMS;
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    public static class ListRabenKonwerter
    {
        /// <summary>
        /// The caller chooses which package rows to pass. Every one of them ends up in Podpaczki,
        /// in the same order.
        /// </summary>
        public static ListRaben NaList(RabenList list, List<RabenPaczka> paczki)
        {
            ListRaben raben = new ListRaben();

            UzupelnijWspolne(raben, list);
            // A null paczki argument throws when GetPaczki enumerates it. An empty list gives an
            // empty Podpaczki.
            raben.Podpaczki = GetPaczki(paczki);

            return raben;
        }

        /// <summary>
        /// Copies each package field by field. Shortened database column names (LiczbaOpakowanZwr,
        /// MiejscPal, LiczbaJednTransport) map to the longer model names, and Id and IdList are
        /// cast explicitly to int.
        /// </summary>
        private static List<PodpaczkaRaben> GetPaczki(List<RabenPaczka> paczki)
        {
            List<PodpaczkaRaben> zwrot = new List<PodpaczkaRaben>();

            foreach (RabenPaczka paczkaRow in paczki)
            {
                PodpaczkaRaben paczka = new PodpaczkaRaben();

                paczka.Id = (int)paczkaRow.Id;
                paczka.IdListu = (int)paczkaRow.IdList;

                paczka.Waga = paczkaRow.Waga;
                paczka.Dlugosc = paczkaRow.Dlugosc;
                paczka.Wysokosc = paczkaRow.Wysokosc;
                paczka.Szerokosc = paczkaRow.Szerokosc;

                paczka.Opis = paczkaRow.Opis;

                paczka.Wartosc = paczkaRow.Wartosc;
                paczka.WartoscWaluta = paczkaRow.WartoscWaluta;

                paczka.KodOpakowania = paczkaRow.KodOpakowania;
                paczka.TypTowaru = paczkaRow.TypTowaru;
                paczka.LiczbaOpakowan = paczkaRow.LiczbaOpakowan;
                paczka.LiczbaOpakowanZwrotnych = paczkaRow.LiczbaOpakowanZwr;
                paczka.MiejscPaletowych = paczkaRow.MiejscPal;
                paczka.LiczbaJednostekTransportowych = paczkaRow.LiczbaJednTransport;

                zwrot.Add(paczka);
            }

            return zwrot;
        }

        /// <summary>
        /// Copies the shared fields into an existing target. It does not create the target or any
        /// of its nested objects.
        /// </summary>
        public static void UzupelnijWspolne(IWspolneDaneRaben zwracanyList, RabenList zBazy)
        {
            zwracanyList.IdentyfikatorKomunikatu = zBazy.IdKomunikatu;
            zwracanyList.ReferencjaPrzesylkii = zBazy.NumerReferencyjny;
            zwracanyList.NumerFaktury = zBazy.NrFaktury;
            zwracanyList.Incoterms = zBazy.Incoterms;
            zwracanyList.NumerWZ = zBazy.NumerWZ;
            zwracanyList.NumerZamowieniaOdbiorcy = zBazy.NrZamOdb;
            zwracanyList.InstrukcjePodjecia = zBazy.InstrPodjecia;
            zwracanyList.InstrukcjaTransportu = zBazy.InstrTransportu;
            // Both enums are converted through their integer value, so a database value and the
            // matching Raben enum member must share the same number. A number with no matching
            // member still casts without error and gives an unnamed enum value.
            zwracanyList.RodzajPrzesylki = (RodzajPrzesylkiRaben)((int)zBazy.RodzajPrzesylki);
            zwracanyList.TypProduktu = (TypProduktuRaben)((int)zBazy.TypProduktu);
            zwracanyList.RodzajZabezpieczen = zBazy.RodzajZabezpieczenia;
            zwracanyList.IdentyfikatorPlatnika = zBazy.IdPlatnika;
            // Empty planned dates become DateTime.MinValue. Readers of the model must therefore
            // treat MinValue as "not set" instead of testing for null.
            zwracanyList.PlanowanePodjecieStart = zBazy.DataPodStart ?? DateTime.MinValue;
            zwracanyList.PlanowanePodjecieKoniec = zBazy.DataPodKoniec ?? DateTime.MinValue;
            zwracanyList.PlanowaneDoreczenieStart = zBazy.DataDorStart ?? DateTime.MinValue;
            zwracanyList.PlanowaneDoreczenieKoniec = zBazy.DataDorKoniec ?? DateTime.MinValue;

            // The computed delivery window comes from the Zwr-prefixed columns and follows the
            // same MinValue rule.
            zwracanyList.ObliczonaDataDoreczeniaStart = zBazy.ZwrDataDorStart ?? DateTime.MinValue;
            zwracanyList.ObliczonaDataDoreczeniaKoniec = zBazy.ZwrDataDorKoniec ?? DateTime.MinValue;

            // Nadawca, AdresZaladunku, Odbiorca, AdresRozladunku and Uslugi are written into, not
            // created, so each must already be non-null on the target or the assignment throws
            // NullReferenceException. Each party is read from its own column prefix: Nad, Zal, Odb
            // and Roz.
            zwracanyList.Nadawca.NazwaSkrocona = zBazy.NadId;
            zwracanyList.Nadawca.Nazwa = zBazy.NadNazwa;
            zwracanyList.Nadawca.OsobaKontaktowa = zBazy.NadNazwisko;
            zwracanyList.Nadawca.Email = zBazy.NadEmail;
            zwracanyList.Nadawca.Telefon = zBazy.NadTelefon;
            zwracanyList.Nadawca.KodKraju = zBazy.NadKraj;
            zwracanyList.Nadawca.KodPocztowy = zBazy.NadKodPocztowy;
            zwracanyList.Nadawca.Miasto = zBazy.NadMiasto;
            zwracanyList.Nadawca.Adres = zBazy.NadUlica;

            zwracanyList.AdresZaladunku.NazwaSkrocona = zBazy.ZalId;
            zwracanyList.AdresZaladunku.Nazwa = zBazy.ZalNazwa;
            zwracanyList.AdresZaladunku.OsobaKontaktowa = zBazy.ZalNazwisko;
            zwracanyList.AdresZaladunku.Email = zBazy.ZalEmail;
            zwracanyList.AdresZaladunku.Telefon = zBazy.ZalTelefon;
            zwracanyList.AdresZaladunku.KodKraju = zBazy.ZalKraj;
            zwracanyList.AdresZaladunku.KodPocztowy = zBazy.ZalKodPocztowy;
            zwracanyList.AdresZaladunku.Miasto = zBazy.ZalMiasto;
            zwracanyList.AdresZaladunku.Adres = zBazy.ZalUlica;

            zwracanyList.Odbiorca.NazwaSkrocona = zBazy.OdbId;
            zwracanyList.Odbiorca.Nazwa = zBazy.OdbNazwa;
            zwracanyList.Odbiorca.OsobaKontaktowa = zBazy.OdbNazwisko;
            zwracanyList.Odbiorca.Email = zBazy.OdbEmail;
            zwracanyList.Odbiorca.Telefon = zBazy.OdbTelefon;
            zwracanyList.Odbiorca.KodKraju = zBazy.OdbKraj;
            zwracanyList.Odbiorca.KodPocztowy = zBazy.OdbKodPocztowy;
            zwracanyList.Odbiorca.Miasto = zBazy.OdbMiasto;
            zwracanyList.Odbiorca.Adres = zBazy.OdbUlica;

            zwracanyList.AdresRozladunku.NazwaSkrocona = zBazy.RozId;
            zwracanyList.AdresRozladunku.Nazwa = zBazy.RozNazwa;
            zwracanyList.AdresRozladunku.OsobaKontaktowa = zBazy.RozNazwisko;
            zwracanyList.AdresRozladunku.Email = zBazy.RozEmail;
            zwracanyList.AdresRozladunku.Telefon = zBazy.RozTelefon;
            zwracanyList.AdresRozladunku.KodKraju = zBazy.RozKraj;
            zwracanyList.AdresRozladunku.KodPocztowy = zBazy.RozKodPocztowy;
            zwracanyList.AdresRozladunku.Miasto = zBazy.RozMiasto;
            zwracanyList.AdresRozladunku.Adres = zBazy.RozUlica;

            zwracanyList.Uslugi.KwotaPobrania = zBazy.Pobranie;
            zwracanyList.Uslugi.KwotaPobraniaWaluta = zBazy.PobranieWaluta;
            // The yes/no service flags pass through FirebirdBool.Bool instead of being assigned
            // directly from their columns.
            zwracanyList.Uslugi.ZwrotDokumentowRod = FirebirdBool.Bool(zBazy.ZwrDokRod);
            zwracanyList.Uslugi.ZwrotPaletRop = FirebirdBool.Bool(zBazy.ZwrPaletRop);
            zwracanyList.Uslugi.AwizacjaTelefonicznaCall = FirebirdBool.Bool(zBazy.AwizacjaTelCall);
            zwracanyList.Uslugi.AwizacjaSmsIsms = FirebirdBool.Bool(zBazy.AwizacjaSmsIsms);
            zwracanyList.Uslugi.ZaladunekHlo = FirebirdBool.Bool(zBazy.ZaladunekHlo);
            zwracanyList.Uslugi.RozladunekHun = FirebirdBool.Bool(zBazy.RozladunekHun);
            zwracanyList.Uslugi.DoreczenieWSoboteSat = FirebirdBool.Bool(zBazy.DorSobotaSat);
            // The three graded services treat a missing value as 0. For example, a null DorHmd
            // gives (UslugaHmdRaben)0, while DorHmd = 2 gives the member numbered 2.
            zwracanyList.Uslugi.DoreczenieDoPrywatnejHmd = (UslugaHmdRaben)(zBazy.DorHmd ?? 0);
            zwracanyList.Uslugi.NextDay = (UslugaNdRaben)(zBazy.DorNd ?? 0);
            zwracanyList.Uslugi.DoreczenieOGodzinieFix = (UslugaFixRaben)(zBazy.DorFix ?? 0);
        }
    }
}
