/*
 * Tests that turn one order row and its parcel rows, held in in-memory DataTables, into carrier
 * lists, and that check how carrier fields are read and validated and what is written back to the
 * source. Tabela, Zamowienie, Paczki and Konfiguracja supply a single order with id 17, two parcel
 * rows and the column mappings. OdczytywanieParametrowService reads fixed parameters from them,
 * and ZawartoscPola resolves field expressions through OdczytywanieWartosciKolumny. The carrier
 * converters and SprawdzService use both. The Cmd tests run a whole request through EtykietatorCmd
 * and EksportZEtykietatora against ZrodloWPamieci, whose Wykonane list gathers every statement
 * across all calls on the same instance.
 */
using DorvaTor.Model.Baza;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator;
using DorvaTor.Model.Etykietator.ENUMS;
using DorvaTor.Model.Etykietator.KONWERTERY;
using DorvaTor.Model.Etykietator.KWERENDY;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.Model.Etykietator.ZRODLA;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.POWIADOMIENIA;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.SLOWNIKI.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;
using Pola = DorvaTor.Model.Etykietator.POLA.IdPolaPrzewoznika;

namespace DorvaTor.Tests
{
    /// <summary>
    /// Rules of DorvaTor.Model.Etykietator (040): a row of the user's database becomes a carrier's list, the carrier
    /// fields are read and checked, and the outcome is written back to the source.
    /// </summary>
    public class ModelEtykietatorTests
    {
        // ---------- a labeller order: one row of the source, its parcels, the configured mappings ----------

        static DataTable Tabela(string[] kolumny, params object[][] wiersze)
        {
            var tabela = new DataTable();
            // Column types are taken from the first row's values, so every row must give values of
            // the same types in the same order. A call with no rows, or a null in the first row,
            // fails before any column is added.
            for (int i = 0; i < kolumny.Length; i++)
                tabela.Columns.Add(kolumny[i], wiersze[0][i].GetType());
            foreach (var wiersz in wiersze)
                tabela.Rows.Add(wiersz);
            return tabela;
        }

        /// <summary>
        /// PRZEWOZNIK holds the carrier text that the Cmd tests map to a method. KONTO carries the
        /// account guid that picks the account, and POBRANIE is a decimal so the COD amount keeps
        /// 120.50 exactly.
        /// </summary>
        static DataTable Zamowienie(string guidKonta) => Tabela(
            new[] { "ID", "NUMER", "NAZWISKO", "IMIE", "ULICA", "DOM", "LOKAL", "KOD", "MIASTO", "POBRANIE", "KONTO", "PRZEWOZNIK" },
            new object[] { "17", "ZK 5/2024", "Kowalski", "Jan", "Długa", "5", "3", "00-950", "Warszawa", 120.50m, guidKonta, "DPD" });

        /// <summary>
        /// Two rows: two parcels of 1.5 kg and length 30.2, then one parcel of 3 kg and length 40.
        /// Converters expand a row into LICZBA parcels, which gives three parcels in total.
        /// </summary>
        static DataTable Paczki() => Tabela(new[] { "LICZBA", "WAGA", "DL", "OPIS" },
            new object[] { 2, 1.5m, 30.2m, "Książki" }, new object[] { 1, 3m, 40m, "Płyty" });

        /// <summary>
        /// {$ID_OBIEKTU$} must become the call's id, because ZrodloWPamieci answers only the exact
        /// text "... WHERE ID=17". The parcel mapping has no description column, so OPIS is reached
        /// only through field expressions. TransakcjePoBledzie is the statement that the failing
        /// Cmd tests find in Wykonane, with {$STAN_PRZYGOTOWANIA_KOD$} and {$BLEDY$} filled in.
        /// </summary>
        static KonfiguracjaZrodla Konfiguracja() => new KonfiguracjaZrodla
        {
            SelectRekordow = "SELECT * FROM ZAM WHERE ID={$ID_OBIEKTU$}",
            SelectRekordowPodpaczki = "SELECT * FROM PACZKI WHERE ID={$ID_OBIEKTU$}",
            DaneOdbiorcy = new MapowanieAdresuOdbiorcyZeZrodla { Nazwisko = "NAZWISKO", Imie = "IMIE", Ulica = "ULICA", NumerDomu = "DOM", NumerLokalu = "LOKAL", KodPocztowy = "KOD", Miejscowosc = "MIASTO" },
            Parametry = new MapowanieParametrowZeZrodla { IdObiektu = "ID", NumerObiektu = "NUMER", KwotaPobrania = "POBRANIE", GuidKontaPrzewoznika = "KONTO", Przewoznik = "PRZEWOZNIK" },
            Paczki = new MapowanieParametrowPaczki { Liczba = "LICZBA", Waga = "WAGA", Dlugosc = "DL" },
            TransakcjePoPrzygotowaniu = { new TransakcjaDoWykonania { Kwerendy = { new KwerendaDoWykonania { Kwerenda = "UPDATE ZAM SET LP='{$NUMER_LISTU$}' WHERE ID={$ID_OBIEKTU$}" } } } },
            TransakcjePoBledzie = { new TransakcjaDoWykonania { Kwerendy = { new KwerendaDoWykonania { Kwerenda = "UPDATE ZAM SET STAN='{$STAN_PRZYGOTOWANIA_KOD$}', BLAD='{$BLEDY$}' WHERE ID={$ID_OBIEKTU$}" } } } }
        };

        /// <summary>
        /// A null or empty guidKonta makes the value the default for every account.
        /// ZarzadzaniePolami_JednaWartoscNaKontoIJednaDomyslna treats null and "" as the same
        /// default.
        /// </summary>
        internal static WartoscPolaPrzewoznika Pole(Pola pole, string wartosc, string guidKonta = null)
            => new WartoscPolaPrzewoznika { Metoda = MetodaEksportuEnum.DPD, Pole = pole, Wartosc = wartosc, GuidKonta = guidKonta };

        // ---------- KONWERTERY: a labeller row with carrier fields becomes a DPD list ----------

        [Fact]
        public void Konwersja_WierszEtykietatoraDajeListDpdZOdbiorcaPobraniemIPaczkami()
        {
            var konto = new KontoDPD { Nazwa = "Magazyn" };
            var zamowienie = Zamowienie(konto.Id);
            var paczki = Paczki();
            // The third argument is the goods table, so no goods are read here.
            var parametry = new OdczytywanieParametrowService().Odczytaj(zamowienie.Rows[0], paczki, null, Konfiguracja().GetMapowania());
            // [kol::NUMER] reads the order row. [kolPodpaczki::OPIS] reads the parcel row that
            // each generated parcel comes from.
            var pola = new ZawartoscPola(new List<WartoscPolaPrzewoznika>
            {
                Pole(Pola.DpdNumerReferencyjny1, "ZAM [kol::NUMER]"),
                Pole(Pola.DpdDoRakWlasnych, "T"),
                Pole(Pola.DpdPaczkaOpisZawartosci, "[kolPodpaczki::OPIS]")
            }, new OdczytywanieWartosciKolumny(zamowienie.Rows[0], paczki, null));
            var bledy = new BledyPrzetwarzaniaKontener();

            // The receiver name is the surname and first name joined by a space. The address is
            // street, house and " m. " plus the flat number. "T" is accepted as true for
            // DpdDoRakWlasnych.
            var list = ListDpdKonwerter.GetList(parametry, konto, bledy, pola);

            Assert.False(bledy.Any());
            Assert.Equal(new[] { "Kowalski Jan", "Długa 5 m. 3", "00-950", "Warszawa", "ZAM ZK 5/2024" },
                new[] { list.OdbiorcaNazwisko, list.OdbiorcaAdres, list.OdbiorcaKodPocztowy, list.OdbiorcaMiasto, list.NumerReferencyjny1 });
            Assert.Equal(120.50m, list.KwotaPobrania);
            Assert.True(list.DoRakWlasnych);
            // The first row has LICZBA 2, so it yields two entries that share its description and
            // weight, and the second row yields one. The length 30.2 comes out as 31.
            Assert.Equal(new[] { "Książki 1.5 31", "Książki 1.5 31", "Płyty 3 40" },
                list.Podpaczki.Select(p => string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}", p.OpisZawartosci, p.Waga, p.Dlugosc)));
        }

        [Fact]
        public void Konwersja_KazdaPaczkaUpsNiesieDeklarowanaWartoscIWaluteSwojegoWiersza()
        {
            var konto = new Model.PRZEWOZNIK.UPS.KontoUps();
            // Text columns give the declared value and its currency per parcel row.
            var paczki = Tabela(new[] { "WART", "WALUTA" }, new object[] { "100", "PLN" }, new object[] { "250", "EUR" });
            var pola = new ZawartoscPola(new List<WartoscPolaPrzewoznika>
            {
                new WartoscPolaPrzewoznika { Metoda = MetodaEksportuEnum.Ups, Pole = Pola.UpsPaczkaDeklarowanaWartosc, Wartosc = "[kolPodpaczki::WART]" },
                new WartoscPolaPrzewoznika { Metoda = MetodaEksportuEnum.Ups, Pole = Pola.UpsPaczkaWalutaWartosci, Wartosc = "[kolPodpaczki::WALUTA]" }
            }, new OdczytywanieWartosciKolumny(null, paczki, null));
            var bledy = new BledyPrzetwarzaniaKontener();
            // Entries are built by hand rather than read, so only their Liczba matters here: 2 and
            // 1 give three parcels.
            var wpisy = new List<OdczytaneParametryPaczki> { new OdczytaneParametryPaczki { Liczba = 2, Waga = 1m }, new OdczytaneParametryPaczki { Liczba = 1, Waga = 2m } };

            var podpaczki = ListUpsEtykietaKonwerter.GetPodpaczki(wpisy, new SprawdzService(pola, konto, bledy, MetodaEksportuEnum.Ups), bledy, null);

            // The first two parcels come from entry 0 and read row 0 (100 PLN). The third comes
            // from entry 1 and reads row 1 (250 EUR). The row index follows the entry, not the
            // running parcel count.
            Assert.Equal(new[] { "100 PLN", "100 PLN", "250 EUR" }, podpaczki.Select(p => $"{p.DeklarowanaWartosc} {p.WalutaDeklarowanejWartosci}"));
        }

        [Fact]
        public void Konwersja_DwiePaczkiDlaEurohermesSaZglaszaneZamiastGubic()
        {
            var konto = new Model.PRZEWOZNIK.EUROHERMES.KontoEurohermes { Id = Guid.NewGuid().ToString() };
            var zamowienie = Zamowienie(konto.Id);
            // Two rows, each with LICZBA 1, give 2 parcels in total but only 1 in the first
            // subparcel.
            var paczki = Tabela(new[] { "LICZBA", "WAGA", "DL" }, new object[] { 1, 1.5m, 30m }, new object[] { 1, 3m, 40m });
            var parametry = new OdczytywanieParametrowService().Odczytaj(zamowienie.Rows[0], paczki, null, Konfiguracja().GetMapowania());
            var pola = new ZawartoscPola(new List<WartoscPolaPrzewoznika>(), new OdczytywanieWartosciKolumny(zamowienie.Rows[0], paczki, null));
            var bledy = new BledyPrzetwarzaniaKontener();

            // The returned list is ignored; the test checks only that the mismatch is reported in
            // bledy instead of the second parcel being dropped silently.
            ListEurohermesKonwerter.GetList(MetodaEksportuEnum.EurohermesDhl, parametry, konto, pola, null, bledy);

            Assert.Contains("Nieprawidłowa liczba paczek: 2 lub liczba paczek w pierwszej podpaczce: 1", bledy.GetList());
        }

        [Fact]
        public void Konwersja_PoleconaAllegroPocztyNiesieMaseWGramach()
        {
            var konto = new KontoPocztyPolskiej();
            var zamowienie = Zamowienie(konto.Id);
            var paczki = Paczki();
            var parametry = new OdczytywanieParametrowService().Odczytaj(zamowienie.Rows[0], paczki, null, Konfiguracja().GetMapowania());
            var pola = new ZawartoscPola(new List<WartoscPolaPrzewoznika>(), new OdczytywanieWartosciKolumny(zamowienie.Rows[0], paczki, null));
            // The converter gets empty pickup points and an empty country dictionary, and reads
            // file settings from the temp directory.
            var konwerter = new ListPocztaKonwerter(new BledyPrzetwarzaniaKontener(), new PunktyOdbioruBezView(null), new LokalnySlownikKrajow(new List<Kraj>()),
                pola, new UstawieniaZPliku(Path.GetTempPath()));

            // The cast would throw if this method produced another shipment type.
            var przesylka = (PrzesylkaFirmowaPoleconaType)konwerter.GetList(parametry, konto, MetodaEksportuEnum.AllegroPrzesylkaPolecona);

            // 1500 matches the first row's 1.5 kg multiplied by 1000.
            Assert.Equal(1500, przesylka.masa);
        }

        [Fact]
        public void Konwersja_PaczkaPharmalinkBezRodzajuBierzeTypZPolaTypuPaczki()
        {
            // The parcel mapping has no packaging kind, so each parcel's type must come from the
            // PharmalinkTypPaczki field value "Lodowka".
            var konto = new ModelSTD.PRZEWOZNIK.PHARMALINK.KontoPharmalink { Id = Guid.NewGuid().ToString() };
            var zamowienie = Zamowienie(konto.Id);
            var paczki = Paczki();
            var parametry = new OdczytywanieParametrowService().Odczytaj(zamowienie.Rows[0], paczki, null, Konfiguracja().GetMapowania());
            var pola = new ZawartoscPola(new List<WartoscPolaPrzewoznika>
            {
                new WartoscPolaPrzewoznika { Metoda = MetodaEksportuEnum.Pharmalink, Pole = Pola.PharmalinkTypPaczki, Wartosc = "Lodowka" }
            }, new OdczytywanieWartosciKolumny(zamowienie.Rows[0], paczki, null));
            var bledy = new BledyPrzetwarzaniaKontener();

            var list = new ListPharmalinkEtykietaKonwerter(pola, bledy, MetodaEksportuEnum.Pharmalink, konto,
                new ModelSTD.OPAKOWANIA.RODZAJ.MapowanieRodzajuOpakowaniaService(null, null)).GetList(parametry);

            Assert.False(bledy.Any());
            Assert.All(list.Paczki, p => Assert.Equal(ModelSTD.PRZEWOZNIK.PHARMALINK.TypPaczkiPharmalink.Lodowka, p.Typ));
            // Three parcels again come from LICZBA 2 and 1.
            Assert.Equal(3, list.Paczki.Count);
        }

        // ---------- EtykietatorCmd + EksportZEtykietatora: the whole request against an in-memory source ----------

        /// <summary>
        /// The user's database: answers the configured selects and records the statements the labeller writes back.
        /// </summary>
        internal class ZrodloWPamieci : IZrodloEtykietatora
        {
            readonly string _guidKonta;
            public readonly List<string> Wykonane = new List<string>();
            public ZrodloWPamieci(string guidKonta) { _guidKonta = guidKonta; }

            /// <summary>
            /// Only the two selects built for id 17 return data. Any other text, such as the select
            /// for id 18, returns null, and the labeller reports that as missing object data.
            /// </summary>
            public DataTable PobierzRekordy(string select)
                => select == "SELECT * FROM ZAM WHERE ID=17" ? Zamowienie(_guidKonta) : select == "SELECT * FROM PACZKI WHERE ID=17" ? Paczki() : null;
            /// <summary>
            /// Statements are only recorded, never run. The return value is the count of statements
            /// received.
            /// </summary>
            public int WykonajTransakcje(List<string> kwerendy) { Wykonane.AddRange(kwerendy); return kwerendy.Count; }
            /// <summary>
            /// Single quotes are doubled, which is why the expected error texts show ''MOZE'' and
            /// ''DPD''. A null passes through as null.
            /// </summary>
            public string Escape(string tekst) => tekst?.Replace("'", "''");
        }

        /// <summary>
        /// Settings of the current profile held in memory; the labeller reads only those, nothing else is reached.
        /// </summary>
        class Ustawienia : IBazaUstawien, IPocztaWyszukiwaniePlacowek, ModelSTD.HISTORIA.INTERFEJSY.IHistoriaSlownikiOdczyt
        {
            readonly KontaDPD _konta;
            public Ustawienia(KontoDPD konto) { _konta = new KontaDPD { Konta = { konto } }; }

            /// <summary>
            /// DpdKonta returns the single-account list built in the constructor, and any other
            /// kind returns a fresh default T. Every other member throws NotSupportedException, so
            /// a test fails at once if the labeller reaches it.
            /// </summary>
            public T PobierzUstawienieAktualnegoProfilu<T>(RodzajUstawienia rodzaj) where T : new() => rodzaj == RodzajUstawienia.DpdKonta ? (T)(object)_konta : new T();
            public List<Ustawienie> PobierzUstawienia() => throw new NotSupportedException();
            public bool AktualizujUstawienia(Ustawienie ustawienie) => throw new NotSupportedException();
            public bool AktualizujUstawienia(Ustawienie ustawienie, int idUzytkownika) => throw new NotSupportedException();
            public bool AktualizujUstawienia(List<Ustawienie> ustawienia) => throw new NotSupportedException();
            public bool AktualizujUstawienia(List<Ustawienie> ustawienia, int idUzytkownika) => throw new NotSupportedException();
            public List<Ustawienie> PobierzUstawienia(RodzajUstawienia rodzaj) => throw new NotSupportedException();
            public Ustawienie PobierzUstawienie(int idProfilu, int idUzytkownika, string stanowisko, RodzajUstawienia rodzaj) => throw new NotSupportedException();
            public Ustawienie PobierzUstawienie(int idUstawienia) => throw new NotSupportedException();
            public List<Ustawienie> PobierzUstawienia(int idProfilu) => throw new NotSupportedException();
            public Ustawienie PobierzUstawienie(int idProfilu, RodzajUstawienia rodzaj) => throw new NotSupportedException();
            public bool AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia rodzaj, string zserializowaneUstawienia) => throw new NotSupportedException();
            public bool UsunUstawienie(int idRekordu, int idUzytkownika) => throw new NotSupportedException();
            public List<PlacowkaOdbioruPrzesylkiPoczty> WyszukajPlacowkePoczty(int idPunktuPoczty) => throw new NotSupportedException();
            public List<PlacowkaOdbioruPrzesylkiPoczty> WyszukajPlacowkePoczty(string kodPocztowy, string nazwa, string ulicaDomLokal) => throw new NotSupportedException();
            public List<PlacowkaOdbioruPrzesylkiPoczty> WyszukajPlacowkePoczty(int id, string nazwa, string kodPocztowy, string miasto, string ulicaDomLokal, string calyTekst) => throw new NotSupportedException();
            public List<WartoscSlownika> PobierzWartosciSlownikowe() => throw new NotSupportedException();
            public List<WartoscSlownika> PobierzWartosciSlownikowe(SlownikDefionowany slownik) => throw new NotSupportedException();
        }

        /// <summary>
        /// One UstawieniaZPliku and one HistoriaPp are each passed for two parameters. The
        /// Ustawienia instance is passed three times, once for each interface it implements. The
        /// database gets an empty connection string.
        /// </summary>
        static EksportZEtykietatora Eksporter(Ustawienia ustawienia)
        {
            var pliki = new UstawieniaZPliku(Path.GetTempPath());
            var baza = new BazaDanychPP(string.Empty);
            var historia = new HistoriaPp();
            return new EksportZEtykietatora(ustawienia, historia, new LokalnySlownikKrajow(new List<Kraj>()), pliki, ustawienia, baza, pliki,
                new ZapisywanieDanychListu(null, null, 0), historia, ustawienia, baza);
        }

        internal static EtykietatorCmd Cmd(ZrodloWPamieci zrodlo, KontoDPD konto, List<WartoscPolaPrzewoznika> pola, ParametryAlternatywneEtykietatora alternatywne,
            IWyznaczanieParametrowDocelowych wyznaczanie = null)
        {
            var ustawienia = new Ustawienia(konto);
            // Each call builds a fresh Ustawienia around the account. Without an explicit
            // wyznaczanie, the no-view parameter service chooses method, account and printer.
            return new EtykietatorCmd(Konfiguracja(), zrodlo, Eksporter(ustawienia), pola, alternatywne, wyznaczanie ?? new WyznaczanieParametrowDocelowychBezView(),
                ustawienia, new HistoriaPp(), new LokalnySlownikKrajow(new List<Kraj>()), new PowiadomieniaService(null, null, null, null, null, null, null),
                new ZapisywanieDanychListu(null, null, 0));
        }

        [Fact]
        public void Cmd_ZlaWartoscPolaZatrzymujeListPrzedDpdIZapisujeBladWZrodle()
        {
            var konto = new KontoDPD { Nazwa = "Magazyn" };
            var zrodlo = new ZrodloWPamieci(konto.Id);
            var cmd = Cmd(zrodlo, konto, new List<WartoscPolaPrzewoznika> { Pole(Pola.DpdDoRakWlasnych, "moze") },
                new ParametryAlternatywneEtykietatora { NieUstawiajDrukarki = true });

            // The bool field gets "moze", which is not a valid bool, so validation must fail
            // before anything is sent to DPD.
            cmd.ProcesujWywolanie(new ParametryWywolania { IdObiektu = "17" });

            // the method comes from the carrier column, the account from the account column
            Assert.Equal(MetodaEksportuEnum.DPD, cmd.WyznaczoneParametry.DocelowaMetodaEksportu);
            Assert.Equal(StatusPrzygotowaniaListu.BladLogikiBiznesowej, cmd.StanUtworzeniaListu.Status);
            // Exactly one statement is run: the error transaction. The post-preparation UPDATE
            // that stores the list number is not run.
            var kwerenda = Assert.Single(zrodlo.Wykonane);
            Assert.StartsWith("UPDATE ZAM SET STAN='BladBiznesowyPrzyPrzygotowaniuListu', BLAD='Nieprawidłowa wartość dla pola: ''", kwerenda);
            // The offending value is reported in upper case, and its quotes are doubled by Escape.
            Assert.Contains("Wartość: ''MOZE''", kwerenda);
            Assert.Contains($"Konto: Magazyn ({konto.Id})", kwerenda);
            Assert.EndsWith("' WHERE ID=17", kwerenda);
        }

        [Fact]
        public void Cmd_BledneWywolanieNiejednoznacznyPrzewoznikIBrakRekorduSaZglaszane()
        {
            var konto = new KontoDPD();
            var zrodlo = new ZrodloWPamieci(konto.Id);
            var alternatywne = new ParametryAlternatywneEtykietatora { NieUstawiajDrukarki = true };
            // Two mappings for the same carrier text "DPD" to different methods make the mapping
            // ambiguous.
            alternatywne.MapowaniaPrzewoznikow.Wlacz = true;
            alternatywne.MapowaniaPrzewoznikow.MapowaniaV2.Add(new MapowaniePrzewoznika("DPD", MetodaEksportuEnum.DPD));
            alternatywne.MapowaniaPrzewoznikow.MapowaniaV2.Add(new MapowaniePrzewoznika("DPD", MetodaEksportuEnum.DpdPickUp));
            var cmd = Cmd(zrodlo, konto, null, alternatywne);

            // neither id nor number: refused before anything is read or written
            var wyjatek = Assert.Throws<ArgumentException>(() => cmd.ProcesujWywolanie(new ParametryWywolania()));
            Assert.Contains("Nie podano identyfikatora ani numeru obiektu.", wyjatek.Message);
            // The empty call throws before any select or statement, so Wykonane stays empty.
            Assert.Empty(zrodlo.Wykonane);

            cmd.ProcesujWywolanie(new ParametryWywolania { IdObiektu = "17" });
            // The same command and source are reused across calls and Wykonane keeps growing, so
            // each check looks at the last statement only.
            Assert.StartsWith("UPDATE ZAM SET STAN='NiejednoznaczneMapowanie', BLAD='Dla przewoźnika ''DPD'' istnieją dwa wpisy", zrodlo.Wykonane.Last());

            cmd.ProcesujWywolanie(new ParametryWywolania { IdObiektu = "18" });
            Assert.StartsWith("UPDATE ZAM SET STAN='BladPrzyOdczytaniuDanych', BLAD='Brak danych obiektu o o ID: 18", zrodlo.Wykonane.Last());
            // The WHERE clause takes the id from the call, because no row was read for 18.
            Assert.EndsWith("WHERE ID=18", zrodlo.Wykonane.Last());
        }

        [Fact]
        public void Eksport_NieznaneKontoIMetodaBezEksporteraSaZglaszane()
        {
            var eksport = Eksporter(new Ustawienia(new KontoDPD()));
            var pola = new ZawartoscPola(new List<WartoscPolaPrzewoznika>(), new OdczytywanieWartosciKolumny(null, null, null));
            // The local function sends an empty set of fixed parameters, changing only the target
            // method and account guid.
            StanPrzygotowaniaListuZEtykietami Przygotuj(MetodaEksportuEnum metoda, string guid) => eksport.PrzygotujListZEtykietami(
                new OdczytaneParametryStaleZeZrodla(), new DoceloweParametry { DocelowaMetodaEksportu = metoda, DoceloweGuidKontaPrzewoznika = guid }, pola);

            var guid = Guid.NewGuid().ToString();
            // An unknown account guid is reported as one error in the result, not thrown.
            Assert.Equal($"Brak konta o guid '{guid}' dla metody DPD", Assert.Single(Przygotuj(MetodaEksportuEnum.DPD, guid).Bledy));
            // The method Brak and a method without an exporter, such as TBA, throw plain
            // Exceptions with different messages.
            Assert.Equal("Metoda Brak nie jest dostępna.", Assert.Throws<Exception>(() => Przygotuj(MetodaEksportuEnum.Brak, null)).Message);
            Assert.Equal("Nie ma możliwości przygotowania listu dla metody: TBA", Assert.Throws<Exception>(() => Przygotuj(MetodaEksportuEnum.TBA, null)).Message);
        }

        // ---------- POLA: reading, checking and managing the carrier fields ----------

        [Fact]
        public void Sprawdz_ZlaWartoscDajeDomyslnaIZgloszenieBledu()
        {
            var konto = new KontoDPD { Nazwa = "Magazyn" };
            var pola = new ZawartoscPola(new List<WartoscPolaPrzewoznika>
            {
                Pole(Pola.DpdDoRakWlasnych, " true "), Pole(Pola.DpdPaczkaDox, "tak"), Pole(Pola.DpdNumerReferencyjny1, "tomorrow"),
                Pole(Pola.DpdNumerReferencyjny2, "40000"), Pole(Pola.DpdZastrzDoreczenia, "Jutro")
            }, new OdczytywanieWartosciKolumny(null, null, null));
            var bledy = new BledyPrzetwarzaniaKontener();
            var sprawdz = new SprawdzService(pola, konto, bledy, MetodaEksportuEnum.DPD);

            Assert.True(sprawdz.WezBool(Pola.DpdDoRakWlasnych));
            // A field with no value gives false and adds no error.
            Assert.False(sprawdz.WezBool(Pola.DpdWniesienie));
            Assert.Equal(DateTime.Today.AddDays(1), sprawdz.WezDateTime(Pola.DpdNumerReferencyjny1));
            Assert.False(bledy.Any());

            // Each invalid value gives the type's default and adds one error, which makes three
            // errors after the three reads.
            Assert.False(sprawdz.WezBool(Pola.DpdPaczkaDox));
            Assert.Equal(0, sprawdz.WezShort(Pola.DpdNumerReferencyjny2));
            Assert.Equal(ZastrzDoreczeniaDpdEnum.Brak, sprawdz.WezEnum<ZastrzDoreczeniaDpdEnum>(Pola.DpdZastrzDoreczenia));
            Assert.Equal(3, bledy.GetList().Count);
            Assert.Contains("Wartość: 'TAK'", bledy.GetList()[0]);
            // The constructor rejects the method Brak.
            Assert.Throws<ArgumentException>(() => new SprawdzService(pola, konto, bledy, MetodaEksportuEnum.Brak));
        }

        [Fact]
        public void Pole_WartoscKontaWygrywaZDomyslnaAWyrazenieIStandaryzacjaObrabiajaTekst()
        {
            var konto = Guid.NewGuid();
            var zamowienie = Tabela(new[] { "NUMER", "UWAGI" }, new object[] { "ZK 5/2024", "łódź, pilne" });
            var pola = new ZawartoscPola(new List<WartoscPolaPrzewoznika>
            {
                Pole(Pola.DpdNumerReferencyjny1, "domyślna"),
                Pole(Pola.DpdNumerReferencyjny1, "[kol::NUMER] [kol::BRAK]", konto.ToString("N")),
                new WartoscPolaPrzewoznika { Metoda = MetodaEksportuEnum.DPD, Pole = Pola.DpdNumerReferencyjny2, Wartosc = "[kol::NUMER]", Regex = @"\d+" },
                new WartoscPolaPrzewoznika { Metoda = MetodaEksportuEnum.DPD, Pole = Pola.DpdNumerReferencyjny3, Wartosc = "[kol::UWAGI]", CzyStandaryzowac = true }
            }, new OdczytywanieWartosciKolumny(zamowienie.Rows[0], null, null));

            // The account value wins over the default. A column missing from the row leaves its
            // placeholder text unchanged.
            Assert.Equal("ZK 5/2024 [kol::BRAK]", pola.GetWartosc(MetodaEksportuEnum.DPD, Pola.DpdNumerReferencyjny1, konto.ToString("B")));
            Assert.Equal("domyślna", pola.GetWartosc(MetodaEksportuEnum.DPD, Pola.DpdNumerReferencyjny1, Guid.NewGuid().ToString()));
            // This overload's first argument is a value from the call, and it wins over any
            // configured value.
            Assert.Equal("z wywołania", pola.GetWartosc("z wywołania", MetodaEksportuEnum.DPD, Pola.DpdNumerReferencyjny1, konto.ToString()));
            // The regex keeps its first match: "ZK 5/2024" gives "5", not "2024".
            Assert.Equal("5", pola.GetWartosc(MetodaEksportuEnum.DPD, Pola.DpdNumerReferencyjny2, null));
            // With CzyStandaryzowac, "łódź, pilne" loses its Polish letters, comma and space.
            Assert.Equal("lodzpilne", pola.GetWartosc(MetodaEksportuEnum.DPD, Pola.DpdNumerReferencyjny3, null));
            // Asking for a field under another method finds nothing and gives an empty string.
            Assert.Equal("", pola.GetWartosc(MetodaEksportuEnum.Gls, Pola.DpdNumerReferencyjny1, null));
            // Here CzyUstawiono rejects a null account guid with ArgumentException.
            Assert.Throws<ArgumentException>(() => pola.CzyUstawiono(MetodaEksportuEnum.DPD, Pola.DpdNumerReferencyjny1, null));
        }

        [Fact]
        public void Kolumny_ZastepnikiPaczekITowarowCzytajaWierszOIndeksie()
        {
            var zamowienie = Zamowienie("");
            var towary = Tabela(new[] { "NAZWA" }, new object[] { "Kubek" });
            var odczyt = new OdczytywanieWartosciKolumny(zamowienie.Rows[0], Paczki(), towary);

            // Index 1 reads the second parcel row, and the decimal 3 is printed as "3".
            Assert.Equal("Płyty / 3", odczyt.OdczytajWartoscZTabeli(1, RodzajTabeliEtykietatora.Podpaczki, "[kolPodpaczki::OPIS] / [kolPodpaczki::WAGA]"));
            Assert.Equal("Kubek", odczyt.OdczytajWartoscZTabeli(0, RodzajTabeliEtykietatora.Towary, "[kolTowary::NAZWA]"));
            // The goods table has one row, so index 1 throws.
            Assert.Throws<InvalidOperationException>(() => odczyt.OdczytajWartoscZTabeli(1, RodzajTabeliEtykietatora.Towary, "[kolTowary::NAZWA]"));
            // Without a goods table, the expression comes back unchanged.
            Assert.Equal("[kolTowary::NAZWA]", new OdczytywanieWartosciKolumny(zamowienie.Rows[0], null, null).OdczytajWartoscZTabeli(0, RodzajTabeliEtykietatora.Towary, "[kolTowary::NAZWA]"));
        }

        [Fact]
        public void ZarzadzaniePolami_JednaWartoscNaKontoIJednaDomyslna()
        {
            var konto = Guid.NewGuid();
            // The manager starts from every field definition and no stored values.
            var zarzadzanie = new ZarzadzaniePolamiPrzewoznikow(DefinicjePolPrzewoznika.Get(), new List<WartoscPolaPrzewoznika>());

            Assert.True(zarzadzanie.DodajNowePole(Pole(Pola.DpdDoRakWlasnych, "T", konto.ToString())));
            Assert.True(zarzadzanie.DodajNowePole(Pole(Pola.DpdDoRakWlasnych, "N", "")));
            // The same account in another guid format counts as a duplicate.
            Assert.Throws<InvalidOperationException>(() => zarzadzanie.DodajNowePole(Pole(Pola.DpdDoRakWlasnych, "N", konto.ToString("B"))));
            // A null guid counts as a second default next to the "" one.
            Assert.Throws<InvalidOperationException>(() => zarzadzanie.DodajNowePole(Pole(Pola.DpdDoRakWlasnych, "T", null)));
            // An account key that is not a guid is rejected, and so is an empty value.
            Assert.Throws<ArgumentException>(() => zarzadzanie.DodajNowePole(Pole(Pola.DpdDoRakWlasnych, "T", "konto-1")));
            Assert.Throws<ArgumentException>(() => zarzadzanie.DodajNowePole(Pole(Pola.DpdWniesienie, "", null)));

            Assert.True(zarzadzanie.UsunPole(MetodaEksportuEnum.DPD, Pola.DpdDoRakWlasnych, konto.ToString()));
            // Removing the account's value leaves only the default "N".
            Assert.Equal("N", Assert.Single(zarzadzanie.GetPolaDoWyswietlenia()).Wartosc.Wartosc);
        }

        // ---------- PARAMETRY: the target printer ----------

        [Fact]
        public void Drukarka_WybieranaWedlugUstawienEtykietatora()
        {
            var zZapytania = new ParametryAlternatywneEtykietatora { UstawiajDrukarkeNaPodstawieZapytania = true, Drukarka = "Domyślna" };
            var zMapowania = new ParametryAlternatywneEtykietatora { UstawiajDrukarkeNaPodstawieMapowania = true, Mapowania = { new OperatorNaDrukarke { Operator = "anna", Drukarka = "Zebra" } } };

            // When the printer is set from the query, the third argument ("Z bazy") wins over the
            // configured Drukarka.
            Assert.Equal("Z bazy", WyznaczanieParametrowDocelowychBezView.WyznaczDrukarke(zZapytania, "", "Z bazy", null));
            // The mapping looks up the operator given as the fourth argument. An operator without
            // a mapping throws with his name in the message.
            Assert.Equal("Zebra", WyznaczanieParametrowDocelowychBezView.WyznaczDrukarke(zMapowania, "", "", "anna"));
            Assert.StartsWith("Brak mapowania drukarki dla operatora: 'jan'", Assert.Throws<Exception>(() => WyznaczanieParametrowDocelowychBezView.WyznaczDrukarke(zMapowania, "", "", "jan")).Message);
            // Default settings with "HP" as the second argument throw InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => WyznaczanieParametrowDocelowychBezView.WyznaczDrukarke(new ParametryAlternatywneEtykietatora(), "HP", "", null));
        }
    }
}
