/*
 * Tests that build Sello parcels and WF-Mag documents in memory and pass them through the
 * converters that turn them into DPD, DHL, InPost, Poczta Polska, Paczka w RUCHu, Patron and WzA
 * lists, then check the fields those lists carry. Settings reach the converters through an
 * in-memory file store keyed by file name, so each test writes only the settings it needs and
 * every other converter falls back to a newly constructed default. A settings database that stores
 * nothing and a window service that refuses every window keep all runs headless. Further tests
 * call WfMagStatyczne.WyznaczenieMetodyEksportu to check how a document's order operator, delivery
 * form or remarks choose the export method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.SELLO.DO_DPD;
using DorvaTor.SELLO.DO_INPOST;
using DorvaTor.SELLO.DO_LISTU_COMMON;
using DorvaTor.SELLO.MODEL;
using DorvaTor.WFMAG;
using DorvaTor.WFMAG.DO_DPD;
using DorvaTor.WFMAG.MODEL;
using DorvaTor.WFMAG.MODEL.ADRESY;
using DorvaTor.WFMAG.MODEL.ATRYBUTY;
using DorvaTor.WFMAG.MODEL.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using DorvaTor.WFMAG.MODEL.USTAWIENIA;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// Sello and WF-Mag documents built in memory (their real sources are SQL Server/MySQL databases)
    /// and turned into carriers' lists, and the WF-Mag document's delivery data choosing the method.
    /// </summary>
    public class DorvaTorSelloWfMagTests
    {
        /// <summary>The file store the export asks for each converter's settings, by file name.</summary>
        private sealed class UstawieniaWPamieci : IBazaUstawienPlikowych
        {
            /// <summary>
            /// Holds settings objects as they were written, not serialized, so a test reads back
            /// the very instance it stored.
            /// </summary>
            public readonly Dictionary<string, object> Pliki = new Dictionary<string, object>();
            public bool CzyIstnieje(string nazwaPlikuUstawien) => Pliki.ContainsKey(nazwaPlikuUstawien);
            /// <summary>
            /// A missing file yields new T(), so a converter whose settings the test never wrote
            /// gets that type's defaults rather than an error.
            /// </summary>
            public T ZPliku<T>(string nazwaPliku) where T : new() => Pliki.TryGetValue(nazwaPliku, out object u) ? (T)u : new T();
            /// <summary>
            /// The key comes from the settings object's own file name, so storing two settings
            /// types never overwrites one with the other unless both report the same name.
            /// </summary>
            public void DoPliku(IUstawienieZapisywalneDoPliku ustawienia) => Pliki[ustawienia.GetNazwaPliku()] = ustawienia;
        }

        /// <summary>
        /// Every window request throws with the window's name, so a converter that tries to ask the
        /// user fails the test at once instead of waiting for input.
        /// </summary>
        private sealed class BezOkien : IWindowService
        {
            /// <summary>
            /// The name is put into the message so a failure shows which dialog was requested.
            /// </summary>
            public void ShowWindow(object viewModel, string nazwa) => throw new InvalidOperationException("okno: " + nazwa);
            public double ShowWindowResize(object viewModel, string nazwa, double szerokosc) => throw new InvalidOperationException("okno: " + nazwa);
        }

#pragma warning disable CS0618
        private sealed class BezBazyUstawien : IBazaUstawien
        {
            public List<Ustawienie> PobierzUstawienia() => new List<Ustawienie>();
            public bool AktualizujUstawienia(Ustawienie ustawienie) => false;
            public bool AktualizujUstawienia(Ustawienie ustawienie, int idUzytkownika) => false;
            public bool AktualizujUstawienia(List<Ustawienie> ustawienia) => false;
            public bool AktualizujUstawienia(List<Ustawienie> ustawienia, int IdUzytkownika) => false;
            public List<Ustawienie> PobierzUstawienia(RodzajUstawienia rodzaj) => new List<Ustawienie>();
            public Ustawienie PobierzUstawienie(int idProfilu, int idUzytkownika, string stanowisko, RodzajUstawienia rodzaj) => null;
            public Ustawienie PobierzUstawienie(int idUstawienia) => null;
            public List<Ustawienie> PobierzUstawienia(int idProfilu) => new List<Ustawienie>();
            public Ustawienie PobierzUstawienie(int idProfilu, RodzajUstawienia rodzaj) => null;
            public bool AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia rodzaj, string zserializowaneUstawienia) => false;
            public T PobierzUstawienieAktualnegoProfilu<T>(RodzajUstawienia rodzaj) where T : new() => new T();
            public bool UsunUstawienie(int idRekordu, int idUzytkownika) => false;
        }
#pragma warning restore CS0618

        /// <summary>
        /// The source defaults to a hand-issued WF-Mag document; order tests pass WfMagZam. The
        /// country code is left empty so the converter's default-country setting is what the tests
        /// see.
        /// </summary>
        private static DokumentWfMag DokumentWfMag(Zrodlo zrodlo = Zrodlo.WfMagHand)
        {
            // Gross value 100 and cash on delivery 250 differ on purpose: the insurance assertions
            // show which of the two a converter uses.
            return new DokumentWfMag
            {
                Zrodlo = zrodlo,
                Numer = "FV 12/2026",
                WartoscBrutto = 100m,
                KwotaPobrania = 250m,
                CzyPobraniowy = true,
                WagaPozycji = 3.5m,
                MiejsceDostawy = new WyznaczonyAdresDostawyWfMag
                {
                    NazwaFirmy = "Hurtownia Zbyszko",
                    NazwaOdbiorcy = "Jan Kowalski",
                    KodKraju = "",
                    KodPocztowy = "00-950",
                    Miejscowosc = "Warszawa",
                    UlicaNrDom = "Prosta 5/2",
                    Email = "jan@example.com",
                    Telefon = "600100200"
                }
            };
        }

        /// <summary>
        /// Both DPD tests go through DokumentWfMagDoEksportu.GetList, so the method passed decides
        /// which stored settings file applies.
        /// </summary>
        private static ListDPD DoListuDpd(MetodaEksportuEnum metoda, UstawieniaWPamieci pliki)
        {
            var doEksportu = new DokumentWfMagDoEksportu(DokumentWfMag(), new BezOkien(), new BezBazyUstawien(), pliki);
            // The sender FID 1495 given on the account is the value the tests expect to see as
            // NadawcaFid on the list.
            return (ListDPD)doEksportu.GetList(metoda, new KontoDPD { Fid = 1495 }, pliki);
        }

        [Fact]
        public void WfMag_dokument_staje_sie_listem_DPD_wedlug_ustawien_DPD()
        {
            var pliki = new UstawieniaWPamieci();
            // Plain DPD settings with PL as the default country; the Allegro DPD settings below
            // carry CZ so that a wrong pick shows up in the country code.
            pliki.DoPliku(new WfMagDoDpdUstawienia
            {
                DomyslnyKodKrajuOdbiorcy = "PL", UbezpieczneieZDokumentu = true, ZwiekszajUbezpieczenieDoKwotyPobrania = true,
                WagaZDokumentu = true, DodajNrDokumentuDoRef = true, StalyOpis = "Czesci", DodajNrDokumentuDoOpisu = true,
                DomyslnaDlugosc = 40, DoRakWlasnych = true
            });
            // Stored only as a decoy: the test expects PL, so plain DPD must not read the Allegro
            // DPD file.
            pliki.DoPliku(new WfMagDoAllegroDpdUstawienia { DomyslnyKodKrajuOdbiorcy = "CZ" });

            ListDPD list = DoListuDpd(MetodaEksportuEnum.DPD, pliki);

            Assert.Equal(MetodaEksportuEnum.DPD, list.MetodaEksportu);
            Assert.Equal(1495, list.NadawcaFid);
            // The document's country code is empty, so the expected PL comes from the default
            // country in the settings.
            Assert.Equal("PL", list.OdbiorcaKodKraju);
            Assert.Equal("Prosta 5/2", list.OdbiorcaAdres);
            Assert.Equal("Jan Kowalski", list.OdbiorcaNazwisko);
            Assert.Equal(250m, list.KwotaPobrania);
            // Insurance from the document would be 100, but with raising to the COD amount
            // switched on the test expects 250, the COD amount.
            Assert.Equal(250m, list.KwotaUbezpieczenia);
            Assert.True(list.DoRakWlasnych);
            Assert.Equal("FV 12/2026", list.NumerReferencyjny1);
            PodpaczkaDPD paczka = Assert.Single(list.Podpaczki);
            Assert.Equal(3.5m, paczka.Waga);
            // The length is the default of 40, and the weight 3.5 is taken from the document
            // because WagaZDokumentu is on.
            Assert.Equal(40, paczka.Dlugosc);
            // Expected as the fixed description, then "; ", then the document number, since
            // DodajNrDokumentuDoOpisu is set.
            Assert.Equal("Czesci; FV 12/2026", paczka.OpisZawartosci);
        }

        [Fact]
        public void WfMag_dokument_staje_sie_listem_DHL_z_firma_i_osoba_odbiorcy()
        {
            // A converter called directly with default settings and an account whose sender is
            // empty; only the recipient names are checked.
            var list = DorvaTor.WFMAG.DO_DHL.WfMagDoDhl.Konwertuj(DokumentWfMag(), new DorvaTor.WFMAG.DO_DHL.WfMagDoDhlUstawienia(),
                new DorvaTor.ModelSTD.PRZEWOZNIK.DHL.KontoDhl24 { Nadawca = new DorvaTor.ModelSTD.PRZEWOZNIK.DHL.KontrahentDhl24() });

            // The company name and the person's name are expected in separate fields, Nazwa and
            // Nazwisko.
            Assert.Equal("Hurtownia Zbyszko", list.Odbiorca.Nazwa);
            Assert.Equal("Jan Kowalski", list.Odbiorca.Nazwisko);
        }

        [Fact]
        public void WfMag_Allegro_Kurier48_niesie_mase_z_dokumentu()
        {
            var pliki = new UstawieniaWPamieci();
            // Switching on mass from the document is the only setting the test writes.
            pliki.DoPliku(new DorvaTor.WFMAG.DO_POCZTY_ALLEGRO.WfMagDoAllegroValrovia48Ustawienia { WstawiajMaseZDokumentu = true });
            var doEksportu = new DokumentWfMagDoEksportu(DokumentWfMag(), new BezOkien(), new BezBazyUstawien(), pliki);

            var przesylka = (DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.PrzesylkaBiznesowaType)doEksportu.GetListPoczty(
                MetodaEksportuEnum.AllegroValroviaKurier48, pliki, null, new DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.KontoPocztyPolskiej());

            Assert.True(przesylka.masaSpecified);
            // The document weight 3.5 is expected as 3500, that is 3.5 times 1000, with
            // masaSpecified set so the value is actually sent.
            Assert.Equal(3500, przesylka.masa);
        }

        [Fact]
        public void WfMag_Allegro_odbior_w_punkcie_bez_punktu_kontrahenta_przerywa_eksport()
        {
            var pliki = new UstawieniaWPamieci();
            var doEksportu = new DokumentWfMagDoEksportu(DokumentWfMag(), new BezOkien(), new BezBazyUstawien(), pliki);

            // The document carries no pickup point, so the export for pick-up-at-a-point is
            // expected to stop with a descriptive exception instead of producing a list.
            var blad = Assert.Throws<KomunikatZOpisemException>(() => doEksportu.GetListPoczty(
                MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie, pliki, null, new DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.KontoPocztyPolskiej()));
            Assert.Contains("punktu odbioru", blad.Message);
        }

        [Fact]
        public void WfMag_Allegro_DPD_bierze_swoje_ustawienia_i_zapisuje_swoja_metode()
        {
            var pliki = new UstawieniaWPamieci();
            pliki.DoPliku(new WfMagDoDpdUstawienia { DomyslnyKodKrajuOdbiorcy = "PL" });
            // Allegro DPD settings carry CZ and a default insurance of 500, both different from
            // the plain DPD file, so every assertion below proves which file was read.
            pliki.DoPliku(new WfMagDoAllegroDpdUstawienia { DomyslnyKodKrajuOdbiorcy = "CZ", WstawiajUbezpieczenieDomyslne = true, DomyslnaKwotaUbezpieczenia = 500m });

            ListDPD list = DoListuDpd(MetodaEksportuEnum.AllegroDpd, pliki);

            Assert.Equal(MetodaEksportuEnum.AllegroDpd, list.MetodaEksportu);
            Assert.Equal("CZ", list.OdbiorcaKodKraju);
            // 500 is the default insurance from the Allegro DPD settings, not the document's 100
            // or 250.
            Assert.Equal(500m, list.KwotaUbezpieczenia);
        }

        /// <summary>
        /// The run mode goes in through the app filters; both method lists are empty, and each
        /// mapping left null becomes an empty settings object, so a test sets only the mapping it
        /// checks.
        /// </summary>
        private static MetodaEksportuEnum Wyznacz(RodzajUruchomieniaEksportu rodzaj, DokumentWfMag dokument,
            UstawieniaMapowaniaOperatoraPrzesylkiWfMag operatorzy = null, UstawieniaMapowaniaFormyDostawyWfMag formy = null,
            UstawieniaMapowaniaTekstuNaPrzewoznikaWfMag teksty = null)
        {
            var filtry = new FiltryAplikacji { WfMagWybranyRodzajUruchomienia = rodzaj };
            return WfMagStatyczne.WyznaczenieMetodyEksportu("Wybierz metodę", dokument, filtry, new List<DorvaTor.ModelSTD.COMON.MetodaEksportu>(),
                new List<DorvaTor.ModelSTD.COMON.MetodaEksportu>(), operatorzy ?? new UstawieniaMapowaniaOperatoraPrzesylkiWfMag(),
                formy ?? new UstawieniaMapowaniaFormyDostawyWfMag(), teksty ?? new UstawieniaMapowaniaTekstuNaPrzewoznikaWfMag());
        }

        /// <summary>
        /// Maps two operator texts to methods; the tests use the second text.
        /// </summary>
        private static UstawieniaMapowaniaOperatoraPrzesylkiWfMag Operatorzy()
        {
            return new UstawieniaMapowaniaOperatoraPrzesylkiWfMag
            {
                Mapowania = new List<MapowanieTekstuNaMetodeEnum>
                {
                    new MapowanieTekstuNaMetodeEnum("DPD Kurier", MetodaEksportuEnum.DPD),
                    new MapowanieTekstuNaMetodeEnum("Paczkomat", MetodaEksportuEnum.InPostShipXPaczkomaty)
                }
            };
        }

        [Fact]
        public void WfMag_operator_przesylki_zamowienia_wybiera_metode()
        {
            // An order source (WfMagZam), the only kind the operator mapping is expected to steer.
            DokumentWfMag zamowienie = DokumentWfMag(Zrodlo.WfMagZam);
            zamowienie.NazwaOperatoraPrzesylki = "Paczkomat";

            Assert.Equal(MetodaEksportuEnum.InPostShipXPaczkomaty,
                Wyznacz(RodzajUruchomieniaEksportu.SterowanieOperatoremPrzesylki, zamowienie, Operatorzy()));
        }

        /// <summary>
        /// The same operator text on a hand-issued document is expected to give Brak, since
        /// operator steering applies only to orders.
        /// </summary>
        [Fact]
        public void WfMag_operator_przesylki_steruje_tylko_zamowieniami()
        {
            DokumentWfMag faktura = DokumentWfMag(Zrodlo.WfMagHand);
            faktura.NazwaOperatoraPrzesylki = "Paczkomat";

            Assert.Equal(MetodaEksportuEnum.Brak, Wyznacz(RodzajUruchomieniaEksportu.SterowanieOperatoremPrzesylki, faktura, Operatorzy()));
        }

        [Fact]
        public void WfMag_forma_dostawy_dokumentu_wybiera_metode()
        {
            DokumentWfMag dokument = DokumentWfMag();
            dokument.IdFormyDostawy = 7;
            // Two mappings so that matching by id is tested: form 7 must pick the second entry,
            // not the first one in the list.
            var formy = new UstawieniaMapowaniaFormyDostawyWfMag
            {
                Mapowania = new List<MapowanieFormyDostawyNaMetodeWfMag>
                {
                    new MapowanieFormyDostawyNaMetodeWfMag { IdFormyDostawy = 3, Metoda = MetodaEksportuEnum.Gls },
                    new MapowanieFormyDostawyNaMetodeWfMag { IdFormyDostawy = 7, Metoda = MetodaEksportuEnum.PaczkaWRuch }
                }
            };

            Assert.Equal(MetodaEksportuEnum.PaczkaWRuch, Wyznacz(RodzajUruchomieniaEksportu.Mapowanie, dokument, formy: formy));
        }

        /// <summary>
        /// Reads the document's remarks as the delivery text and maps one exact text to GLS.
        /// </summary>
        private static UstawieniaMapowaniaTekstuNaPrzewoznikaWfMag UwagiNaMetode()
        {
            return new UstawieniaMapowaniaTekstuNaPrzewoznikaWfMag
            {
                SposobDostawy = new List<AtrybutWfMagBase> { new ProstyAtrybutWfMag(RodzajAtrybutuWfMag.Uwagi) },
                Mapowania = new List<MapowanieTekstuNaMetodeEnum> { new MapowanieTekstuNaMetodeEnum("Kurier GLS", MetodaEksportuEnum.Gls) }
            };
        }

        [Fact]
        public void WfMag_uwagi_dokumentu_wybieraja_metode()
        {
            DokumentWfMag dokument = DokumentWfMag();
            dokument.Uwagi = "Kurier GLS";

            // Remarks equal to the mapped text choose GLS.
            Assert.Equal(MetodaEksportuEnum.Gls, Wyznacz(RodzajUruchomieniaEksportu.SterowanieUwagami, dokument, teksty: UwagiNaMetode()));
        }

        [Fact]
        public void WfMag_uwagi_bez_mapowania_przerywaja_wybor_metody_z_opisem()
        {
            DokumentWfMag dokument = DokumentWfMag();
            dokument.Uwagi = "Odbiór osobisty";

            // Remarks with no mapping stop the choice with an exception whose message quotes the
            // remark, so the user sees which text lacked a mapping.
            var blad = Assert.Throws<KomunikatZOpisemException>(() => Wyznacz(RodzajUruchomieniaEksportu.SterowanieUwagami, dokument, teksty: UwagiNaMetode()));
            Assert.Contains("'Odbiór osobisty'", blad.Message);
        }

        /// <summary>
        /// Builds a Sello parcel with COD 300, insurance 100 and goods weight 7.5; the notes given
        /// become the parcel's notes in order.
        /// </summary>
        private static RekordPaczkiSelloDoEksportu PaczkaSello(params string[] notatki)
        {
            var paczka = new RekordPaczkiSello
            {
                SymbolPaczki = "PA/77/2026",
                KwotaPobrania = 300m,
                KwotaUbezpieczenia = 100m,
                WagaTowaru = 7.5m,
                TelefonWstawianyDoListu = "600 100 200",
                PaczkaOdbiorca = new AdresSello
                {
                    NazwiskoImie = "Anna Nowak", Firma = "", Adres1 = "Długa 1", Adres2 = "m. 4",
                    KodPocztowy = "31-147", Miasto = "Kraków", Panstwo = "Polska", Email = "anna@example.com"
                },
                Notatki = notatki.Select(n => new NotatkaSello { Zawartosc = n }).ToList()
            };
            paczka.SetObslugaAdresu(new UstalenieAdresu(new BezOkien(), null, null));
            return new RekordPaczkiSelloDoEksportu(paczka, null, null, new BezOkien(), new BezBazyUstawien());
        }

        [Fact]
        public void Sello_paczka_staje_sie_listem_DPD_z_podzialem_wagi_na_paczki()
        {
            var pliki = new UstawieniaWPamieci();
            // Stored under its file name directly, as the Sello export looks it up by that name.
            pliki.Pliki["sello_dpd_ustawienia.xml"] = new SelloDoDpdUstawienia
            {
                DomyslnyKodKrajuOdbiorcy = "DE",
                LiczbaPaczek = new LiczbaPaczekSelloUstawienia { CzyZPodzialuWagi = true, LimitWagi = 3m },
                UstawieniaWagiV1 = false,
                Waga = new WagaSelloUstawienia { CzyZPaczkiNaLiczbePaczek = true },
                UbezpieczenieZSello = true,
                ZwiekszajUbezpieczenieDoKwotyPobrania = true,
                DodajSymbolPaczkiDoNrRef = true,
                DoRakWlasnych = true
            };

            // Weight split with a 3 kg limit: 7.5 / 3 rounds up to 3 parcels, and the goods weight
            // is spread over them.
            var list = (ListDPD)PaczkaSello().GetList(MetodaEksportuEnum.DPD, new KontoDPD { Fid = 1495 }, pliki);

            Assert.Equal(MetodaEksportuEnum.DPD, list.MetodaEksportu);
            // Expected as the two address lines joined with a space.
            Assert.Equal("Długa 1 m. 4", list.OdbiorcaAdres);
            // Expected PL, not the DE default; the recipient's country is set to Polska on the
            // parcel.
            Assert.Equal("PL", list.OdbiorcaKodKraju);
            Assert.Equal("Anna Nowak", list.OdbiorcaNazwisko);
            Assert.Equal("600 100 200", list.OdbiorcaTelefon);
            Assert.Equal(300m, list.KwotaPobrania);
            // The parcel's insurance of 100 is raised to the COD amount of 300 because that
            // setting is on.
            Assert.Equal(300m, list.KwotaUbezpieczenia);
            Assert.Equal("PA/77/2026", list.NumerReferencyjny1);
            Assert.True(list.DoRakWlasnych);
            Assert.Equal(3, list.Podpaczki.Count);
            // Each of the 3 parcels is expected to carry 7.5 / 3 = 2.5.
            Assert.All(list.Podpaczki, p => Assert.Equal(2.5m, p.Waga));
        }

        [Fact]
        public void Sello_paczka_do_Paczki_w_RUCHu_bierze_punkt_z_notatki()
        {
            // The first note has no point; the second starts with the RUCH marker, and the point
            // code is expected to be taken from the text after it on that line.
            var list = (ListPWR)PaczkaSello("Zamówienie z Allegro", "PACZKA w RUCHu: WA-1234\r\nul. Marszałkowska 10, Warszawa")
                .GetList(MetodaEksportuEnum.PaczkaWRuch, new KontoPWR(), new UstawieniaWPamieci());

            Assert.Equal(MetodaEksportuEnum.PaczkaWRuch, list.MetodaEksportu);
            Assert.Equal("WA-1234", list.KodPOPeR);
            // The list holds COD as a float, hence 300f.
            Assert.Equal(300f, list.KwotaCOD);
            Assert.Equal("Długa 1 m. 4", list.Odbiorca.Ulica);
            Assert.Equal(TypPaczkiPWR.STANDARD, list.TypPaczki);
        }

        [Fact]
        public void Sello_pozycja_paczki_zachowuje_ulamkowa_ilosc()
        {
            // A row with the columns the Sello item converter reads; the numeric columns are
            // decimal so a fractional quantity can be given.
            var tabela = new System.Data.DataTable();
            foreach (var kolumna in new[] { "ID_POZYCJI", "ID_TOWARU", "PC_ILOSC", "CENA_TOWARU", "WAGA_JEDNOSTKOWA" })
                tabela.Columns.Add(kolumna, typeof(decimal));
            foreach (var kolumna in new[] { "SYMBOL_TOWARU", "NAZWA_TOWARU", "OPIS_TOWARU", "EAN_TOWARU" })
                tabela.Columns.Add(kolumna, typeof(string));
            // Quantity 2.5, unit price 10 and unit weight 0.4.
            tabela.Rows.Add(1m, 2m, 2.5m, 10m, 0.4m, "KAB-1", "Kabel", "", "");

            var pozycja = PozycjaPaczkiSello.Konwertuj(tabela.Rows[0]);

            // The quantity stays 2.5, not rounded to a whole number.
            Assert.Equal(2.5m, pozycja.Liczba);
            // Value is quantity times price: 2.5 × 10 = 25.
            Assert.Equal(25m, pozycja.WartoscPozycji);
            // Weight is quantity times unit weight: 2.5 × 0.4 = 1.
            Assert.Equal(1m, pozycja.WagaPozycji);
        }

        [Fact]
        public void Sello_sortowanie_z_grupowaniem_nie_gubi_paczek_spoza_listy_sposobow_dostawy()
        {
            // Neither delivery id belongs to a configured list of delivery methods, one of them is
            // even empty, and the nicks are given in descending order.
            var paczki = new List<RekordPaczkiSello>
            {
                new RekordPaczkiSello { NickKupujacego = "beta", IdSposobuWysylki = "987654" },
                new RekordPaczkiSello { NickKupujacego = "alfa", IdSposobuWysylki = "" }
            };

            SortowaniePaczekSello.Sortuj(ref paczki, DorvaTor.SELLO.ENUMS.RodzajSortowaniaPaczkiSello.PoNickuRosnacoZGrupowaniemPoSposobieDostawy);

            // Both parcels are expected to remain, ordered by nick ascending.
            Assert.Equal(new[] { "alfa", "beta" }, paczki.Select(p => p.NickKupujacego));
        }

        [Fact]
        public void Sello_WzA_punkt_podjecia_z_ustawien_nie_zostaje_na_koncie()
        {
            var konto = new DorvaTor.ModelSTD.PRZEWOZNIK.WZA.KontoWza();
            // The same converter and account are used for two conversions, so any state kept
            // between calls would show up.
            var sello = new DorvaTor.SELLO.DO_WZA.SelloDoWzaBase(new BezOkien());
            RekordPaczkiSello paczka = PaczkaSello().GetPaczka();

            sello.Konwertuj(paczka, new DorvaTor.SELLO.DO_WZA.SelloDoWzaUstawieniaBase { IdPunktuMiejscaPodjecia = "A1" }, konto, MetodaEksportuEnum.WysylamZAllegro, null);
            // The second call has a different pickup point; its result must carry the new point.
            var drugi = sello.Konwertuj(paczka, new DorvaTor.SELLO.DO_WZA.SelloDoWzaUstawieniaBase { IdPunktuMiejscaPodjecia = "B2" }, konto, MetodaEksportuEnum.WysylamZAllegro, null);

            Assert.Equal("B2", drugi.MiejscePodjecia.IdPunktuOdbioru);
            // The pickup point from the settings is expected to go only into the result, leaving
            // the shared account's point unset.
            Assert.Null(konto.MiejscePodjecia.IdPunktuOdbioru);
        }

        /// <summary>
        /// Kurier InPost conversion of the standard parcel with the COD amount replaced; insurance
        /// for parcels without COD starts only at 500.
        /// </summary>
        private static ListInPost DoKurieraInPost(decimal kwotaPobrania)
        {
            var paczka = PaczkaSello().GetPaczka();
            paczka.KwotaPobrania = kwotaPobrania;
            // The bank account is given with a country prefix and spaces to check that it is
            // normalised.
            var ust = new UstawieniaSelloInPost
            {
                NumerRachunkuBankowego = "PL 61 1090 1014 0000 0712 1981 2874",
                UbezpieczenieZSello = true,
                ZwiekszajUbezpieczenieDoWartosciPobrania = true,
                WartoscOdKtorejUbezpieczaneBedaPrzesylkiNiepobraniowe = 500m,
                PobierajWageZSello = true,
                DodajNumerPaczkiDoNumeruZewnetrznego = true,
                ZaznaczSerwisSMSValrelioJestTelefon = true
            };
            return SelloDoInPostKonwerter.DoKurier(paczka, ust, new Lokacja(), null, null, new BezBazyUstawien());
        }

        [Fact]
        public void Sello_paczka_do_kuriera_InPost_niesie_pobranie_na_rachunek_z_ustawien()
        {
            ListInPost list = DoKurieraInPost(300m);

            Assert.Equal(300m, list.Pobranie.Kwota);
            // The account is expected as a decimal number with the PL prefix and spaces removed.
            Assert.Equal(61109010140000071219812874m, list.Pobranie.NumerKonta);
            // Insurance 100 is raised to the COD amount of 300.
            Assert.Equal(300m, list.KwotaUbezpieczenia);
            Assert.Equal("PA/77/2026", list.NumerZewnetrzny);
            // A single parcel carrying the goods weight 7.5, since weight is taken from Sello.
            Assert.Equal(7.5m, Assert.Single(list.Paczki).Waga);
            Assert.Equal("PL", ((OdbiorcaInPost)list.Odbiorca).KodKraju);
            // The SMS service is switched on because the setting for it is set and the parcel has
            // a phone number.
            Assert.True(list.Uslugi.SerwisSms);
        }

        [Fact]
        public void Sello_paczka_do_InPost_ShipX_bierze_usluge_wedlug_ID_serwisu()
        {
            // The default service is given only by id 100 with its description.
            var ust = new UstawieniaSelloInPost { DomyslnySerwis = new SerwisInPost(100, "Express do 10:00") };
            var list = SelloDoInPostKonwerterShipx.Konwertuj(PaczkaSello().GetPaczka(), ust, new Model.PRZEWOZNIK.INPOST_SHIPX.KontoInPostShipX(), null, new BezBazyUstawien());

            // Id 100 is expected to map to the Allegro parcel-locker service.
            Assert.Equal(Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS.UslugaInPostShipX.PaczkomatyAllegro, list.Usluga);
        }

        [Fact]
        public void Sello_paczka_bez_pobrania_do_InPost_nie_ubezpiecza_ponizej_progu()
        {
            // With no COD, an insurance of 100 is below the 500 threshold, so the test expects 0.
            Assert.Equal(0m, DoKurieraInPost(0m).KwotaUbezpieczenia);
        }

        [Theory]
        [InlineData("61109010140000071219812874")]
        [InlineData("PL61 1090 1014 0000 0712 1981 2874")]
        public void WfMag_kurier_InPost_niesie_pobranie_na_rachunek_zapisany_w_ustawieniach(string rachunek)
        {
            // Settings are read from XML, as the program reads them from a file, so the stored
            // text of the account is what is parsed.
            var ust = DorvaTor.Model.COMON.Serializacja.DeSerializeObjectFromString<DorvaTor.WFMAG.DO_INPOST_KURIER.WfMagDoInPostKurierUstawienia>(
                "<WfMagDoInPostKurierUstawienia><NumerRachunkuBankowego>" + rachunek + "</NumerRachunkuBankowego></WfMagDoInPostKurierUstawienia>");

            ListInPost list = DorvaTor.WFMAG.DO_INPOST_KURIER.WfMagDoInPostKurier.Konwertuj(DokumentWfMag(), ust, new Lokacja());

            // Both the bare digits and the prefixed, spaced form are expected to give the same
            // number.
            Assert.Equal(61109010140000071219812874m, list.Pobranie.NumerKonta);
        }

        [Fact]
        public void Sello_Patron_niesie_pobranie_na_rachunek_zapisany_z_prefiksem_kraju()
        {
            // The Patron settings carry an account saved with a country prefix.
            var ust = Serializacja.DeSerializeObjectFromString<DorvaTor.SELLO.DO_PATRON.SelloDoPatronUstawienia>(
                "<SelloDoPatronUstawienia><NumerRachunkuBankowego>PL61 1090 1014 0000 0712 1981 2874</NumerRachunkuBankowego></SelloDoPatronUstawienia>");

            var list = DorvaTor.SELLO.DO_PATRON.SelloDoPatron.Go(PaczkaSello().GetPaczka(), ust, new DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.LokacjaPatron());

            // The prefix and spaces are expected to be dropped, as for InPost.
            Assert.Equal(61109010140000071219812874m, list.Pobranie.NumerKonta);
        }

        [Fact]
        public void Sello_konfiguracja_polaczenia_po_zapisie_trzyma_jawne_haslo()
        {
            // The test writes the real settings file in the program's settings directory, so it
            // saves the file's bytes first.
            string plik = System.IO.Path.Combine(DorvaTor.Model.COMON.Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), "sello_Konfiguracja_polaczenia.xml");
            // Null means no file existed before the test.
            byte[] dawny = System.IO.File.Exists(plik) ? System.IO.File.ReadAllBytes(plik) : null;
            try
            {
                var konfiguracja = new KonfiguracjaPolaczeniaDoSello { Serwer = "sql", BazaDanych = "sello", Uzytkownik = "sa", Haslo = "Tajne1" };
                // Saved twice: after the first save the object's password must still be in plain
                // text, and a second save must not change what the file holds.
                konfiguracja.Zapisz();
                Assert.Equal("Tajne1", konfiguracja.Haslo);
                konfiguracja.Zapisz();
                // Reading the file back is expected to give the password in plain text.
                Assert.Equal("Tajne1", KonfiguracjaPolaczeniaDoSello.Odczytaj().Haslo);
            }
            finally
            {
                // Restores the earlier file, or deletes the one the test created, so the machine's
                // settings are left as they were.
                if (dawny != null) System.IO.File.WriteAllBytes(plik, dawny); else System.IO.File.Delete(plik);
            }
        }
    }
}
