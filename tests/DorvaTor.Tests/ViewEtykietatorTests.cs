/*
 * Runs the labeller's view models without any window and checks what they work out or save. Two
 * small IWindowService classes act out the method chooser and the parcel-size dialog: they read or
 * change the dialog's view model and set its CzyZapisany flag from PrzedZapisem. The flow tests
 * reuse ModelEtykietatorTests' in-memory source, command builder and field helper. The settings
 * tests each write into a fresh temporary directory through UstawieniaZPliku, or into the current
 * profile through BazaFirebird and Historia, and then read the result back to prove it was stored.
 */
using DorvaTor.Model.Etykietator.Automat;
using DorvaTor.Model.Etykietator.KWERENDY;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.ENUMS;
using DorvaTor.Model.Etykietator.ENUMS;
using DorvaTor.Model.Etykietator.POBIERANIE;
using DorvaTor.Model.Etykietator.USTAWIENIA.PRZEWOZNIKA.INPOST_SHIPX;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE.MODEL;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using DorvaTor.View.Etykietator.PARAMETRY;
using DorvaTor.View.Etykietator.POLACZENIE;
using DorvaTor.View.Etykietator.POLA;
using DorvaTor.View.Etykietator.USTAWIENIA;
using DorvaTor.View.Etykietator.USTAWIENIA.PRZEWOZNIK;
using DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX.VIEWMODEL;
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
    /// DorvaTor.View.Etykietator (045): the jobs of the labeller's screens that run without a window (Mono has no WPF):
    /// the target method, account and printer worked out for a request, the transactions edited for the source, one
    /// carrier field added or edited, the automat's print settings, the InPost locker screens and the settings kept in
    /// the current profile. The other jobs of 045 need an IMessageBoxService (its methods carry WPF's MessageBox types,
    /// so Mono can neither load an implementation nor proxy it) or open a WPF window themselves.
    /// </summary>
    public class ViewEtykietatorTests
    {
        /// <summary>
        /// The method chooser: records what it offered and, when told to, picks an entry and saves (the chooser's Save
        /// button closes a WPF window, so its outcome is set as the button sets it).
        /// </summary>
        class OknoWyboruMetody : IWindowService
        {
            /// <summary>
            /// Index into the chooser's Obiekty to select. Null leaves CzyZapisany untouched, which
            /// the caller reads as a cancelled choice.
            /// </summary>
            readonly int? _wybor;
            /// <summary>
            /// Method names in the order the chooser offered them. They build up across calls, so
            /// an empty list proves the chooser never opened.
            /// </summary>
            public List<string> Pokazane = new List<string>();

            public OknoWyboruMetody(int? wybor = null) { _wybor = wybor; }

            /// <summary>
            /// Each offered entry must wrap a MapowaniePrzewoznika; anything else fails the cast
            /// and the test.
            /// </summary>
            public void ShowWindow(object viewModel, string nazwa)
            {
                var vm = (WybierzObiektViewModel)viewModel;
                Pokazane.AddRange(vm.Obiekty.Select(x => ((MapowaniePrzewoznika)((ObiektDoWyboru)x).Obiekt).Metoda.ToString()));
                if (_wybor != null)
                {
                    // The selection is made before PrzedZapisem runs, so the save validates and
                    // records this entry.
                    vm.WybranyObiekt = vm.Obiekty[_wybor.Value];
                    // The flag takes PrzedZapisem's own result, so a save the view model refuses
                    // still reads as not saved.
                    typeof(UstawieniaViewModelBase).GetProperty(nameof(UstawieniaViewModelBase.CzyZapisany)).SetValue(vm, vm.PrzedZapisem());
                }
            }

            /// <summary>
            /// No labeller flow here should open a resizable window. One that does fails at once
            /// and names the window.
            /// </summary>
            public double ShowWindowResize(object viewModel, string nazwa, double szerokosc) { throw new InvalidOperationException(nazwa); }
        }

        /// <summary>
        /// Switches carrier mapping on and adds one mapping from the source value "DPD" for each
        /// method given, in argument order, which is also the order the chooser lists them. For
        /// example, MapowaniaDpd(DpdPickUp, DPD) gives two matches for "DPD" and so forces the
        /// chooser. NieUstawiajDrukarki keeps printer choice out of these flows.
        /// </summary>
        static ParametryAlternatywneEtykietatora MapowaniaDpd(params MetodaEksportuEnum[] metody)
        {
            var alternatywne = new ParametryAlternatywneEtykietatora { NieUstawiajDrukarki = true };
            alternatywne.MapowaniaPrzewoznikow.Wlacz = true;
            foreach (var metoda in metody)
                alternatywne.MapowaniaPrzewoznikow.MapowaniaV2.Add(new MapowaniePrzewoznika("DPD", metoda));
            return alternatywne;
        }

        // ---------- PARAMETRY: the request's method, account and printer, as EtykietatorCmdView joins them ----------

        [Fact]
        public void Cmd_OperatorWybieraMetodeGdyPrzewoznikMaDwaMapowania()
        {
            // The source and the command share the account's Id, so the account read back from the
            // source is this one.
            var konto = new KontoDPD { Nazwa = "Magazyn" };
            var zrodlo = new ModelEtykietatorTests.ZrodloWPamieci(konto.Id);
            // Index 1 picks the second mapping, DPD.
            var okno = new OknoWyboruMetody(1);
            // The DpdDoRakWlasnych field carries "moze", a value the DPD step refuses. This lets
            // the test see that the chosen method was passed on.
            var cmd = ModelEtykietatorTests.Cmd(zrodlo, konto, new List<WartoscPolaPrzewoznika> { ModelEtykietatorTests.Pole(Pola.DpdDoRakWlasnych, "moze") },
                MapowaniaDpd(MetodaEksportuEnum.DpdPickUp, MetodaEksportuEnum.DPD), new WyznaczanieParametrowDocelowychZView(okno));

            // IdObiektu "17" becomes the ID in the WHERE clause of the status update.
            cmd.ProcesujWywolanie(new ParametryWywolania { IdObiektu = "17" });

            // Both mappings are offered in the order MapowaniaDpd added them.
            Assert.Equal(new[] { "DpdPickUp", "DPD" }, okno.Pokazane);
            Assert.Equal((MetodaEksportuEnum.DPD, konto.Id), (cmd.WyznaczoneParametry.DocelowaMetodaEksportu, cmd.WyznaczoneParametry.DoceloweGuidKontaPrzewoznika));
            // the chosen method goes on to its carrier: here the bad field value stops the list before DPD
            Assert.StartsWith("UPDATE ZAM SET STAN='BladBiznesowyPrzyPrzygotowaniuListu'", Assert.Single(zrodlo.Wykonane));
        }

        [Fact]
        public void Cmd_AnulowanyWyborMetodyZapisujeBladWZrodle()
        {
            // A chooser with no choice never saves, so the command sees the method choice as
            // cancelled.
            var konto = new KontoDPD();
            var zrodlo = new ModelEtykietatorTests.ZrodloWPamieci(konto.Id);
            var cmd = ModelEtykietatorTests.Cmd(zrodlo, konto, null, MapowaniaDpd(MetodaEksportuEnum.DpdPickUp, MetodaEksportuEnum.DPD),
                new WyznaczanieParametrowDocelowychZView(new OknoWyboruMetody()));

            cmd.ProcesujWywolanie(new ParametryWywolania { IdObiektu = "17" });

            // Exactly one query reaches the source: the status and error update for this object.
            // No label work follows.
            var kwerenda = Assert.Single(zrodlo.Wykonane);
            Assert.StartsWith("UPDATE ZAM SET STAN='BladPrzyOdczytaniuDanych', BLAD='Operacja anulowana przez użytkownika - anulowano wybór metody eksportu", kwerenda);
            Assert.EndsWith("WHERE ID=17", kwerenda);
        }

        [Fact]
        public void Wyznacz_MetodaZWywolaniaMapowaniaLubNazwyIKontoZWywolaniaLubZrodla()
        {
            // This chooser never saves. The closing Assert.Empty shows that none of the calls
            // below even opened it.
            var okno = new OknoWyboruMetody();
            var wyznaczanie = new WyznaczanieParametrowDocelowychZView(okno);
            var bezMapowan = new ParametryAlternatywneEtykietatora();
            // The source names carrier "DPD" and its own account, so each case below shows which
            // side wins.
            var odczytane = new OdczytaneParametrowZeZrodla { Przewoznik = "DPD", GuidKontaPrzewoznika = "konto-zrodla" };

            // the call's method and account win over the source's
            var zWywolania = wyznaczanie.Wyznacz(odczytane, new ParametryWywolania { MetodaEksportu = MetodaEksportuEnum.Gls, GuidKontaPrzewoznika = "konto-wywolania" }, bezMapowan);
            Assert.Equal((MetodaEksportuEnum.Gls, "konto-wywolania"), (zWywolania.DocelowaMetodaEksportu, zWywolania.DoceloweGuidKontaPrzewoznika));

            // without mappings the carrier column names the method
            var zNazwy = wyznaczanie.Wyznacz(odczytane, new ParametryWywolania { GuidKontaPrzewoznika = " " }, bezMapowan);
            Assert.Equal((MetodaEksportuEnum.DPD, "konto-zrodla"), (zNazwy.DocelowaMetodaEksportu, zNazwy.DoceloweGuidKontaPrzewoznika));
            // A carrier text that names no method throws InvalidOperationException, and the
            // message quotes the database value.
            Assert.Contains("wartości z bazy: Kurier X", Assert.Throws<InvalidOperationException>(() =>
                wyznaczanie.Wyznacz(new OdczytaneParametrowZeZrodla { Przewoznik = "Kurier X" }, new ParametryWywolania(), bezMapowan)).Message);

            // with mappings on, one match is taken without asking and none is an error
            Assert.Equal(MetodaEksportuEnum.DpdPickUp, wyznaczanie.Wyznacz(odczytane, new ParametryWywolania(), MapowaniaDpd(MetodaEksportuEnum.DpdPickUp)).DocelowaMetodaEksportu);
            // Assert.Throws matches the exact type, so this path must throw a plain Exception and
            // not a subclass. No mapping matches "Kurier X".
            Assert.Equal("Nie znaleziono żadnego mapowania dla wartości: Kurier X", Assert.Throws<Exception>(() =>
                wyznaczanie.Wyznacz(new OdczytaneParametrowZeZrodla { Przewoznik = "Kurier X" }, new ParametryWywolania(), MapowaniaDpd(MetodaEksportuEnum.DPD))).Message);
            Assert.Empty(okno.Pokazane);
        }

        [Fact]
        public void Wyznacz_DrukarkaZZapytaniaZListyLubZMapowaniaOperatora()
        {
            var wyznaczanie = new WyznaczanieParametrowDocelowychZView(new OknoWyboruMetody());
            var odczytane = new OdczytaneParametrowZeZrodla { NazwaDrukarki = "Z bazy", UzytkownikObslugujacyZamowienie = "anna" };
            // The call fixes the method to DPD, so only the printer settings vary between the
            // cases below.
            string Drukarka(ParametryAlternatywneEtykietatora alternatywne, string zWywolania = null)
                => wyznaczanie.Wyznacz(odczytane, new ParametryWywolania { MetodaEksportu = MetodaEksportuEnum.DPD, SciezkaDrukarki = zWywolania }, alternatywne).DocelowaDrukarka;

            // With the query option on, the call's printer path wins. When the call gives none,
            // the source's printer name is used.
            Assert.Equal("HP", Drukarka(new ParametryAlternatywneEtykietatora { UstawiajDrukarkeNaPodstawieZapytania = true }, "HP"));
            Assert.Equal("Z bazy", Drukarka(new ParametryAlternatywneEtykietatora { UstawiajDrukarkeNaPodstawieZapytania = true }));
            // With the list option on, the chosen printer is used and a null choice becomes an
            // empty string, not null.
            Assert.Equal("Z listy", Drukarka(new ParametryAlternatywneEtykietatora { UstawiajDrukarkeNaPodstawieWyboruZListy = true, Drukarka = "Z listy" }));
            Assert.Equal("", Drukarka(new ParametryAlternatywneEtykietatora { UstawiajDrukarkeNaPodstawieWyboruZListy = true, Drukarka = null }));

            // The operator mapping keys on UzytkownikObslugujacyZamowienie and wins even over the
            // call's "HP": "anna" maps to "Zebra".
            var zMapowania = new ParametryAlternatywneEtykietatora { UstawiajDrukarkeNaPodstawieMapowania = true, Mapowania = { new OperatorNaDrukarke { Operator = "jan", Drukarka = "HP" }, new OperatorNaDrukarke { Operator = "anna", Drukarka = "Zebra" } } };
            Assert.Equal("Zebra", Drukarka(zMapowania, "HP"));
            // An operator with no mapping gets null. This differs from the empty string of the
            // list option.
            odczytane.UzytkownikObslugujacyZamowienie = "ewa";
            Assert.Null(Drukarka(zMapowania));
        }

        // ---------- POLACZENIE: the transactions run on the source after a label, edited on a copy ----------

        [Fact]
        public void Transakcje_KwerendyDodawaneIUsuwaneWWybranejTransakcjiKopiiListy()
        {
            // The saved configuration: one transaction T1 holding one query K1 that writes the
            // label number.
            var zapisane = new List<TransakcjaDoWykonania>
            {
                new TransakcjaDoWykonania { Id = "T1", Nazwa = "Po liście", Kwerendy = { new KwerendaDoWykonania { Id = "K1", Kwerenda = "UPDATE ZAM SET LP='{$NUMER_LISTU$}'" } } }
            };
            // On opening, the first query of the first transaction is selected.
            var vm = new KonfiguracjaTransakcjiViewModel(zapisane);
            Assert.Equal("K1", vm.WybranaKwerenda.Id);

            // Trace: a query is added to T1 next to K1, then K1 (index 0) is selected and removed,
            // then a transaction is added. The 32-hex-digit id checked below shows that the
            // surviving query is a generated one, not K1.
            vm.DodajKwerendeExecute();
            vm.WybranaKwerenda = vm.WyswietloneKwerendy[0];
            vm.UsunKwerendeExecute();
            vm.DodajTransakcjeExecute();

            // T1 is identified by Id and any other transaction by Nazwa, since a new transaction's
            // Id is not fixed in advance.
            Assert.Equal(new[] { "T1", "nowa..." }, vm.WyswietloneTransakcje.Select(x => x.Id == "T1" ? x.Id : x.Nazwa));
            var kwerenda = Assert.Single(vm.WybranaTransakcja.Kwerendy);
            Assert.Equal(new[] { kwerenda }, vm.WyswietloneKwerendy);
            Assert.Matches("^[0-9A-F]{32}$", kwerenda.Id);
            // the caller's list is left as it was until the screen is saved and read back
            Assert.Equal("K1", Assert.Single(Assert.Single(zapisane).Kwerendy).Id);
        }

        // ---------- USTAWIENIA: the automat's print settings (substitute and own label), kept in their files ----------

        [Fact]
        public void WydrukAutomatu_WzorzecEtykietyZastepczejDopasowanyPoIdRaportuIUstawieniaZapisaneDoPlikow()
        {
            // A fresh directory per run keeps this test's settings files apart from other runs.
            var katalog = Path.Combine(Path.GetTempPath(), "dorvator-etykietator-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(katalog);
            var pliki = new UstawieniaZPliku(katalog);
            // The stored reference has the right IdRaportu R2 but an outdated name. The view model
            // matches by IdRaportu alone.
            pliki.DoPliku(new UstawieniaWydrukuEtykietyZastepczej { DrukujPrzyBledzie = true, ReferencjaDefinicji = new ReferencjaDefinicjiWydruku { IdRaportu = "R2", Nazwa = "stara nazwa" } });
            var wzorce = new List<ReferencjaDefinicjiWydruku> { new ReferencjaDefinicjiWydruku { IdRaportu = "R1", Nazwa = "A6" }, new ReferencjaDefinicjiWydruku { IdRaportu = "R2", Nazwa = "A4" } };

            var vm = new UstawieniaWydrukuEtykietyZastepczejViewModel(pliki, wzorce);
            // The stored reference is replaced by the list's own instance, so saving writes the
            // current name "A4".
            Assert.Same(wzorce[1], vm.Ustawienia.ReferencjaDefinicji);
            vm.Ustawienia.WydrukNaDrukarceDlaEtykietyWlasciwej = false;
            // PrzedZapisem returns true and writes the file, which is read back below with the old
            // name gone.
            Assert.True(vm.PrzedZapisem());

            var wczytane = pliki.ZPliku<UstawieniaWydrukuEtykietyZastepczej>(UstawieniaWydrukuEtykietyZastepczej.NAZWA_PLIKU);
            Assert.Equal((true, false, "R2", "A4"), (wczytane.DrukujPrzyBledzie, wczytane.WydrukNaDrukarceDlaEtykietyWlasciwej, wczytane.ReferencjaDefinicji.IdRaportu, wczytane.ReferencjaDefinicji.Nazwa));

            // a template no longer defined is not offered as chosen
            Assert.Null(new UstawieniaWydrukuEtykietyZastepczejViewModel(pliki, wzorce.Take(1).ToList()).Ustawienia.ReferencjaDefinicji);

            // the own label's print settings, the automat's other print file, beside it (their transaction windows are WPF)
            var wlasna = new UstawieniaWydrukuEtykietyWlasnejViewModel(pliki, null, null);
            // The nulls fill the constructor arguments this test leaves unused. Only the flag set
            // here is saved and checked.
            wlasna.Ustawienia.DrukujEtykietyWlasne = true;
            Assert.True(wlasna.PrzedZapisem());
            Assert.True(pliki.ZPliku<UstawieniaWydrukuEtykietyWlasnej>(UstawieniaWydrukuEtykietyWlasnej.NAZWA_PLIKU).DrukujEtykietyWlasne);
        }

        // ---------- POLA: one carrier field value, added or edited in its window as the field list opens it ----------

        static KolumnyTabeliEtykietatora Kolumny()
        {
            // Tables are found by the enum names' ToString. The main table has NUMER and KONTO,
            // the parcel table WAGA and OPIS, each in insertion order.
            var tabele = new DataSet();
            tabele.Tables.Add(new DataTable(RodzajTabeliEtykietatora.Glowna.ToString()) { Columns = { "NUMER", "KONTO" } });
            tabele.Tables.Add(new DataTable(RodzajTabeliEtykietatora.Podpaczki.ToString()) { Columns = { "WAGA", "OPIS" } });
            return new KolumnyTabeliEtykietatora(tabele);
        }

        /// <summary>
        /// The field window's saves as PolaPrzewoznikowViewModel joins them: edit and "add similar" work on a copy of
        /// the listed row. Its message service only speaks on a refused save (none here); Mono can make none.
        /// </summary>
        [Fact]
        public void PolePrzewoznika_EdycjaIPodobnePoleDlaKontaZapisaneWKonfiguracjiPol()
        {
            // Full field definitions and no saved values. One parcel description field is added
            // that refers to the parcel table's OPIS column.
            var zarzadzanie = new ZarzadzaniePolamiPrzewoznikow(DefinicjePolPrzewoznika.Get(), new List<WartoscPolaPrzewoznika>());
            zarzadzanie.DodajNowePole(ModelEtykietatorTests.Pole(Pola.DpdPaczkaOpisZawartosci, "[kolPodpaczki::OPIS]"));
            // A snapshot of the stored rows, taken before the window edits anything.
            var zapisane = zarzadzanie.GetPolaDoWyswietlenia().Select(x => x.Wartosc).ToList();

            // The window gets an XML-serialised clone, so its edits reach the manager only through
            // PrzedZapisem.
            var edycja = new PolePrzewoznikaViewModel(zarzadzanie, SerializacjaXml.KlonujSerializujac(zapisane[0]), TrybOtwarciaOkna.Edycja, Kolumny(), null);
            Assert.True(edycja.CzyJestDefinicja);
            Assert.Contains(Pola.DpdDoRakWlasnych, edycja.DostepnePolaDlaMetody);
            // the parcel field is offered the parcel table's columns, sorted
            Assert.Equal(new[] { "OPIS", "WAGA" }, edycja.DostepneKolumnyDlaPola);
            // The new value refers to both parcel columns. The save accepts it and replaces the
            // row's value.
            edycja.WyswietlonePole.Wartosc = "[kolPodpaczki::OPIS] [kolPodpaczki::WAGA]";
            Assert.True(edycja.PrzedZapisem());

            var konto = Guid.NewGuid();
            // "Add similar": a clone of the same field given its own account and value, saved as a
            // new row in Dodanie mode.
            var podobne = SerializacjaXml.KlonujSerializujac(zapisane[0]);
            podobne.GuidKonta = konto.ToString();
            podobne.Wartosc = "Książki";
            Assert.True(new PolePrzewoznikaViewModel(zarzadzanie, podobne, TrybOtwarciaOkna.Dodanie, Kolumny(), null).PrzedZapisem());

            var pola = zarzadzanie.GetPolaDoWyswietlenia().Select(x => x.Wartosc).ToList();
            // Two rows now exist: the edited original and the account-specific copy.
            Assert.Equal(new[] { "[kolPodpaczki::OPIS] [kolPodpaczki::WAGA]", "Książki" }, pola.Select(x => x.Wartosc));
            // The original row keeps no account (null or empty), while the copy is bound to the
            // new Guid.
            Assert.True(string.IsNullOrEmpty(pola[0].GuidKonta));
            Assert.Equal(konto, Guid.Parse(pola[1].GuidKonta));
        }

        [Fact]
        public void PolePrzewoznika_MetodaINowePoleZDefinicjiAEdycjaBezPolaToBlad()
        {
            // Ref1 is defined for both methods and Ref2 for DPD alone, so the method of a row
            // holding Ref2 can only be DPD.
            var definicje = new List<DefinicjaPolaPrzewoznika>
            {
                new DefinicjaPolaPrzewoznika(Pola.DpdNumerReferencyjny1, MetodaEksportuEnum.DpdPickUp), new DefinicjaPolaPrzewoznika(Pola.DpdNumerReferencyjny1, MetodaEksportuEnum.DPD),
                new DefinicjaPolaPrzewoznika(Pola.DpdNumerReferencyjny2, MetodaEksportuEnum.DPD)
            };
            var zarzadzanie = new ZarzadzaniePolamiPrzewoznikow(definicje, new List<WartoscPolaPrzewoznika>());

            // a saved field without a method gets the first method that defines it
            var bezMetody = new PolePrzewoznikaViewModel(zarzadzanie, new WartoscPolaPrzewoznika { Pole = Pola.DpdNumerReferencyjny2, Wartosc = "x" }, TrybOtwarciaOkna.Edycja, Kolumny(), null);
            Assert.Equal(MetodaEksportuEnum.DPD, bezMetody.WyswietlonePole.Metoda);
            // DPD's fields are listed in definition order: Ref1, then Ref2.
            Assert.Equal(new[] { Pola.DpdNumerReferencyjny1, Pola.DpdNumerReferencyjny2 }, bezMetody.DostepnePolaDlaMetody.ToArray());

            // a new field starts on the first method by name and that method's first defined field
            var nowe = new PolePrzewoznikaViewModel(zarzadzanie, null, TrybOtwarciaOkna.Dodanie, Kolumny(), null);
            var nazwy = nowe.DostepneMetodyEksportu.Select(x => x.NazwaPelna).ToList();
            // The methods are sorted by full name, and there are two of them, since DpdPickUp and
            // DPD are distinct.
            Assert.Equal(nazwy.OrderBy(x => x), nazwy);
            Assert.Equal(2, nazwy.Count);
            // Whichever method sorts first, its first defined field is Ref1, because both methods
            // list Ref1 first.
            Assert.Equal((nowe.DostepneMetodyEksportu[0].Metoda, Pola.DpdNumerReferencyjny1), (nowe.WyswietlonePole.Metoda, nowe.WyswietlonePole.Pole));
            // Ref1 is not a parcel field, so it is offered the main table's columns, sorted: KONTO
            // before NUMER.
            Assert.Equal(new[] { "KONTO", "NUMER" }, nowe.DostepneKolumnyDlaPola);

            // Edycja mode with no row to edit throws ArgumentException.
            Assert.Throws<ArgumentException>(() => new PolePrzewoznikaViewModel(zarzadzanie, null, TrybOtwarciaOkna.Edycja, Kolumny(), null));
            // With no definitions there is no method to start on. The message names the method as
            // Brak.
            Assert.Equal("Brak definicji pola dla metody Brak", Assert.Throws<InvalidOperationException>(() =>
                new PolePrzewoznikaViewModel(new ZarzadzaniePolamiPrzewoznikow(new List<DefinicjaPolaPrzewoznika>(), new List<WartoscPolaPrzewoznika>()), null, TrybOtwarciaOkna.Dodanie, Kolumny(), null)).Message);
        }

        /// <summary>
        /// Editing a saved field changes the very row that was opened, even when the edit changes its account or the
        /// window fills in a method the stored row lacked (the case the field list asks the user to correct).
        /// </summary>
        [Fact]
        public void PolePrzewoznika_EdycjaZmienionegoKontaIUzupelnionejMetodyZapisanaWOtwartymWierszu()
        {
            var kontoA = Guid.NewGuid().ToString();
            var kontoB = Guid.NewGuid().ToString();
            // A stored row with no method and an empty account, the case the field list asks to
            // correct.
            var bezMetody = new WartoscPolaPrzewoznika { Pole = Pola.DpdNumerReferencyjny2, Wartosc = "stara", GuidKonta = string.Empty };
            var zarzadzanie = new ZarzadzaniePolamiPrzewoznikow(DefinicjePolPrzewoznika.Get(), new List<WartoscPolaPrzewoznika> { bezMetody });
            zarzadzanie.DodajNowePole(ModelEtykietatorTests.Pole(Pola.DpdPaczkaOpisZawartosci, "Książki", kontoA));
            // Display order is the constructor's row first, then the added one; the indices below
            // rely on it.
            var zapisane = zarzadzanie.GetPolaDoWyswietlenia().Select(x => x.Wartosc).ToList();

            var edycjaKonta = new PolePrzewoznikaViewModel(zarzadzanie, SerializacjaXml.KlonujSerializujac(zapisane[1]), TrybOtwarciaOkna.Edycja, Kolumny(), null);
            // The account changes from A to B on the clone. The save must still find and replace
            // the row that was opened.
            edycjaKonta.WyswietlonePole.GuidKonta = kontoB;
            Assert.True(edycjaKonta.PrzedZapisem());

            var edycjaMetody = new PolePrzewoznikaViewModel(zarzadzanie, SerializacjaXml.KlonujSerializujac(zapisane[0]), TrybOtwarciaOkna.Edycja, Kolumny(), null);
            // The missing method is filled in as DPD as soon as the window opens.
            Assert.Equal(MetodaEksportuEnum.DPD, edycjaMetody.WyswietlonePole.Metoda);
            edycjaMetody.WyswietlonePole.Wartosc = "nowa";
            Assert.True(edycjaMetody.PrzedZapisem());

            var pola = zarzadzanie.GetPolaDoWyswietlenia().Select(x => x.Wartosc).ToList();
            // Still two rows. Both edits replaced their rows rather than adding new ones.
            Assert.Equal(2, pola.Count);
            // The filled-in method is kept in the stored row, and the empty account stays empty.
            Assert.Equal((MetodaEksportuEnum.DPD, "nowa", ""), (pola[0].Metoda, pola[0].Wartosc, pola[0].GuidKonta));
            Assert.Equal(("Książki", Guid.Parse(kontoB)), (pola[1].Wartosc, Guid.Parse(pola[1].GuidKonta)));
        }

        // ---------- USTAWIENIA: the InPost locker screens, their largest parcel sizes edited in a dialog ----------

        /// <summary>The size dialog: changes the weight on its copy and saves or cancels as told.</summary>
        class OknoWymiarow : IWindowService
        {
            /// <summary>
            /// True makes the dialog save its changes. False leaves it cancelled.
            /// </summary>
            public bool Zapisz;

            public void ShowWindow(object viewModel, string nazwa)
            {
                // The weight changes on the dialog's own Ustawienia before the save decision, so a
                // cancel shows whether the change leaks out.
                var vm = (UstawieniaDefinicjeMaksymalnychWymiarowPaczkiPaczkomatViewModel)viewModel;
                vm.Ustawienia.MaksymalnaWagaPrzesylki = 30m;
                if (Zapisz)
                    typeof(UstawieniaViewModelBase).GetProperty(nameof(UstawieniaViewModelBase.CzyZapisany)).SetValue(vm, vm.PrzedZapisem());
            }

            public double ShowWindowResize(object viewModel, string nazwa, double szerokosc) { throw new InvalidOperationException(nazwa); }
        }

        [Fact]
        public void Paczkomaty_WymiaryZmienianeTylkoPoZapisieOknaIZapisaneDoPlikuEkranu()
        {
            // A fresh directory, so both screens start from their default sizes.
            var katalog = Path.Combine(Path.GetTempPath(), "dorvator-etykietator-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(katalog);
            var pliki = new UstawieniaZPliku(katalog);
            var okno = new OknoWymiarow();

            var paczkomaty = new UstawieniaInpostPaczkomatyEtykietatorViewModel(pliki, okno);
            var domyslna = paczkomaty.Ustawienia.MaksymalneWymiaryGabarytow.MaksymalnaWagaPrzesylki;
            paczkomaty.PokazOknoUstawienMaksymalnychWymiarowPaczkiExecute();
            // The cancelled dialog left the screen's weight at its default, so the dialog works on
            // a copy.
            Assert.Equal(domyslna, paczkomaty.Ustawienia.MaksymalneWymiaryGabarytow.MaksymalnaWagaPrzesylki);
            okno.Zapisz = true;
            // The saved dialog sets the weight to 30. The screen's own flag is then set and the
            // whole screen saved.
            paczkomaty.PokazOknoUstawienMaksymalnychWymiarowPaczkiExecute();
            paczkomaty.Ustawienia.RozpoznanieTypuPaczkiZRozmiaru = true;
            Assert.True(paczkomaty.PrzedZapisem());

            okno.Zapisz = false;
            // The second locker screen uses the same directory and dialog. It too changes only
            // after a saved dialog.
            var allegro = new UstawieniaInpostAllegroPaczkomatyEtykietatorViewModel(pliki, okno);
            allegro.PokazOknoUstawienMaksymalnychWymiarowPaczkiExecute();
            Assert.Equal(domyslna, allegro.Ustawienia.MaksymalneWymiaryGabarytow.MaksymalnaWagaPrzesylki);
            okno.Zapisz = true;
            allegro.PokazOknoUstawienMaksymalnychWymiarowPaczkiExecute();
            Assert.True(allegro.PrzedZapisem());

            // Each screen keeps its own file. The second one keeps its default
            // RozpoznanieTypuPaczkiZRozmiaru of false.
            var wczytane = pliki.ZPliku<UstawieniaInpostPaczkomatyEtykietator>(UstawieniaInpostPaczkomatyEtykietator.NAZWA_PLIKU);
            Assert.Equal((true, 30m), (wczytane.RozpoznanieTypuPaczkiZRozmiaru, wczytane.MaksymalneWymiaryGabarytow.MaksymalnaWagaPrzesylki));
            var wczytaneAllegro = pliki.ZPliku<UstawieniaInpostAllegroPaczkomatyEtykietator>(UstawieniaInpostAllegroPaczkomatyEtykietator.NAZWA_PLIKU);
            Assert.Equal((false, 30m), (wczytaneAllegro.RozpoznanieTypuPaczkiZRozmiaru, wczytaneAllegro.MaksymalneWymiaryGabarytow.MaksymalnaWagaPrzesylki));
        }

        // ---------- USTAWIENIA: screens whose settings go to the current profile of the program's database ----------

        [Fact]
        public void UstawieniaProfilu_LaczenieRekordowIWstawianieDoAllegroWracajaZBazy()
        {
            // The current culture is switched to pl-PL for this test and restored in finally, so
            // later tests run under the original culture.
            var kultura = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("pl-PL");
            try
            {
                // The database is disposed when the block ends, whether the asserts pass or fail.
                using (var baza = new BazaFirebird())
                {
                    // Historia reads and writes settings of the current profile kept in this
                    // database.
                    var historia = new Historia(baza.Konfiguracja);
                    var kolumny = new List<DataColumn> { new DataColumn("NUMER"), new DataColumn("WAGA", typeof(decimal)) };

                    // The two nulls fill the constructor arguments this test leaves unused. Only
                    // the separator and the summed column are saved and checked.
                    var laczenie = new UstawieniaLaczeniaTabelDodatkowychViewModel(kolumny, historia, null, null);
                    laczenie.Ustawienia.SeparatorLaczenia = "; ";
                    laczenie.Ustawienia.KolumnySumowane.Add("WAGA");
                    Assert.True(laczenie.PrzedZapisem());

                    var allegro = new UstawieniaWstawianiaDoAllegroEtykietatorViewModel(historia, Kolumny());
                    // This screen is offered only the main table's columns, in table order and not
                    // sorted.
                    Assert.Equal(new[] { "NUMER", "KONTO" }, allegro.DostepneKolumny);
                    allegro.Ustawienia.WstawiajNumer = true;
                    allegro.Ustawienia.KolumnaIdTransakcji = "NUMER";
                    Assert.True(allegro.PrzedZapisem());

                    // A new view model reads the joining settings back from the profile, so the
                    // check covers the stored copy and not the first screen's memory.
                    var wczytaneLaczenie = new UstawieniaLaczeniaTabelDodatkowychViewModel(kolumny, historia, null, null).Ustawienia;
                    Assert.Equal(("; ", "WAGA"), (wczytaneLaczenie.SeparatorLaczenia, Assert.Single(wczytaneLaczenie.KolumnySumowane)));
                    // The second screen's settings are read straight from the profile by their
                    // RodzajUstawienia key.
                    var wczytaneAllegro = historia.PobierzUstawienieAktualnegoProfilu<UstawieniaWstawianiaDoAllegroEtykietator>(RodzajUstawienia.EtykietatorAkcjeWAllegro);
                    Assert.Equal((true, "NUMER"), (wczytaneAllegro.WstawiajNumer, wczytaneAllegro.KolumnaIdTransakcji));
                }
            }
            finally
            {
                // Restores the culture saved before the test.
                CultureInfo.CurrentCulture = kultura;
            }
        }
    }
}
