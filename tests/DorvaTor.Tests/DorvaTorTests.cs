/*
 * Tests that turn Subiekt GT and Subiekt nexo documents into carrier lists using in-memory
 * settings and documents. Each test builds a document, puts the settings a converter needs into a
 * UstawieniaWPamieci under their file names, and passes that store both to the export wrapper and
 * to GetList. The tests then check the list fields each carrier receives, or the error message
 * when the settings or the account cannot produce a list. Further tests cover merging documents
 * into one, splitting a kit position into its components, and reading a long socket reply. One
 * test also covers a bank-payment settlement that cannot be saved.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.SUBIEKT_NEXO.DO_DPD;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using DorvaTor.SUBIEKT_NEXO.MODEL;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.POLKURIER;
using DorvaTor.Model.SubiektNexo.ATRYBUTY;
using DorvaTor.Model.SubiektNexo.ATRYBUTY.ENUMS;
using DorvaTor.SUBIEKT_GT;
using DorvaTor.SUBIEKT_GT.DO_DPD;
using DorvaTor.SUBIEKT_GT.DO_GLS;
using DorvaTor.SUBIEKT_GT.DO_GEIS;
using DorvaTor.SUBIEKT_GT.DO_PATRONSERVICE;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.Model.COMON.PODPACZKI;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.SUBIEKT_GT.DO_POLKURIER;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.PACZKI;
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.MAGAZYN.KOLUMNY;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// The main program (030): how a Subiekt GT or Subiekt nexo document becomes a carrier's list,
    /// through the program's own export wrappers and converters, with documents built in memory
    /// (their real sources, SQL Server and the Sfera host, are not here).
    /// </summary>
    public class DorvaTorTests
    {
        /// <summary>The settings files the program reads, held in memory by name.</summary>
        class UstawieniaWPamieci : IBazaUstawienPlikowych, IBazaUstawien
        {
            /// <summary>
            /// Keyed by settings file name. A file that was never added counts as absent, so a
            /// converter reading it gets a fresh default object.
            /// </summary>
            readonly Dictionary<string, object> _pliki = new Dictionary<string, object>();
            /// <summary>
            /// Stores the object under the name and returns the same store, so several files can be
            /// chained in one expression. Adding a name a second time replaces the earlier object.
            /// </summary>
            public UstawieniaWPamieci Z(string nazwa, object ustawienia) { _pliki[nazwa] = ustawienia; return this; }
            public bool CzyIstnieje(string nazwaPlikuUstawien) => _pliki.ContainsKey(nazwaPlikuUstawien);
            /// <summary>
            /// An unknown name returns new T(), which holds the type's defaults. A stored object of
            /// another type makes the cast throw InvalidCastException.
            /// </summary>
            public T ZPliku<T>(string nazwaPliku) where T : new() => _pliki.TryGetValue(nazwaPliku, out var u) ? (T)u : new T();
            /// <summary>
            /// Saves under the object's own file name, so a later ZPliku with that name reads back
            /// the same instance.
            /// </summary>
            public void DoPliku(IUstawienieZapisywalneDoPliku ustawienia) => _pliki[ustawienia.GetNazwaPliku()] = ustawienia;
            /// <summary>
            /// The profile-based settings are empty: reads give empty lists, null or default
            /// objects, and updates report false.
            /// </summary>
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

        /// <summary>
        /// Window service for tests. A converter that tries to open a dialog throws straight away,
        /// and the message carries the window name, so a test fails instead of waiting for a user.
        /// </summary>
        class BezOkien : IWindowService
        {
            /// <summary>
            /// Throws for every call, so a path that needs a window cannot pass quietly.
            /// </summary>
            public void ShowWindow(object viewModel, string nazwa) => throw new InvalidOperationException("okno " + nazwa);
            public double ShowWindowResize(object viewModel, string nazwa, double szerokosc) => throw new InvalidOperationException("okno " + nazwa);
        }

        /// <summary>
        /// The shared GT document: COD 800 is above the value of 500, the weight is 12.5, and the
        /// address has a flat number. KodKraju is empty, so the country must come from a default
        /// setting; the DPD and GLS tests expect "PL" there.
        /// </summary>
        static DokumentSubiektGT DokumentGt()
        {
            return new DokumentSubiektGT
            {
                ID = 42,
                NumerPelny = "FS 7/2024",
                NumerOryginalu = "ZK 3/2024",
                Wartosc = 500m,
                KwotaPobrania = 800m,
                WagaPozycji = 12.5m,
                AdresDostawy = new AdresSubiektGt
                {
                    Nazwa = "Jan Kowalski",
                    Ulica = "Polna",
                    NumerDomu = "5",
                    NumerLokalu = "2",
                    KodPocztowy = "00-950",
                    Miasto = "Warszawa",
                    KodKraju = "",
                    Telefon = "600100200",
                    Email = "jan@example.com",
                },
            };
        }

        /// <summary>
        /// Wraps a document for export with the given settings store. The store is passed here and
        /// again to GetList, so both see the same files. The other dependencies are defaults, null
        /// or empty.
        /// </summary>
        static DokumentSubiektGtDoEksportu DoEksportu(DokumentSubiektGT dokument, UstawieniaWPamieci baza)
        {
            return new DokumentSubiektGtDoEksportu(dokument, new SubiektGTService(new KonfiguracjaBazySubiektGT()),
                new DefinicjePaczekSubiektGtUstawienia(), null, new List<WartoscSlownika>(), new BezOkien(), baza);
        }

        /// <summary>
        /// DPD list from a GT document. The default insurance of 500 is raised to the COD of 800.
        /// The reference joins the document number and the fixed text with "; ", and the document
        /// weight gives a single parcel.
        /// </summary>
        [Fact]
        public void DokumentSubiektGtStajeSieListemDpdWedlugUstawien()
        {
            var ustawienia = new SubiektGTDoDPDUstawienia
            {
                DomyslnyKodKrajuOdbiorcy = "PL",
                WagaZDokumentu = true,
                DomyslnaKwotaUbezpieczenia = 500m,
                ZwiekszajUbezpieczenieDoKwotyPobrania = true,
                DodajNrDokumentuDoRef = true,
                DodajStalyTekstDoRef = "Sklep",
                DoreczenieWSobote = true,
            };
            // The DPD settings are stored under the file name that class declares, so the
            // converter finds them.
            var baza = new UstawieniaWPamieci().Z(SubiektGTDoDPDUstawienia.NAZWA_PLIKU, ustawienia);
            // The sender FID comes from the account, not from the settings; the test expects 1495
            // on the list.
            var konto = new KontoDPD { Fid = 1495 };

            var list = (ListDPD)DoEksportu(DokumentGt(), baza).GetList(MetodaEksportuEnum.DPD, konto, baza);

            Assert.Equal(MetodaEksportuEnum.DPD, list.MetodaEksportu);
            Assert.Equal(1495, list.NadawcaFid);
            // GT addresses are written as street, house number, "/" and flat number.
            Assert.Equal("Polna 5/2", list.OdbiorcaAdres);
            Assert.Equal("PL", list.OdbiorcaKodKraju);
            Assert.Equal(800m, list.KwotaPobrania);
            Assert.Equal(800m, list.KwotaUbezpieczenia);
            Assert.Equal("FS 7/2024; Sklep", list.NumerReferencyjny1);
            Assert.True(list.DoreczenieWSobote);
            var paczka = Assert.Single(list.Podpaczki);
            Assert.Equal(12.5m, paczka.Waga);
        }

        /// <summary>
        /// Merging two GT documents joins their numbers and their remarks, in the order added, with
        /// ";" and no space.
        /// </summary>
        [Fact]
        public void DokumentZbiorczySubiektGtLaczyUwagiWszystkichDokumentow()
        {
            // The merged document lives in Zlaczony. It takes each document passed to
            // DodajDokument.
            var zbiorczy = new DokumentZbiorczySubiektGt(new SubiektGTService(new KonfiguracjaBazySubiektGT()), new DefinicjePaczekSubiektGtUstawienia(), null, new BezOkien());
            var pierwszy = DokumentGt();
            pierwszy.Uwaga = "Dzwonić przed";
            var drugi = DokumentGt();
            drugi.NumerPelny = "FS 8/2024";
            drugi.Uwaga = "Kod do bramy 12";

            zbiorczy.DodajDokument(pierwszy);
            zbiorczy.DodajDokument(drugi);

            Assert.Equal("FS 7/2024;FS 8/2024", zbiorczy.Zlaczony.NumerPelny);
            Assert.Equal("Dzwonić przed;Kod do bramy 12", zbiorczy.Zlaczony.Uwaga);
        }

        /// <summary>
        /// Splits a kit position into its component. With a kit quantity of 2, a missing quantity
        /// of 1 and a converter of 3, the test expects 2×3=6 and 1×3=3.
        /// </summary>
        [Fact]
        public void DekompletacjaSubiektGtPrzenosiBrakKompletuNaSkladnikWJegoPrzeliczniku()
        {
            // Only the column names used for warehouse positions are added. Their type is object,
            // so the decimals are kept as assigned.
            var tabela = new System.Data.DataTable();
            foreach (var kolumna in new[] { KolPozMag.ID, KolPozMag.ID_POZYCJI, KolPozMag.DOK_ID, KolPozMag.DOK_NUMER, KolPozMag.DOK_ZRODLO, KolPozMag.DOK_NAZWA_BAZY,
                KolPozMag.ID_TOWARU, KolPozMag.ILOSC, KolPozMag.ILOSC_PODST, KolPozMag.JM, KolPozMag.JM_PODS, KolPozMag.SKL_PRZEL, KolPozMag.ILOSC_POR,
                KolPozMag.JM_POR, KolPozMag.ILOSC_BRAKUJACA, KolPozMag.ID_OPERATORA, KolPozMag.OPERATOR, KolPozMag.STAN, KolPozMag.UWAGI_STAN })
            {
                tabela.Columns.Add(kolumna, typeof(object));
            }
            var komplet = tabela.NewRow();
            komplet[KolPozMag.ILOSC] = 2m;
            komplet[KolPozMag.ILOSC_PODST] = 2m;
            komplet[KolPozMag.ILOSC_BRAKUJACA] = 1m;
            // Clone copies the columns but no rows, so the output table starts empty, and Single
            // checks that exactly one component row was added.
            var zdekompletowane = tabela.Clone();

            new SUBIEKT_GT.MODEL.MAGAZYN.DekompletacjaPozycjiSubiektGt().RozbijNaSkladniki(komplet,
                new List<SUBIEKT_GT.MODEL.MAGAZYN.SkladnikSubiektGt> { new SUBIEKT_GT.MODEL.MAGAZYN.SkladnikSubiektGt { IdSkladnika = 9, Przelicznik = 3m, Jm = "szt." } }, zdekompletowane);

            var skladnik = Assert.Single(zdekompletowane.Rows.Cast<System.Data.DataRow>());
            Assert.Equal(6m, skladnik[KolPozMag.ILOSC]);
            Assert.Equal(3m, skladnik[KolPozMag.ILOSC_BRAKUJACA]);
        }

        /// <summary>
        /// The Sfera server client connects to the given host and port and must read a reply that
        /// arrives in more than one receive.
        /// </summary>
        [Fact]
        public void KlientSerweraSferyLaczySieZUstawionymAdresemICzytaCalaOdpowiedz()
        {
            // Probing starts at 24601, because of the pre-increment, and moves up until a loopback
            // listener starts. A port already in use throws SocketException and the next one is
            // tried.
            short port = 24600;
            System.Net.Sockets.TcpListener nasluch = null;
            while (nasluch == null)
            {
                var proba = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, ++port);
                try { proba.Start(); nasluch = proba; } catch (System.Net.Sockets.SocketException) { }
            }
            // A 3000-character name makes the serialized reply well over 1000 bytes, which the
            // split send below needs.
            string sciezka = "C:\\Wydruki\\" + new string('x', 3000) + ".pdf";
            byte[] odpowiedz = System.Text.Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(new SUBIEKT_GT.WYDANIA.SOCKET.OdpowiedzSocketa { CzySukces = true, ZwracanyObiekt = sciezka }));
            // The fake server runs on a background thread, so a connection that never arrives does
            // not keep the test process alive.
            var watek = new System.Threading.Thread(() =>
            {
                using (var klient = nasluch.AcceptSocket())
                {
                    var bufor = new byte[1024];
                    string dane = string.Empty;
                    int odebrane;
                    do
                    {
                        // Reads until the peer closes (zero bytes) or the request text contains
                        // the "<EOF>" marker, since a request can also come in pieces.
                        odebrane = klient.Receive(bufor);
                        dane += System.Text.Encoding.UTF8.GetString(bufor, 0, odebrane);
                    }
                    while (odebrane > 0 && dane.IndexOf("<EOF>") < 0);
                    // the answer comes in two parts, as a long one may over the network
                    klient.Send(odpowiedz, 0, 1000, System.Net.Sockets.SocketFlags.None);
                    // The pause makes the first 1000 bytes arrive on their own, so a client that
                    // stops after one receive gets truncated JSON.
                    System.Threading.Thread.Sleep(300);
                    klient.Send(odpowiedz, 1000, odpowiedz.Length - 1000, System.Net.Sockets.SocketFlags.None);
                    // Shutting down both directions ends the stream, so a client reading to end of
                    // stream gets zero bytes after the second part.
                    klient.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                }
            }) { IsBackground = true };
            watek.Start();
            try
            {
                // Document id 7 is sent. The returned path must equal the whole ZwracanyObiekt,
                // which proves both parts were read and joined.
                Assert.Equal(sciezka, new SUBIEKT_GT.WYDANIA.SOCKET.SocketSubiektGtService("127.0.0.1", port).DrukujDokumentDoPliku(7));
            }
            finally
            {
                // Stopping the listener in finally frees the port even when the assertion fails.
                nasluch.Stop();
            }
        }
            /// <summary>
            /// Builds a GT document whose flag holds the given delivery method, plus a Polkurier
            /// setup that maps it to a carrier. It returns the export wrapper, the account and the
            /// store, so each test can change one of them before calling GetList.
            /// </summary>
            static (DokumentSubiektGtDoEksportu, KontoPolkurier, UstawieniaWPamieci) PolkurierZeSposobemDostawy(string sposobDostawy)
        {
            var dokument = DokumentGt();
            // The delivery-method attribute below is the document flag, so this text is what gets
            // looked up in the mappings.
            dokument.NazwaFlagi = sposobDostawy;
            dokument.LiczbaPozycji = 2;
            // "Kurier" is mapped twice, both times to code DPD. The tests check only the code,
            // which is the same for either entry.
            var wybor = new SubiektGtDoPolkurierWyborUslugiUstawienia
            {
                SposobDostawy = new List<AtrybutSubiektGtBase> { new ProstyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.Flaga) },
                Mapowania = new List<TekstNaKodNazwa>
                {
                    new TekstNaKodNazwa("Paczkomat", new KodNazwa("INPOST", "InPost")),
                    new TekstNaKodNazwa("Kurier", new KodNazwa("DPD", "DPD")),
                    new TekstNaKodNazwa("Kurier", new KodNazwa("DPD", "DPD drugi raz")),
                },
            };
            // Settings for carrier DPD. The parcel count comes from the number of positions (2
            // here), and the weight comes from the total weight of goods.
            var dpd = new SubiektGtDoPolkurierUstawienia
            {
                CzyNadanieWlasne = false,
                LiczbaPaczek = new List<AtrybutSubiektGtBase> { new CalkowityAtrybutSubiektGt(RodzajAtrybutuSubiektGt.LiczbaPozycji) },
                Waga = new List<AtrybutSubiektGtBase> { new RzeczywistyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.WagaWszystkichTowarow) },
            };
            // Each carrier's settings file name is built from its code, so both mapped carriers,
            // DPD and INPOST, have an entry. INPOST gets plain defaults.
            var baza = new UstawieniaWPamieci()
                .Z(SubiektGtDoPolkurierWyborUslugiUstawienia.NAZWA_PLIKU, wybor)
                .Z(NazwaPlikuUstawienPolkurierSubiektGt.Get("DPD"), dpd)
                .Z(NazwaPlikuUstawienPolkurierSubiektGt.Get("INPOST"), new SubiektGtDoPolkurierUstawienia());
            // The account lists the carriers it can use. Its name and bank account are expected to
            // show up, in an error message and as the COD account.
            var konto = new KontoPolkurier
            {
                Nazwa = "Sklep",
                NumerKontaBankowego = "PL61109010140000071219812874",
                DostepniPrzewoznicy = new List<PrzewoznikPolKurier>
                {
                    new PrzewoznikPolKurier { Kod = "INPOST", Nazwa = "InPost" },
                    new PrzewoznikPolKurier { Kod = "DPD", Nazwa = "DPD" },
                },
            };
            return (DoEksportu(dokument, baza), konto, baza);
        }

        /// <summary>
        /// "Kurier" maps to DPD, and the DPD settings apply. Two positions give two parcels, and
        /// the test expects each to carry the document weight of 12.5.
        /// </summary>
        [Fact]
        public void SposobDostawyDokumentuSubiektGtWybieraPrzewoznikaPolkurierIJegoUstawienia()
        {
            var (eksport, konto, baza) = PolkurierZeSposobemDostawy("Kurier");

            var list = (ListPolkurier)eksport.GetList(MetodaEksportuEnum.Polkurier, konto, baza);

            Assert.Equal("DPD", list.Przewoznik.Kod);
            Assert.False(list.CzyNadanieWlasne);
            Assert.Equal(800m, list.Pobranie.Kwota);
            Assert.Equal("PL61109010140000071219812874", list.Pobranie.NumerKonta);
            Assert.Equal(2, list.Paczki.Count);
            Assert.All(list.Paczki, p => Assert.Equal(12.5m, p.Waga));
            // Polkurier gets street and flat number as separate fields, unlike the joined DPD
            // address.
            Assert.Equal("Polna", list.Odbiorca.Ulica);
            Assert.Equal("2", list.Odbiorca.NumerLokalu);
        }

        /// <summary>
        /// A delivery method with no mapping must stop the export, and the message must quote the
        /// unmatched value in single quotes.
        /// </summary>
        [Fact]
        public void SposobDostawyBezMapowaniaPolkurierZatrzymujeListZNazwaWartosci()
        {
            var (eksport, konto, baza) = PolkurierZeSposobemDostawy("Odbior osobisty");

            var blad = Assert.ThrowsAny<Exception>(() => eksport.GetList(MetodaEksportuEnum.Polkurier, konto, baza));

            Assert.Contains("'Odbior osobisty'", blad.Message);
        }

        /// <summary>
        /// The mapping exists, but the carrier is removed from the account. The error is expected
        /// to name the account ("Sklep").
        /// </summary>
        [Fact]
        public void PrzewoznikZmapowanyAleNiedostepnyNaKoncieNieDajeListu()
        {
            var (eksport, konto, baza) = PolkurierZeSposobemDostawy("Paczkomat");
            konto.DostepniPrzewoznicy.RemoveAll(p => p.Kod == "INPOST");

            var blad = Assert.ThrowsAny<Exception>(() => eksport.GetList(MetodaEksportuEnum.Polkurier, konto, baza));

            Assert.Contains("Sklep", blad.Message);
        }
            /// <summary>
            /// The shared nexo document: COD 320, currency in lower case, goods mass 24.2, and an
            /// address with a flat number and country PL.
            /// </summary>
            static DokumentSubiektNexo DokumentNexo()
        {
            return new DokumentSubiektNexo
            {
                NumerWewnetrznyPelny = "FS 11/MAG/2024",
                KwotaPobrania = 320m,
                Waluta = "pln",
                MasaTowarow = 24.2m,
                AdresDoWysylki = new AdresSubiektNexo
                {
                    Nazwa = "Anna Nowak",
                    Ulica = "Lipowa",
                    NumerDomu = "7",
                    NumerLokalu = "3",
                    KodPocztowy = "30-001",
                    Miejscowosc = "Kraków",
                    KodKraju = "PL",
                    Telefon = "601200300",
                },
            };
        }

        /// <summary>
        /// Runs a nexo document through the DPD exporter with the given settings stored under their
        /// own file name, using account FID 1495.
        /// </summary>
        static ListDPD ListDpdZNexo(UstawieniaDokumentSnDoListDPD ustawienia)
        {
            var baza = new UstawieniaWPamieci().Z(UstawieniaDokumentSnDoListDPD.NAZWA_PLIKU, ustawienia);
            var eksporter = new DokumentSubiektNexoEksporter(DokumentNexo(), MetodaEksportuEnum.DPD, null, null, baza, null, new BezOkien(), null);
            return (ListDPD)eksporter.GetList(MetodaEksportuEnum.DPD, new KontoDPD { Fid = 1495 }, baza);
        }

        /// <summary>
        /// The parcel count is taken from the weight with a divisor of 10 (24.2 gives three
        /// parcels, each expected at 25). Insurance of 200 is raised to the COD of 320. The
        /// currency "pln" maps to WalutaDpd.PLN, and the document number goes to reference 3.
        /// </summary>
        [Fact]
        public void DokumentSubiektNexoStajeSieListemDpdWedlugUstawien()
        {
            var list = ListDpdZNexo(new UstawieniaDokumentSnDoListDPD
            {
                LiczbaPaczek = new LiczbaPaczekNexoUstawienia { CzyStala = false, DzielonaZWagi = true, DzielonaZWagiDzielnik = 10m },
                WagaZDokumentu = true,
                Ubezpieczenie = new UbezpieczenieNexoUstawienia { CzyDomyslne = true, Domyslne = 200m, CzyZwiekszajDoPobrania = true },
                DoRakWlasnych = true,
            });

            Assert.Equal(MetodaEksportuEnum.DPD, list.MetodaEksportu);
            Assert.Equal(1495, list.NadawcaFid);
            Assert.Equal("Anna Nowak", list.OdbiorcaNazwaFirmy);
            // The nexo DPD address writes the flat as "m. 3", while the GT path uses "/".
            Assert.Equal("Lipowa 7 m. 3", list.OdbiorcaAdres);
            Assert.Equal("Kraków", list.OdbiorcaMiasto);
            Assert.Equal(320m, list.KwotaPobrania);
            Assert.Equal(WalutaDpd.PLN, list.PobranieWaluta);
            Assert.Equal(320m, list.KwotaUbezpieczenia);
            Assert.Equal("FS 11/MAG/2024", list.NumerReferencyjny3);
            Assert.True(list.DoRakWlasnych);
            Assert.Equal(3, list.Podpaczki.Count);
            Assert.All(list.Podpaczki, p => Assert.Equal(25m, p.Waga));
        }

        /// <summary>
        /// A fixed count of 2 parcels with the document mass: 24.2 / 2 = 12.1 per parcel.
        /// </summary>
        [Fact]
        public void DokumentSubiektNexoStajeSieListemUpsZMasaDokumentuPodzielonaNaPaczki()
        {
            var ustawienia = new DorvaTor.SUBIEKT_NEXO.DO_UPS.SubiektNexoDoUpsUstawienia
            {
                LiczbaPaczek = new LiczbaPaczekNexoUstawienia { CzyStala = true, CzyStalaLiczba = 2 },
                WagaZDokumentu = true,
            };

            var list = DorvaTor.SUBIEKT_NEXO.DO_UPS.SubiektNexoDoUps.Konwertuj(DokumentNexo(), ustawienia, new DorvaTor.Model.PRZEWOZNIK.UPS.KontoUps());

            Assert.Equal(2, list.Podpaczki.Count);
            Assert.All(list.Podpaczki, p => Assert.Equal(12.1m, p.Waga));
        }

        /// <summary>
        /// Payments of the same form (id 3) merge into one: 100 + 50 = 150 for both amounts. The
        /// first document's own payment stays at 100, so merging does not change the documents
        /// added. Remarks are joined with ";".
        /// </summary>
        [Fact]
        public void DokumentZbiorczySubiektNexoSumujePlatnosciIZachowujeUwagiGlownego()
        {
            var glowny = DokumentNexo();
            glowny.Uwagi = "Paczkomat KRA01";
            glowny.Platnosci = new List<PlatnoscSubiektNexo> { new PlatnoscSubiektNexo { idFormyPlatnosci = 3, KwotaDokumentu = 100m, KwotaPlatnosci = 100m } };
            var dodatkowy = DokumentNexo();
            dodatkowy.Uwagi = "Pilne";
            dodatkowy.Platnosci = new List<PlatnoscSubiektNexo> { new PlatnoscSubiektNexo { idFormyPlatnosci = 3, KwotaDokumentu = 50m, KwotaPlatnosci = 50m } };
            var zbiorczy = new DokumentZbiorczySubiektNexo(null);

            zbiorczy.DodajDokument(glowny);
            zbiorczy.DodajDokument(dodatkowy);

            var platnosc = Assert.Single(zbiorczy.Zlaczony.Platnosci);
            Assert.Equal(150m, platnosc.KwotaDokumentu);
            Assert.Equal(150m, platnosc.KwotaPlatnosci);
            Assert.Equal(100m, glowny.Platnosci[0].KwotaDokumentu);
            Assert.Equal("Paczkomat KRA01;Pilne", zbiorczy.Zlaczony.Uwagi);
        }

        /// <summary>
        /// Settings that only set DomyslnaKwotaUbezpieczenia must stop the list, and the error must
        /// name the settings file.
        /// </summary>
        [Fact]
        public void PorzuconeUstawieniaUbezpieczeniaDpdNexoZatrzymujaList()
        {
            var blad = Assert.ThrowsAny<Exception>(() => ListDpdZNexo(new UstawieniaDokumentSnDoListDPD { DomyslnaKwotaUbezpieczenia = 100m }));

            Assert.Contains(UstawieniaDokumentSnDoListDPD.NAZWA_PLIKU, blad.Message);
        }
            /// <summary>
            /// With pick-and-return, the GLS list runs from the recipient back to the sender. The
            /// account's address becomes the recipient, and the document's address becomes the
            /// sender. The regex takes "ZAM-7" from the document title and appends it to the number
            /// with "; ".
            /// </summary>
            [Fact]
        public void DokumentSubiektGtZPickAndReturnStajeSieListemGlsOdOdbiorcyDoNadawcy()
        {
            var dokument = DokumentGt();
            dokument.DokumentTytul = "Zamówienie ZAM-7 ze sklepu";
            var ustawienia = new SubiektGtDoGlsUstawienia
            {
                ZaznaczajPickAndReturn = true,
                DodajTytulDokumentuDoNrRef = true,
                DodajTytulDokumentuDoNrRefRegex = @"ZAM-\d+",
                DomyslnyKodKraju = "PL",
            };
            var konto = new KontoGls();
            konto.AdresNadawcy.Nazwa1 = "Magazyn Sklepu";

            var list = SubiektGtDoGls.Konwertuj(dokument, ustawienia, konto);

            Assert.Equal(MetodaEksportuEnum.Gls, list.MetodaEksportu);
            Assert.Equal("Magazyn Sklepu", list.AdresOdbiorcy.Nazwa1);
            Assert.Equal("Jan Kowalski", list.AdresNadawcy.Nazwa1);
            Assert.Equal("Polna 5/2", list.AdresNadawcy.Ulica);
            Assert.Equal("PL", list.AdresNadawcy.KodKraju);
            Assert.Equal("FS 7/2024; ZAM-7", list.NumerReferencyjny);
            Assert.Equal(800m, list.Uslugi.KwotaPobrania);
            Assert.Equal(12.5m, Assert.Single(list.Podpaczki).Waga);
        }
            /// <summary>
            /// The nexo delivery method "Kurier GLS" selects GLS through the mapping and loads the
            /// GLS settings file named from that code.
            /// </summary>
            [Fact]
        public void SposobDostawyDokumentuSubiektNexoWybieraPrzewoznikaPolkurierIJegoUstawienia()
        {
            var dokument = DokumentNexo();
            dokument.SposobDostawy = "Kurier GLS";
            var wybor = new SubiektNexoDoPolkurierWyborUslugiUstawienia
            {
                SposobDostawy = new List<AtrybutSubiektNexoBase> { new ProstyAtrybutSubiektNexo(RodzajAtrybutuSubiektNexo.SposobDostawy) },
                Mapowania = new List<TekstNaKodNazwa>
                {
                    new TekstNaKodNazwa("Kurier DPD", new KodNazwa("DPD", "DPD")),
                    new TekstNaKodNazwa("Kurier GLS", new KodNazwa("GLS", "GLS")),
                },
            };
            var gls = new SubiektNexoDoPolkurierUstawienia { CzyNadanieWlasne = false };
            gls.PunktOdbioru.NieWybieraj = true;
            var baza = new UstawieniaWPamieci()
                .Z(SubiektNexoDoPolkurierWyborUslugiUstawienia.NAZWA_PLIKU, wybor)
                .Z(NazwaPlikuUstawienPolkurierSubiektNexo.Get("GLS"), gls);
            var konto = new KontoPolkurier
            {
                Nazwa = "Sklep",
                DostepniPrzewoznicy = new List<PrzewoznikPolKurier>
                {
                    new PrzewoznikPolKurier { Kod = "DPD", Nazwa = "DPD" },
                    new PrzewoznikPolKurier { Kod = "GLS", Nazwa = "GLS" },
                },
            };
            // The same exporter type serves both DPD and Polkurier; the export method is passed
            // both here and to GetList.
            var eksporter = new DokumentSubiektNexoEksporter(dokument, MetodaEksportuEnum.Polkurier, null, null, baza, null, new BezOkien(), null);

            var list = (ListPolkurier)eksporter.GetList(MetodaEksportuEnum.Polkurier, konto, baza);

            Assert.Equal("GLS", list.Przewoznik.Kod);
            Assert.False(list.CzyNadanieWlasne);
            Assert.Equal(320m, list.Pobranie.Kwota);
            Assert.Equal("Kraków", list.Odbiorca.Miasto);
            Assert.Equal("3", list.Odbiorca.NumerLokalu);
        }
            /// <summary>
            /// Registered priority mail with an empty store, so every setting is a default. Mass is
            /// in grams: 12.5 kg gives 12500, and masaSpecified must be true for the value to
            /// count.
            /// </summary>
            [Fact]
        public void DokumentSubiektGtStajeSiePriorytetowymListemPoleconymZWagaWGramach()
        {
            var baza = new UstawieniaWPamieci();

            var list = (PrzesylkaPoleconaKrajowaType)DoEksportu(DokumentGt(), baza).GetListPoczty(MetodaEksportuEnum.PocztaPoleconyPriorytetowy, baza, null, null);

            Assert.Equal(KategoriaType.PRIORYTETOWA, list.kategoria);
            Assert.True(list.masaSpecified);
            Assert.Equal(12500, list.masa);
            Assert.Equal("Polna", list.GetAdres().Ulica);
            Assert.Equal("5", list.GetAdres().NumerDomu);
            Assert.Equal("2", list.GetAdres().NumerLokalu);
            Assert.Contains("FS 7/2024", list.opis);
        }

        /// <summary>
        /// The parcel definition is read from the remarks with the default parsing rules. The test
        /// expects "2x1,5" (comma decimal) to give two parcels of one piece each at 1.5.
        /// </summary>
        [Fact]
        public void PaczkiZDefinicjiTrafiajaDoListuGeisNaKanalParcel()
        {
            var dokument = DokumentGt();
            dokument.Uwaga = "2x1,5:40x30x20:";
            var definicje = new DefinicjePaczekSubiektGtService(new DefinicjePaczekSubiektGtUstawienia
            {
                NieSzukaj = false,
                CzyZDokumentu = true,
                CzyZDokumentuAtrybuty = new List<AtrybutSubiektGtBase> { new ProstyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.Uwagi) },
                UstawieniaParsowania = UstawieniaParsowaniaJezykaPodpaczek.GetDomyslne(),
            });

            // CzyPaczkiZDefinicji makes the Geis converter take its parcels from the definition
            // service instead of from the document weight.
            var list = SubiektGtDoGeisCargo.Konwetuj(dokument, new SubiektGtDoGeisCargoUstawienia { CzyPaczkiZDefinicji = true }, new KontoGeis(),
                MetodaEksportuEnum.Geis, null, definicje, null, new List<WartoscSlownikaNazwa>());

            Assert.Equal(2, list.Podpaczki.Count);
            Assert.All(list.Podpaczki, p => Assert.Equal((1, 1.5m), (p.LiczbaSztuk, p.Waga)));
        }

        /// <summary>
        /// The bank account number is read from settings XML. Written with a country prefix and
        /// spaces, or as bare digits, it must give the same numeric COD account.
        /// </summary>
        [Fact]
        public void RachunekPatronZapisanyZPrefiksemKrajuISpacjamiTrafiaDoPobrania()
        {
#pragma warning disable CS0618
            // CS0618 is turned off around this loop because members it uses are marked obsolete.
            foreach (var zapisany in new[] { "PL61 1090 1014 0000 0712 1981 2874", "61109010140000071219812874" })
            {
                var ustawienia = DorvaTor.Model.COMON.Serializacja.DeSerializeObjectFromString<SubiektGtDoPatronServiceUstawienia>(
                    "<SubiektGtDoPatronServiceUstawienia><NumerRachunkuBankowego>" + zapisany + "</NumerRachunkuBankowego></SubiektGtDoPatronServiceUstawienia>");

                var list = SubiektGtDoPatronService.Konwertuj(DokumentGt(), ustawienia, new DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.LokacjaPatron());

                Assert.Equal(61109010140000071219812874m, DorvaTor.External.PatronService.ListPatronKonwerter.Konwertuj(list).COD.RetAccountNo);
            }
#pragma warning restore CS0618
        }

        /// <summary>
        /// A bank payment of 0,00 cannot settle a receivable, so the settlement reports false
        /// instead of throwing.
        /// </summary>
        [Fact]
        public void NieudanyZapisWplatyBankowejZwracaBrakRozliczenia()
        {
            // A database name with a new GUID gives each run its own company.
            var sfera = new DorvaTor.SUBIEKT_GT.SFERA.SferaGtService(new BazaSybiektGT(new KonfiguracjaBazySubiektGT
            {
                Serwer = "127.0.0.1,1", NazwaBazyDanych = "Rozl_" + Guid.NewGuid().ToString("N"), Uzytkownik = "sa", Haslo2 = "x"
            }), "Szef", "hasło");
            // Creates a bank document of type BP with an initial value of 100, which the
            // settlement below tries to pay. The instance is closed before the settlement call.
            var subiekt = sfera.UruchonNowaWTle();
            var rozrachunek = subiekt.FinManager.DodajOperacjeBankowa(InsERT.DokFinTypEnum.gtaDokFinTypBP, 1);
            rozrachunek.WartoscPoczatkowaWaluta = 100m;
            rozrachunek.Zapisz();
            subiekt.Zakoncz();

            // The first document saved in a new company has id 1; a payment of 0,00 cannot be saved.
            Assert.False(sfera.RozliczRozrachunekWplataBankowa(1, 1, 0m, DateTime.Today));
        }
    }
}
