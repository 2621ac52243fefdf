using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.Baza;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.MODULY;
using DorvaTor.Model.PRZEWOZNIK.RHENUS;
using DorvaTor.Model.PRZEWOZNIK.RHENUS.ENUMS;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.ATRYBUTY;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.ModelSTD.WYDANIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.SCENARIUSZE;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.ADMINISTRACJA.MODEL;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using DorvaTor.View.HISTORIA;
using DorvaTor.View.PRZEWOZNIK.GLS_HU;
using DorvaTor.View.PRZEWOZNIK.RHENUS;
using DorvaTor.View.PRZEWOZNIK.WZA;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// DorvaTor.View (044): the jobs of its screens that run without a window (Mono has no WPF): the Rhenus order file
    /// and status import, the choice of an Allegro contract, linking extra documents to a label, reading a carrier's
    /// settings file into a profile, switching on a carrier's methods. Those that keep their data go to a fresh
    /// database of the program on the Firebird server of this machine (BazaFirebird).
    /// </summary>
    public class ViewTests : IDisposable
    {
        readonly CultureInfo _kultura = CultureInfo.CurrentCulture;
        BazaFirebird _baza;

        /// <summary>Historia reads dates back in the culture of the Polish Windows that the program runs on.</summary>
        Historia NowaHistoria()
        {
            CultureInfo.CurrentCulture = new CultureInfo("pl-PL");
            _baza = new BazaFirebird();
            return new Historia(_baza.Konfiguracja);
        }

        public void Dispose()
        {
            CultureInfo.CurrentCulture = _kultura;
            _baza?.Dispose();
        }

        static string PlikTymczasowy(string nazwa, string tresc)
        {
            var katalog = Path.Combine(Path.GetTempPath(), "dorvator-view-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(katalog);
            var plik = Path.Combine(katalog, nazwa);
            File.WriteAllText(plik, tresc);
            return plik;
        }

        // ---------- RHENUS: an order goes out in the CSV file, its status and number come back in the XML file ----------

        static AdresRhenus Adres(string nazwa, string miasto, string email = null)
        {
            return new AdresRhenus { Nazwa = nazwa, Adres = "Długa 1", KodPocztowy = "60-001", Miasto = miasto, Kraj = "PL", Telefon = "600100200", Email = email };
        }

        static ListRhenus ZlecenieRhenus()
        {
            var list = new ListRhenus
            {
                DataZaladunku = new DateTime(2024, 3, 4), DataDostawy = new DateTime(2024, 3, 5), GodzinaDostawyOd = "08:00", GodzinaDostawyDo = "16:00",
                Uwagi = "brama 2; rampa", KwotaPobrania = 150.5m, LiczbaOpakowanZwrotnych = 1, CzyAdr = true, MetodaEksportu = MetodaEksportuEnum.Rhenus,
                MiejsceZaladunku = Adres("Magazyn", "Poznań"), Odbiorca = Adres("Jan Nowak", "Kraków", "jan@nowak.pl"), MiejsceDostawy = Adres("Sklep", "Wieliczka")
            };
            list.ZapiszDaneZrodla(new DaneZrodla { Id = "17", Rodzaj = Zrodlo.SubiektGT, Numer = "FS 17/2024", NazwaBazy = "FIRMA" }, DateTime.Now, null);
            list.Podpaczki = new List<PodpaczkaRhenus>
            {
                new PodpaczkaRhenus { Opakowanie = OpakowanieRhenus.PAC, Ilosc = 1, Waga = 120m, Dlugosc = 1.2m, Szerokosc = 0.8m, Wysokosc = 1m, NazwaProduktu = "Regał" },
                new PodpaczkaRhenus { Opakowanie = OpakowanieRhenus.KAR, Ilosc = 1, Waga = 5m, Dlugosc = 0.4m, Szerokosc = 0.3m, Wysokosc = 0.2m, NazwaProduktu = "Półki" }
            };
            return list;
        }

        /// <summary>
        /// What EksportRhenusService.ZapiszList does with a valid order: stored in history with no number yet (the method
        /// itself also holds the order's WPF form, which Mono cannot load, so its last two steps are taken here).
        /// </summary>
        static int ZapiszBezNumeru(ListRhenus list, Historia historia)
        {
            Assert.Equal(string.Empty, list.Waliduj().Trim());
            list.SetNadanie(string.Empty, DateTime.Now);
            return list.ID = historia.DodajList(list);
        }

        static string PlikStatusow(params string[] statusy)
        {
            return PlikTymczasowy("statusy.xml", "<?xml version=\"1.0\" encoding=\"utf-8\"?><Statusy>" + string.Concat(statusy) + "</Statusy>");
        }

        [Fact]
        public void Rhenus_ZlecenieWPlikuCsvAStatusINumerZPlikuXmlWracajaDoHistorii()
        {
            var historia = NowaHistoria();
            var rhenus = new HistoriaRhenus(historia);

            ZapiszBezNumeru(ZlecenieRhenus(), historia);
            var bezNumeru = Assert.Single(rhenus.GetListy(0, true, true, DateTime.Today, DateTime.Today, string.Empty));

            // the file handed to Rhenus: one line per parcel, the reference is the order's id in history
            var wiersze = EksportRhenusService.PrzygotujPlik(new List<ListRhenus> { bezNumeru }).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(3, wiersze.Length);
            var zlecenie = bezNumeru.ID + ";2024-03-04;2024-03-05;08:00;16:00;Magazyn;Długa 1;60-001;Poznań;PL;600100200;"
                + "Jan Nowak;Długa 1;60-001;Kraków;PL;600100200;jan@nowak.pl;Sklep;Długa 1;60-001;Wieliczka;PL;600100200;;\"brama 2; rampa\";150.50;0.00;1;1;0;";
            Assert.Equal(zlecenie + "PAC;1;120.00;1.20;0.80;1.00;Regał", wiersze[1]);
            Assert.Equal(zlecenie + "KAR;1;5.00;0.40;0.30;0.20;Półki", wiersze[2]);

            // the status file names the order by that reference and brings the waybill number
            var plik = PlikStatusow("<Status><Id>9</Id><NumerPrzesylki>RH-100</NumerPrzesylki><NrExt>" + bezNumeru.ID
                + "</NrExt><Data>2024-03-05 14:30</Data><Lokalizacja>Wieliczka</Lokalizacja><Symbol>TE_6</Symbol></Status>");
            var wynik = Assert.Single(ImportStatusuService.ZapiszStatusy(rhenus, ImportStatusuService.OdczytajPlik(plik)));

            Assert.True(wynik.CzyZaktualizowano);
            Assert.Equal("DOSTA - Przesyłkę dostarczono odbiorcy", wynik.Opis);
            var poImporcie = rhenus.GetList(bezNumeru.ID);
            Assert.Equal(("RH-100", "TE_6"), (poImporcie.NumerListu, poImporcie.Status.SymbolStatusu));
            Assert.Empty(rhenus.GetListy(0, true, true, DateTime.Today, DateTime.Today, string.Empty));
        }

        [Fact]
        public void Rhenus_ImportStatusu_ZlyNumerZewnetrznyNieznaneZlecenieINadanyNumerZostaje()
        {
            var historia = NowaHistoria();
            var rhenus = new HistoriaRhenus(historia);
            var list = ZlecenieRhenus();
            ZapiszBezNumeru(list, historia);
            rhenus.DodajNumerListu(list.ID, "RH-1");

            var plik = PlikStatusow(
                "<Status><NrExt>FS/17</NrExt><Symbol>TE_4</Symbol></Status>",
                "<Status><NrExt>" + (list.ID + 1000) + "</NrExt><Symbol>TE_4</Symbol></Status>",
                "<status><numerprzesylki>RH-2</numerprzesylki><nrext>" + list.ID + "</nrext><symbol>TE_4</symbol></status>");
            var wynik = ImportStatusuService.ZapiszStatusy(rhenus, ImportStatusuService.OdczytajPlik(plik));

            Assert.Equal(new[] { false, true, true }, wynik.Select(x => x.CzyPoprawnyExt));
            Assert.Equal(new[] { false, false, true }, wynik.Select(x => x.CzyIstniejeList));
            Assert.Equal(new[] { false, false, true }, wynik.Select(x => x.CzyZaktualizowano));
            var poImporcie = rhenus.GetList(list.ID);
            Assert.Equal(("RH-1", "TE_4"), (poImporcie.NumerListu, poImporcie.Status.SymbolStatusu));
        }

        // ---------- WZA: the Allegro contract that a shipment goes out under ----------

        /// <summary>
        /// The contract dialog: records what it offered and, when told to, picks an entry and saves (the dialog's Save
        /// button closes a WPF window, so its outcome is set as the button sets it).
        /// </summary>
        class OknoWyboruUmowy : IWindowService
        {
            readonly int? _wybor;
            public List<string> Pokazane = new List<string>();

            public OknoWyboruUmowy(int? wybor = null) { _wybor = wybor; }

            public void ShowWindow(object viewModel, string nazwa)
            {
                var vm = (WybierzObiektViewModel)viewModel;
                Pokazane.AddRange(vm.Obiekty.Select(x => x.NazwaWyswietlana));
                if (_wybor != null)
                {
                    vm.WybranyObiekt = vm.Obiekty[_wybor.Value];
                    typeof(UstawieniaViewModelBase).GetProperty(nameof(UstawieniaViewModelBase.CzyZapisany)).SetValue(vm, vm.PrzedZapisem());
                }
            }

            public double ShowWindowResize(object viewModel, string nazwa, double szerokosc) { throw new InvalidOperationException(nazwa); }
        }

        static UslugaDostawyWza Umowa(string idUslugi, string nazwa, string przewoznik)
        {
            return new UslugaDostawyWza { IdUslugi = idUslugi, NazwaUslugi = nazwa, IdPrzewoznika = przewoznik };
        }

        const string DpdBezPobrania = "c3066682-97a3-42fe-9eb5-3beeccab840c", DpdPobranie = "259b5c7a-9056-4c74-80ec-8bdc50cb0413";

        [Fact]
        public void Wza_JednaUmowaMetodyPobraniaIKrajuBezPytania()
        {
            var konto = new KontoWza { Nazwa = "Sklep" };
            konto.DostepneUslugi.AddRange(new[]
            {
                Umowa("0e4c7d59-64b6-4b06-89c3-c1d941506dd0#U", "Allegro Kurier UPS", "UPS"),
                Umowa(DpdBezPobrania + "#D", "Allegro Kurier DPD", "DPD"),
                Umowa(DpdPobranie + "#D", "Allegro Kurier DPD pobranie", "DPD")
            });
            var okno = new OknoWyboruUmowy();
            var wybor = new WyborUslugWzaService(okno);

            // a recipient without a country is sent to Poland
            Assert.Equal(DpdBezPobrania + "#D", wybor.GetIdUslugi(konto, MetodaEksportuEnum.WzaAllegroDpd, false, " "));
            Assert.Equal(DpdPobranie + "#D", wybor.GetIdUslugi(konto, MetodaEksportuEnum.WzaAllegroDpd, true, "PL"));
            Assert.Empty(okno.Pokazane);
        }

        [Fact]
        public void Wza_BrakUmowyToKomunikatKilkaDoWyboruAPominiecieToBlad()
        {
            var konto = new KontoWza { Nazwa = "Sklep" };
            konto.DostepneUslugi.AddRange(new[] { Umowa(DpdBezPobrania + "#A", "Allegro Kurier DPD", "DPD"), Umowa(DpdBezPobrania + "#B", "Allegro Kurier DPD", "DPD-2") });

            var brak = Assert.Throws<KomunikatZOpisemException>(() => new WyborUslugWzaService(new OknoWyboruUmowy()).GetIdUslugi(konto, MetodaEksportuEnum.WzaAllegroDpd, false, "DE"));
            Assert.Contains("'Sklep'", brak.Message);
            Assert.Contains("kraj odbiorcy: 'DE'", brak.Message);

            var okno = new OknoWyboruUmowy(1);
            Assert.Equal(DpdBezPobrania + "#B", new WyborUslugWzaService(okno).GetIdUslugi(konto, MetodaEksportuEnum.WzaAllegroDpd, false, "PL"));
            Assert.Equal(new[] { "Allegro Kurier DPD - DPD (" + DpdBezPobrania + "#A)", "Allegro Kurier DPD - DPD-2 (" + DpdBezPobrania + "#B)" }, okno.Pokazane);

            Assert.Throws<InvalidOperationException>(() => new WyborUslugWzaService(new OknoWyboruUmowy()).GetIdUslugi(konto, MetodaEksportuEnum.WzaAllegroDpd, false, "PL"));
        }

        // ---------- GLS HU/RO/SK: the list screen's column names and save buttons (its settings panel toggle raises WPF-typed properties, not run here) ----------

        /// <summary>Names each column asked about "Kod klienta" (the GLS list form holds WPF types, so no form opens here).</summary>
        class OknaGls : IWindowService
        {

            public void ShowWindow(object viewModel, string nazwa)
            {
                var vm = (OknoZapytaniaOWartoscViewModel)viewModel;
                vm.Wartosc = "Kod klienta";
                typeof(UstawieniaViewModelBase).GetProperty(nameof(UstawieniaViewModelBase.CzyZapisany)).SetValue(vm, vm.PrzedZapisem());
            }

            public double ShowWindowResize(object viewModel, string nazwa, double szerokosc) { throw new InvalidOperationException(nazwa); }
        }

        [Fact]
        public void GlsHu_NazwyKolumnIPrzyciskiZapisu()
        {
            var historia = NowaHistoria();
            var konta = new KontaGlsHu();
            konta.Konta.Add(new KontoGlsHu { Nazwa = "Budapeszt" });
            historia.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.GlsHuKonta, Serializacja.SerializeObjectToString(konta));
            var zapisany = new ListGlsHu { MetodaEksportu = MetodaEksportuEnum.GlsHungary, LiczbaPaczek = 1 };
            zapisany.ZapiszDaneRecznego(konta.Konta[0]);
            zapisany.SetNadanie("GLS-1", DateTime.Now);
            historia.DodajList(zapisany);
            var vm = new ListyGlsHuViewModel(new BazaDanychPP(historia.Baza.ConnectionString), new FiltryAplikacji(), new OknaGls(), null, null, null, null, null,
                new UstawieniaZPliku(Path.GetTempPath()), historia, historia, historia, historia, KrajGlsHu.Wegry, historia, null, historia);

            // the view puts the grid's hideable columns here; only the shown one is named
            vm.Atrybuty.Add(new AtrybutKolumnyGlsHu { Header = "Atrybut 1", Widzialny = true });
            vm.Atrybuty.Add(new AtrybutKolumnyGlsHu { Header = "Atrybut 2" });
            vm.NazwijCommand.Execute(null);
            Assert.Equal(new[] { "Kod klienta", "Atrybut 2" }, vm.Atrybuty.Select(x => x.Header));

            // a list of the program is on the screen, so the save buttons switch to their list form
            Assert.True(vm.Generator.HasPP2Export);
            Assert.Equal("Zapisz list ręczny", vm.SaveCommandDefault.ToString());
        }

        // ---------- ADMINISTRACJA: switching on a carrier's module offers its methods in every module they serve ----------

        [Fact]
        public void WlaczMetody_MetodyPrzewoznikaWlaczoneWKazdymModuleZPrzypisanymiKontami()
        {
            var metodyDpd = MetodyEksportu.Instance.Metody.Where(x => x.Interfejs == InterfejsPrzewoznika.Dpd).ToList();
            var pierwsza = metodyDpd.First(x => x.DostepneDla?.Any() == true);
            var konfiguracja = new KonfiguracjaMetod();
            konfiguracja.Rekordy.Add(new RekordKonfiguracjiMetody(pierwsza.Metoda, pierwsza.DostepneDla[0]) { PrzypisaneKonta = new List<string> { "konto-1" } });
            konfiguracja.Rekordy.Add(new RekordKonfiguracjiMetody(MetodaEksportuEnum.FedEx, Zrodlo.Allegro));

            MetodaDoModulu.WlaczMetody(InterfejsPrzewoznika.Dpd, konfiguracja);

            var oczekiwane = metodyDpd.SelectMany(m => (m.DostepneDla ?? new List<Zrodlo>()).Select(z => (m.Metoda, z))).OrderBy(x => x.ToString()).ToList();
            var dpd = konfiguracja.Rekordy.Where(x => metodyDpd.Any(m => m.Metoda == x.Metoda)).ToList();
            Assert.Equal(oczekiwane, dpd.Select(x => (x.Metoda, x.Modul)).OrderBy(x => x.ToString()));
            Assert.All(dpd, x => Assert.True(x.Wlaczona && x.WlaczonaNaLiscie && x.WlaczonaWMenuKontekstowym && x.WlaczonaWMenuKontekstowymEdycja));
            Assert.Equal(new List<string> { "konto-1" }, konfiguracja.GetKonfiguracjeDlaModulu(pierwsza.DostepneDla[0], pierwsza.Metoda).PrzypisaneKonta);
            Assert.False(konfiguracja.GetKonfiguracjeDlaModulu(Zrodlo.Allegro, MetodaEksportuEnum.FedEx).Wlaczona);
        }

        // ---------- HISTORIA: extra documents linked to every label of the main document, each once ----------

        [Fact]
        public void Powiazania_DodatkoweDokumentyDolaczoneDoListuGlownegoRazIWTejSamejBazie()
        {
            var historia = NowaHistoria();
            var list = ZlecenieRhenus();
            var idListu = ZapiszBezNumeru(list, historia);
            var glowny = list.GetDaneZrodla();
            var zamowienie = new DaneZrodla { Id = "5", Rodzaj = Zrodlo.SubiektGT, Numer = "ZK 5/2024", NazwaBazy = "FIRMA" };
            var korekta = new DaneZrodla { Id = "6", Rodzaj = Zrodlo.SubiektGT, Numer = "KFS 6/2024", NazwaBazy = "FIRMA" };
            var powiazania = new DodawaniePowiazan(historia, historia, AdminPrefs.Instance.GetIdZalogowanego());

            powiazania.UzupelnijBrakujace(glowny, new List<DaneZrodla> { zamowienie });
            powiazania.UzupelnijBrakujace(glowny, new List<DaneZrodla> { zamowienie, korekta });
            // the same document number in another database has no label
            powiazania.UzupelnijBrakujace(new DaneZrodla { Id = "17", Rodzaj = Zrodlo.SubiektGT, Numer = "FS 17/2024", NazwaBazy = "INNA" },
                new List<DaneZrodla> { new DaneZrodla { Id = "7", Rodzaj = Zrodlo.SubiektGT, Numer = "ZK 7/2024", NazwaBazy = "INNA" } });

            Assert.Equal(new[] { "FS 17/2024", "KFS 6/2024", "ZK 5/2024" }, historia.GetStanyListu(idListu).Select(x => x.NumerPms).OrderBy(x => x));
        }

        // ---------- ADMINISTRACJA: a carrier's settings file read into a profile of the database ----------

        [Fact]
        public void WczytanieUstawien_PlikKontDpdTrafiaDoUstawienProfilu()
        {
            var historia = NowaHistoria();
            var konta = new KontaDPD();
            konta.Konta.Add(new KontoDPD { Login = "dpd-login", NazwaFirmy = "Sklep" });
            var plik = PlikTymczasowy(KontaDPD.NAZWA_PLIKU, string.Empty);
            Serializacja.SerializeObjectToFile(konta, plik);

            Assert.True(new WczytanieUstawienService(historia).WczytajUstawienie(new FileInfo(plik), 3));

            var ustawienie = historia.PobierzUstawienie(3, RodzajUstawienia.DpdKonta);
            var wczytane = Serializacja.DeSerializeObjectFromString<KontaDPD>(ustawienie.Wartosc);
            Assert.Equal(("dpd-login", "Sklep"), (Assert.Single(wczytane.Konta).Login, wczytane.Konta[0].NazwaFirmy));
            Assert.Throws<NotImplementedException>(() => new WczytanieUstawienService(historia).WczytajUstawienie(new FileInfo(PlikTymczasowy("inne_konta.xml", "<KontaDPD/>")), 3));
        }

        // ---------- WYDANIA: the picking scenario of a warehouse document from the condition groups ----------

        /// <summary>A stand-in for an interface of the program's database: each call goes to the given handler by name.</summary>
        class Atrapa<T> : RealProxy where T : class
        {
            readonly Func<string, object[], object> _obsluga;

            public Atrapa(Func<string, object[], object> obsluga) : base(typeof(T)) { _obsluga = obsluga; }

            public T Obiekt => (T)GetTransparentProxy();

            public override IMessage Invoke(IMessage msg)
            {
                var wywolanie = (IMethodCallMessage)msg;
                return new ReturnMessage(_obsluga(wywolanie.MethodName, wywolanie.Args), null, 0, wywolanie.LogicalCallContext, wywolanie);
            }
        }

        static GrupaAtrybutowWarunkowychMagazyn Grupa(string guid, AtrybutDokumentuMagazynowegoBase atrybut, ZnakPorownaniaAtrybutu znak, string wartosc)
        {
            var warunek = new AtrybutWarunkowyMagazyn(new List<AtrybutBase> { atrybut }, atrybut.Rodzaj);
            warunek.Warunek.Znak = znak;
            warunek.Warunek.Wartosc = wartosc;
            return new GrupaAtrybutowWarunkowychMagazyn { GuidGrupy = guid, NazwaGrupy = guid, Porownanie = SposobPorownaniaWarunkow.Oraz, Warunki = new List<AtrybutWarunkowyMagazyn> { warunek } };
        }

        [Fact]
        public void Scenariusze_PierwszaSpelnionaGrupaZeScenariuszemZapisanaDlaDokumentu()
        {
            var grupy = new GrupyWarunkowWydaniaUstawienia();
            grupy.Grupy.Add(Grupa("kurier", new ProstyAtrybutMagazyn(RodzajAtrybutuMagazyn.SposobDostawy), ZnakPorownaniaAtrybutu.RownaSie, "Kurier"));
            grupy.Grupy.Add(Grupa("ciezkie", new RzeczywistyAtrybutMagazyn(RodzajAtrybutuMagazyn.WagaWszystkichPozycji), ZnakPorownaniaAtrybutu.WiekszeNiz, "30"));
            grupy.Grupy.Add(Grupa("magazyn", new ProstyAtrybutMagazyn(RodzajAtrybutuMagazyn.SymbolMagazynu), ZnakPorownaniaAtrybutu.RownaSie, "MAG"));
            var scenariusze = new GuidNaWartoscSlownikaUstawienia();
            scenariusze.Mapowania.Add(new GuidNaWartoscSlownika("magazyn", new WartoscSlownikaNazwa { ID = 4, Nazwa = "Szybki" }));
            scenariusze.Mapowania.Add(new GuidNaWartoscSlownika("ciezkie", new WartoscSlownikaNazwa { ID = 7, Nazwa = "Paleta" }));
            var ustawienia = new Atrapa<IBazaUstawien>((metoda, argumenty) =>
                (RodzajUstawienia)argumenty[0] == RodzajUstawienia.DefinicjeGrupWydania ? (object)grupy : scenariusze).Obiekt;
            var zapisane = new List<string>();
            var wydania = new Atrapa<IBazaDokumentowMagazynowych>((metoda, argumenty) =>
            {
                if (metoda == nameof(IBazaDokumentowMagazynowych.AktualizujScenariuszWydania))
                {
                    zapisane.Add(string.Join(",", (List<long>)argumenty[0]) + ":" + argumenty[1] + ":" + argumenty[2]);
                    return null;
                }
                return new List<PozycjaDokumentuMagazynowego>();
            }).Obiekt;
            var serwis = new WyznaczanieScenariuszyService(ustawienia, wydania, 3);

            // the courier group fits first but has no scenario; of the two with one, the heavier group comes first
            Assert.True(serwis.WyznaczDlaDokumentu(new DaneDokumentu { Id = 11, SposobDostawy = "Kurier", Waga = 50m, Magazyn = "MAG" }, out var wynik));
            Assert.Equal("Paleta", wynik);
            Assert.False(serwis.WyznaczDlaDokumentu(new DaneDokumentu { Id = 12, SposobDostawy = "Kurier", Waga = 2m, Magazyn = "MAG2" }, out wynik));
            Assert.Equal("Żadna z grup dokumentu nie ma przypisanego scenariusza.", wynik);
            serwis.WyznaczDlaWielu(new List<DaneDokumentu> { new DaneDokumentu { Id = 13, Waga = 1m, Magazyn = "MAG" }, new DaneDokumentu { Id = 14, Waga = 1m, Magazyn = "INNY" } });

            Assert.Equal(new[] { "11:7:3", "13:4:3" }, zapisane);
        }

        // ---------- ASORTYMENT, ATRYBUTY: an item without a kind or rate opened for editing; a real number added to an attribute ----------

        [Fact]
        public void Asortyment_BezRodzajuIStawkiOtwieraSieDoEdycjiZPustymWyborem()
        {
            // Asortyment.Konwertuj leaves the kind and the rate null when the stored ID matches no entry
            var zapisany = new DorvaTor.Model.ZLECENIA.MODEL.Asortyment { ID = 5, Symbol = "A1", Rodzaj = null, StawkaVAT = null };
            var stawki = new List<StawkaPodatku> { new StawkaPodatku { ID = 1 } };
            var wartosci = new List<WartoscSlownika> { new WartoscSlownika { ID = 3, IdSlownika = 104 } };

            var vm = new DorvaTor.View.ASORTYMENT.AsortymentViewModel(zapisany, stawki, wartosci, false);

            Assert.Null(vm.WyswietlanyAsortyment.Rodzaj);
            Assert.Null(vm.WyswietlanyAsortyment.StawkaVAT);
            Assert.Single(vm.RodzajeAsortymentu);
            Assert.Single(vm.StawkiVAT);
        }

        /// <summary>Answers the number dialog with the given text and saves it as its Save button does.</summary>
        class OknoLiczby : IWindowService
        {
            readonly string _wpis;
            public OknoLiczby(string wpis) { _wpis = wpis; }

            public void ShowWindow(object viewModel, string nazwa)
            {
                var vm = (OknoZapytaniaOWartoscViewModel)viewModel;
                vm.Wartosc = _wpis;
                typeof(UstawieniaViewModelBase).GetProperty(nameof(UstawieniaViewModelBase.CzyZapisany)).SetValue(vm, vm.PrzedZapisem());
            }

            public double ShowWindowResize(object viewModel, string nazwa, double szerokosc) { throw new InvalidOperationException(nazwa); }
        }

        [Theory]
        [InlineData("pl-PL", "1,5")]
        [InlineData("pl-PL", "1.5")]
        [InlineData("en-US", "1,5")]
        [InlineData("en-US", "1.5")]
        public void Atrybuty_DodanaLiczbaRzeczywistaZPrzecinkiemLubKropkaZapisanaJakoPoltora(string kultura, string wpis)
        {
            CultureInfo.CurrentCulture = new CultureInfo(kultura);
            // the attribute and its operation are put in place as the screen shows them (its constructor's and Add's clones
            // of the abstract types are not run here)
            var vm = new DorvaTor.View.ATRYBUTY.ZarzadzanieAtrybutamiViewModel(null, null, new OknoLiczby(wpis), null, RodzajAtrybutu.LiczbaRzeczywista);
            vm.WybraneAtrybuty.Add(new AtrybutDoWyswietlenia(new RzeczywistyAtrybutMagazyn(RodzajAtrybutuMagazyn.WagaWszystkichPozycji)));
            vm.WybranyWybranyAtrybut = vm.WybraneAtrybuty[0];
            vm.OperacjeAtrybutu = new System.Collections.ObjectModel.ObservableCollection<OperacjaNaAtrybucieDoWyswietlenia> { new OperacjaNaAtrybucieDoWyswietlenia(new OperacjaNaAtrybucieDodajRzeczywista()) };
            vm.WybranaOperacjaAtrybutu = vm.OperacjeAtrybutu[0];

            vm.EdytujOperacjeExecute();

            Assert.Equal(1.5m, ((OperacjaNaAtrybucieDodajRzeczywista)vm.WybraneAtrybuty[0].Atrybut.Operacje.Single()).Liczba);
        }

        // ---------- package types mapped to a carrier's parcel types ----------

        [Fact]
        public void MapowanieRodzajuPaczki_DodanieBezPokazanejListyIDlaInnegoRodzajuTrafiaDoUstawien()
        {
            var karton = new WartoscSlownikaNazwa { ID = 1, Nazwa = "Karton" };
            var paleta = new WartoscSlownikaNazwa { ID = 2, Nazwa = "Paleta" };
            var ustawienia = new ModelSTD.OPAKOWANIA.RODZAJ.MapowanieRodzajuPaczkiUstawienia();
            var baza = new Atrapa<IBazaUstawien>((metoda, argumenty) => ustawienia).Obiekt;
            var vm = new View.PRZEWOZNIK.COMON.RODZAJE.MapowanieRodzajuPaczkiViewModel(baza, new List<WartoscSlownikaNazwa> { karton, paleta }, null, new OknoWyboruUmowy(0), null, false);
            vm.WybranyInterfejs = vm.DostepneInterfejsy.Single(x => (InterfejsPrzewoznika)x.EnumValue == InterfejsPrzewoznika.Dhl);

            // no mappings shown yet: the first package type gets its DHL parcel type
            vm.DodajMapowanieExecute();
            // the other package type is chosen without showing its mappings, and gets its own
            vm.WybranyRodzajOpakowania = paleta;
            vm.DodajMapowanieExecute();

            Assert.Equal(InterfejsPrzewoznika.Dhl, Assert.Single(ustawienia.GetDlaSlownika(1)).Api);
            Assert.Equal(InterfejsPrzewoznika.Dhl, Assert.Single(ustawienia.GetDlaSlownika(2)).Api);
        }

        // ---------- GLS DE: the list screen fetches a chosen account's lists ----------

        [Fact]
        public void GlsDe_PobieranieListDopieroPoWyborzeKonta()
        {
            var historia = NowaHistoria();
            var konta = new DorvaTor.Model.PRZEWOZNIK.GLS_DE.KontaGlsDe();
            konta.Konta.Add(new DorvaTor.Model.PRZEWOZNIK.GLS_DE.KontoGlsDe { Nazwa = "Berlin" });
            historia.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.GlsDeKonta, Serializacja.SerializeObjectToString(konta));
            var vm = new DorvaTor.View.PRZEWOZNIK.GLSDE.ListyGlsDeViewModel(new BazaDanychPP(historia.Baza.ConnectionString), null, null, null, null, historia,
                new UstawieniaZPliku(Path.GetTempPath()), new FiltryAplikacji(), historia, historia, historia, historia, null, historia, historia, null);

            // no account is marked default, so none is chosen and there is nothing to fetch for
            Assert.Null(vm.WybraneKonto);
            Assert.False(vm.PobierzListy.CanExecute(null));

            vm.WybraneKonto = vm.DostepneKonta.Single();
            Assert.True(vm.PobierzListy.CanExecute(null));
            vm.PobierzListy.Execute(null);
            Assert.Empty(vm.WyswietloneListy);
        }

        // ---------- INNY PRZEWOŹNIK: the list screen fetches by its own download filter ----------

        [Fact]
        public void InnyPrzewoznik_PobieranieListNieBierzeFiltraGeis()
        {
            var historia = NowaHistoria();
            var konta = new DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK.KontaInnegoPrzewoznika();
            konta.Konta.Add(new DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK.KontoInnegoPrzewoznika { Id = Guid.NewGuid().ToString(), Nazwa = "Transport", CzyDomyslne = true });
            historia.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.InnyPrzewoznikKonta, Serializacja.SerializeObjectToString(konta));
            var list = new DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK.ListInnegoPrzewoznika { IdPms = string.Empty, Pms = Zrodlo.Reczny, NumerPms = string.Empty, NazwaBazy = string.Empty,
                GuidKonta = konta.Konta[0].Id, MetodaEksportu = MetodaEksportuEnum.InnyPrzewoznik, Nadawca = konta.Konta[0].DaneNadawcy,
                Odbiorca = new DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK.OdbiorcaInnegoPrzewoznika() };
            list.Podpaczki.Add(new DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK.PodpaczkaInnegoPrzewoznika());
            list.SetNadanie("IP-1", DateTime.Now);
            historia.DodajList(list);

            // "Wszystkie" was picked on the Geis screen; nothing was picked on this one
            var vm = new DorvaTor.View.PRZEWOZNIK.INNY_PRZEWOZNIK.VIEW.ListyInnegoPrzewoznikaViewModel(historia, new FiltryAplikacji { GeisWybranyFiltrPobierania = "Wszystkie" }, null);
            vm.PobierzListy.Execute(null);

            Assert.Equal("IP-1", Assert.Single(vm.WyswietloneListy).NumerListu);
        }

        // ---------- RABEN: the list screen prints a label only with an account to fetch it through ----------

        [Fact]
        public void Raben_WydrukEtykietyTylkoZWybranymKontem()
        {
            var vm = new DorvaTor.View.PRZEWOZNIK.RABEN.VIEWMODEL.ListyRabenViewModel { WybranyList = new DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.ListRaben { NumerListu = "RAB-1" } };
            Assert.False(vm.WydrukWybranego.CanExecute(null));

            vm.WybraneKonto = new DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.KontoRaben();
            Assert.True(vm.WydrukWybranego.CanExecute(null));
        }

        // ---------- WYDANIA: the import settings open only with the sources right, like the other settings ----------

        [Fact]
        public void Wydania_UstawieniaImportuBezUprawnieniaToBrakUprawnien()
        {
            // the screen without its constructor (it checks the licence on a thread); the settings store must not be reached
            var vm = (DorvaTor.View.WYDANIA.WydaniaViewModel)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(DorvaTor.View.WYDANIA.WydaniaViewModel));
            typeof(DorvaTor.View.WYDANIA.DokumentyMagazynoweViewModelBase).GetField("BazaUstawien", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .SetValue(vm, new Atrapa<IBazaUstawien>((metoda, argumenty) => throw new InvalidOperationException(metoda)).Obiekt);
            var uzytkownik = new ModelSTD.UZYTKOWNICY.UprawnieniaUzytkownika { DaneUzytkownika = new ModelSTD.UZYTKOWNICY.Uzytkownik { ID = 7, Login = "magazyn" } };
            AdminPrefs.Instance.UstawTrybPracy(true, uzytkownik, new ModelSTD.UZYTKOWNICY.WszystkieFunkcje().Get(), null);
            try
            {
                Assert.Throws<BrakUprawnienException>(() => vm.KonfiguracjaImportu.Execute(null));
            }
            finally
            {
                AdminPrefs.Instance.UstawTrybPracy(false, null, null, null);
            }
        }

        // ---------- INNE ŹRÓDŁO: a record sent as a Poczta Polska letter keeps its apartment number ----------

        [Fact]
        public void InneZrodlo_PoleconyZNumeremLokaluInnymNizNumerDomu()
        {
            var rekord = (DorvaTor.View.INNE_ZRODLO.RekordInnegoZrodla)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(DorvaTor.View.INNE_ZRODLO.RekordInnegoZrodla));
            rekord.NumerDomuOdbiorcy = "12";
            rekord.NumerLokaluOdbiorcy = "3";

            var adres = DorvaTor.View.INNE_ZRODLO.DO_POCZTY.InneZrodloDoPocztaPolecony.Konwertuj(rekord, false).adres;

            Assert.Equal(("12", "3"), (adres.NumerDomu, adres.NumerLokalu));
        }

        // ---------- OPAKOWANIA: an edited packaging stays on the list with what was saved ----------

        /// <summary>Renames the packaging in the editor and saves it as its Save button does.</summary>
        class OknoEdycjiOpakowania : IWindowService
        {
            public void ShowWindow(object viewModel, string nazwa)
            {
                var vm = (DorvaTor.View.OPAKOWANIA.OpakowanieViewModel)viewModel;
                vm.WyswietloneOpakowanie.Nazwa = "Karton duży";
                typeof(UstawieniaViewModelBase).GetProperty(nameof(UstawieniaViewModelBase.CzyZapisany)).SetValue(vm, vm.PrzedZapisem());
            }

            public double ShowWindowResize(object viewModel, string nazwa, double szerokosc) { throw new InvalidOperationException(nazwa); }
        }

        [Fact]
        public void Opakowania_EdytowaneOpakowanieZostajeNaLisciePoZapisie()
        {
            var nazwa = "Karton";
            var baza = new Atrapa<ModelSTD.OPAKOWANIA.INTERFEJSY.IBazaOpakowania>((metoda, argumenty) =>
            {
                if (metoda == nameof(ModelSTD.OPAKOWANIA.INTERFEJSY.IBazaOpakowania.EdytujOpakowanie))
                {
                    nazwa = ((ModelSTD.OPAKOWANIA.OpakowanieZapis)argumenty[0]).Nazwa;
                    return null;
                }
                return new List<ModelSTD.OPAKOWANIA.Opakowanie> { new ModelSTD.OPAKOWANIA.Opakowanie { IdDefinicji = 1, IdRekordu = 1, Nazwa = nazwa } };
            }).Obiekt;
            var vm = new DorvaTor.View.OPAKOWANIA.OpakowaniaViewModel(new OknoEdycjiOpakowania(), null, baza, null);
            vm.WyswietlOpakowaniaExecute();
            vm.WybraneOpakowanie = vm.WyswietloneOpakowania.Single();

            vm.EdytujOpakowanieExecute();

            Assert.Equal("Karton duży", Assert.Single(vm.WyswietloneOpakowania).Nazwa);
        }

        [Fact]
        public void Omnisell_NieudaneZamowienieEtykietyDajePustyNumer()
        {
            // no address of the service is set, so the order fails and no label comes back
            Assert.Null(new DorvaTor.View.PRZEWOZNIK.OMNISELL.OmnisellService(new Model.PRZEWOZNIK.OMNISELL.KontoOmnisell(), null, null, null, null, null).ZamowEtykiete2("OM-1"));
        }
    }
}
