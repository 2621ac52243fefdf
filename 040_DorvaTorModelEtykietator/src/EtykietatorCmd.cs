/*
 * Runs one labeling request from start to finish against a configured data source. It reads the
 * main record and any additional records and maps their columns to fixed parameters. It then works
 * out the carrier parameters and has the exporter prepare a shipment letter with label files,
 * which it saves and, unless skipped, prints. Along the way it queues a notification and, when the
 * profile enables it, sends the letter number to Allegro for the main record and each additional
 * record. ProcesujWywolanie drives the sequence and keeps each intermediate result in the public
 * properties. Most outcomes, success or failure, end in ZapiszWynik, which runs the configured
 * success or error query transactions back against the source for every record.
 */
using DorvaTor.Model.ALLEGRO.MODEL;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.ALLEGRO.OPERACJE;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.ENUMS;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.Etykietator.KONWERTERY;
using DorvaTor.Model.Etykietator.KWERENDY;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POBIERANIE;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.Model.Etykietator.WYJATKI;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.External.Allegro;

namespace DorvaTor.Model.Etykietator
{
    /// <summary>
    /// An instance carries state from one step of ProcesujWywolanie to the next, so a call's
    /// results are read from its properties afterwards and the later public steps depend on earlier
    /// ones having filled them.
    /// </summary>
    public class EtykietatorCmd : IEtykietatorCmd
    {
        /// <summary>
        /// Source configuration: the select query, column mappings, database name, and the query
        /// transactions run after success or after an error.
        /// </summary>
        private readonly IKonfiguracjaZrodla _konfiguracja;
        /// <summary>
        /// Data source used both to fetch records and to execute the result transactions.
        /// </summary>
        private readonly IZrodloEtykietatora _zrodlo;
        /// <summary>
        /// Exporter that turns the read and derived parameters plus field contents into a prepared
        /// letter with label files.
        /// </summary>
        private readonly IEksportPrzesylkiZEtykietatora _eksporter;
        /// <summary>
        /// Carrier field definitions combined with column values in PrzygotujList; the constructor
        /// rejects any entry whose Metoda is Brak.
        /// </summary>
        private readonly List<WartoscPolaPrzewoznika> _zdefiniowanePola;
        /// <summary>
        /// Stored without a null check; ZapiszEtykiety reads its fallback label path, it is passed
        /// to Wyznacz, and GetMapowaniaDlaOdczytanegoPrzewoznika tests it for null first.
        /// </summary>
        private readonly ParametryAlternatywneEtykietatora _parametryAlternatywne;
        private readonly IWyznaczanieParametrowDocelowych _wyznaczanieParametrow;
        /// <summary>
        /// Profile settings store, read for table-joining rules and Allegro insertion settings.
        /// </summary>
        private readonly IBazaUstawien _bazaUstawien;
        /// <summary>
        /// Passed to HistoriaAllegro when sending the letter number to Allegro.
        /// </summary>
        private readonly IHistoriaOgolna _historiaOgolna;
        private IHistoriaSlownikKrajow _slownikKrajow;
        /// <summary>
        /// Notification queue fed after a letter has been prepared.
        /// </summary>
        private readonly IPowiadomieniaService _powiadomienia;
        private readonly IZapisywanieDanychListu _zapisywarka;

        public EtykietatorCmd(
            IKonfiguracjaZrodla konfiguracja,
            IZrodloEtykietatora zrodlo,
            IEksportPrzesylkiZEtykietatora eksporter,
            List<WartoscPolaPrzewoznika> zdefiniowanePola,
            ParametryAlternatywneEtykietatora parametryAlternatywne,
            IWyznaczanieParametrowDocelowych wyznaczanieParametrow,
            IBazaUstawien bazaUstawien,
            IHistoriaOgolna historiaOgolna,
            IHistoriaSlownikKrajow slownikKrajow,
            IPowiadomieniaService powiadomienia,
            IZapisywanieDanychListu zapisywarka)
        {
            // Required dependencies throw ArgumentNullException when null. A null field list
            // becomes an empty one, and the alternative parameters and parameter derivation
            // service are stored unchecked.
            _konfiguracja = konfiguracja ?? throw new ArgumentNullException(nameof(konfiguracja));
            _zrodlo = zrodlo ?? throw new ArgumentNullException(nameof(zrodlo));
            _eksporter = eksporter ?? throw new ArgumentNullException(nameof(eksporter));
            _zdefiniowanePola = zdefiniowanePola ?? new List<WartoscPolaPrzewoznika>();
            // Checked at construction, so one field without a method stops the object from being
            // built at all; an empty list passes.
            if (_zdefiniowanePola.Any(x => x.Metoda == MetodaEksportuEnum.Brak))
            {
                throw new InvalidOperationException(
                    "Niektóre ze zdefiniowanych pól nie posiadają przypisanej metody. Przejdź do konfiguracji pól przewoźnika i wybierz metodę dla każdego pola.");
            }

            _parametryAlternatywne = parametryAlternatywne;
            _wyznaczanieParametrow = wyznaczanieParametrow;
            _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
            _historiaOgolna = historiaOgolna ?? throw new ArgumentNullException(nameof(historiaOgolna));
            _slownikKrajow = slownikKrajow ?? throw new ArgumentNullException(nameof(slownikKrajow));
            _powiadomienia = powiadomienia ?? throw new ArgumentNullException(nameof(powiadomienia));
            _zapisywarka = zapisywarka ?? throw new ArgumentNullException(nameof(zapisywarka));
        }

        /// <summary>
        /// Set by ProcesujWywolanie from OdczytajDane; holds the main record, any additional
        /// records and, when there are additional records, the joined table.
        /// </summary>
        public PobraneRekordy PobraneRekordyZeZrodla { get; set; }
        /// <summary>
        /// Filled only when the whole read step in ProcesujWywolanie succeeds; later steps and the
        /// carrier mapping lookup read their parameters and identifiers from it.
        /// </summary>
        public OdczytaneParametryStaleZeZrodla OdczytaneParametryZeZrodla { get; private set; }
        /// <summary>
        /// Carrier parameters derived from the read parameters, call parameters and alternative
        /// parameters; WydrukujEtykiety takes the target printer from here.
        /// </summary>
        public DoceloweParametry WyznaczoneParametry { get; set; }
        /// <summary>
        /// Result of PrzygotujList, or a new state with status WeryfikacjaWewnetrzna when reading
        /// failed; notification and Allegro errors are later appended to its Bledy.
        /// </summary>
        public StanPrzygotowaniaListuZEtykietami StanUtworzeniaListu { get; private set; }

        /// <summary>
        /// Output of the last processed call, built by one of the ParametryWyjscioweEtykietatora
        /// factory methods and handed to ZapiszWynik.
        /// </summary>
        public ParametryWyjscioweEtykietatora ParametryWyjsciowe { get; set; }
        /// <summary>
        /// Paths returned by ZapiszEtykiety; failure paths reached before saving pass it into the
        /// output unassigned.
        /// </summary>
        public List<string> ListaZapisanychPlikowEtykiet { get; set; }

        /// <summary>
        /// Pomijanie wydruku dla Etykietatora DorvaTor
        /// </summary>
        private bool _czyPominacWydrukEtykiet;

        /// <summary>
        /// Odczyt parametrów na podstawie zadanej konfiguracji - fizycznie z bazy
        /// </summary>
        /// <param name="pobrane">Pobranie dane tabelaryczne z bazy</param>
        /// <returns></returns>
        public OdczytaneParametryStaleZeZrodla OdczytajParametry(PobraneRekordy pobrane)
        {
            // Reads only the first row of the processed record's main table together with its
            // parcel and goods tables, so an empty main table makes Rows[0] throw; inside
            // ProcesujWywolanie that becomes a data-fetch failure.
            var odczytywanieParametrow = new OdczytywanieParametrowService();
            var parametryZrodla = odczytywanieParametrow.Odczytaj(pobrane.RekordPrzetwarzany.PobraneRekordy.Rows[0],
                pobrane.RekordPrzetwarzany.PobraneRekordyPaczek, pobrane.RekordPrzetwarzany.PobraneRekordyTowarow,
                _konfiguracja.GetMapowania());
            // Database name, import time and record identifiers are filled here rather than by the
            // mapping service; DataImportu uses local time.
            parametryZrodla.NazwaBazyDanych = _konfiguracja.GetBazaDanych();
            parametryZrodla.DataImportu = DateTime.Now;
            // These identifiers are passed into every output built after a successful read.
            parametryZrodla.Identyfikatory = IdentyfikatoryRekordowKonwerter.OdczytajIdentyfikatoryObiektow(pobrane);
            return parametryZrodla;
        }

        /// <summary>
        /// Przygotowuje rekordy z pobranych etykiet w listę z wybranym przewoźnikiem
        /// </summary>
        /// <param name="pobraneTabele">Pobrane dane tabelaryczne z bazy</param>
        /// <param name="odczytaneParametry">Odczytane parametry</param>
        /// <param name="wwyznaczoneParametry">wyznaczone parametry dla przewoźnika</param>
        /// <returns></returns>
        public StanPrzygotowaniaListuZEtykietami PrzygotujList(
            PobraneRekordy pobraneTabele,
            OdczytaneParametryStaleZeZrodla odczytaneParametry,
            DoceloweParametry wwyznaczoneParametry)
        {
            // Declared outside the try so the catch can attach the error to an already prepared
            // list when one exists; otherwise a bare error state is returned.
            StanPrzygotowaniaListuZEtykietami listPrzygotowany = null;
            try
            {
                // Uses the same first main row and parcel and goods tables as OdczytajParametry,
                // so field contents and fixed parameters describe the same record.
                var wartosciKolumny = new OdczytywanieWartosciKolumny(
                    pobraneTabele.RekordPrzetwarzany.PobraneRekordy.Rows[0],
                    pobraneTabele.RekordPrzetwarzany.PobraneRekordyPaczek,
                    pobraneTabele.RekordPrzetwarzany.PobraneRekordyTowarow);
                var zawartoscPola = new ZawartoscPola(_zdefiniowanePola, wartosciKolumny);
                // The exporter receives the read parameters, the derived carrier parameters and
                // the field contents in one call.
                listPrzygotowany = _eksporter.PrzygotujListZEtykietami(odczytaneParametry, wwyznaczoneParametry, zawartoscPola);
                return listPrzygotowany;
            }
            catch (Exception ex)
            {
                // Errors never leave this method; they are logged and turned into a state through
                // DlaBledu, and ProcesujWywolanie decides what to do from that state's Status.
                Loger.Instance.ZalogujBlad(ex);
                var wiadomoscBledu = Loger.Instance.GetWiadomosciZInformacjami(ex);
                if (listPrzygotowany != null)
                {
                    return StanPrzygotowaniaListuZEtykietami.DlaBledu(listPrzygotowany, wiadomoscBledu);
                }
                return StanPrzygotowaniaListuZEtykietami.DlaBledu(wiadomoscBledu);
            }
        }


        /// <summary>
        /// Zapisuje pliki etykiet w wybranym katalogu
        /// </summary>
        /// <param name="stan">Stan przygotowania etykiet z rekordem historii do zapisu</param>
        /// <param name="sciezkaZapisu">ścieżka zapisu - z konfiguracji etykietatora DorvaTor</param>
        /// <param name="numerObiektu">Numer obiektu - wybranego rekordu</param>
        /// <returns></returns>
        public List<string> ZapiszEtykiety(StanPrzygotowaniaListuZEtykietami stan, string sciezkaZapisu,
            string numerObiektu)
        {
            // A blank path from the source record falls back to the alternative parameters' label
            // path; Directory.CreateDirectory then builds the whole missing folder chain.
            if (string.IsNullOrWhiteSpace(sciezkaZapisu))
            {
                sciezkaZapisu = _parametryAlternatywne.SciezkaZapisuEtykiet;
            }

            if (!Directory.Exists(sciezkaZapisu))
            {
                Directory.CreateDirectory(sciezkaZapisu);
            }
            // The letter number comes from the state and the object number from the caller;
            // ProcesujWywolanie checks the returned list of written paths for emptiness before
            // printing.
            return ZapisEtykietService.ZapiszEtykiety(stan, numerObiektu, stan.NumerListu, sciezkaZapisu);
        }

        /// <summary>
        /// Drukuje na wybranej drukarce Etykietatora DorvaTor, pliki etykiet
        /// </summary>
        public void WydrukujEtykiety()
        {
            // Prints StanUtworzeniaListu.Pliki, the prepared files rather than the saved paths, on
            // the printer from WyznaczoneParametry, with copy and print program settings from
            // AdminPrefs; both properties must already be set by ProcesujWywolanie.
            Drukowanie.DrukujPliki(
                StanUtworzeniaListu.Pliki,
                true,
                WyznaczoneParametry.DocelowaDrukarka,
                AdminPrefs.Instance.SposobZapisuKopiiEtykiety,
                AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                AdminPrefs.Instance.ProgramDoWydruku);
        }

        /// <summary>
        /// Przeprowadzanie zapisu w źródle na podstawie zadanej konfiguracji - zapisywanych transakcji
        /// </summary>
        /// <param name="parametry"></param>
        public bool ZapiszWynik(ParametryWyjscioweEtykietatora parametry)
        {
            // Only Sukces selects the post-preparation transactions; every other status, such as
            // missing files or a print error, selects the post-error transactions.
            if (parametry.Status == StatusWykonaniaZadania.Sukces)
            {
                WykonajTransakcje(_konfiguracja.TransakcjePoPrzygotowaniu, parametry);
            }
            else
            {
                WykonajTransakcje(_konfiguracja.TransakcjePoBledzie, parametry);
            }
            return true;
        }

        private void WykonajTransakcje(List<TransakcjaDoWykonania> transakcje, ParametryWyjscioweEtykietatora parametry)
        {
            // Output values are converted once and shared by every record and transaction when
            // codes in the queries are replaced.
            ParametryWyjscioweEtykietatoraDoZapisu doZapisu =
                ParametryWyjscioweEtykietatoraDoZapisuFactory.Utworz(parametry, _zrodlo);

            // The main record goes first, then the additional ones in stored order. For example,
            // one main and two additional records with two transactions of three queries each give
            // six calls to _zrodlo.WykonajTransakcje, each with three queries.
            var rekordy = new List<IdentyfikatoryRekordu>();
            rekordy.Add(parametry.Glowny);
            if (parametry.Dodatkowe.Any())
                rekordy.AddRange(parametry.Dodatkowe);

            foreach (var rekord in rekordy)
            {
                foreach (var transakcja in transakcje)
                {
                    List<string> zapytania = new List<string>();
                    foreach (KwerendaDoWykonania kwerenda in transakcja.Kwerendy)
                    {
                        // Codes are replaced per record, so the same query text runs once with
                        // each record's identifiers.
                        string zapytanie = ZamianaKodowParametrowWyjsciowych.Zamien(kwerenda.Kwerenda, doZapisu, rekord);
                        zapytania.Add(zapytanie);
                    }
                    // Each configured transaction is sent as its own batch; an exception here
                    // reaches the caller of ZapiszWynik.
                    _zrodlo.WykonajTransakcje(zapytania);
                }
            }
        }


        /// <summary>
        /// Przeprowadza odczyt rekordów ze źródła na podstawie zadanej konfiguracji
        /// </summary>
        /// <param name="parametryWywolania">Parametry wywołania z identyfikatorem lub numerem rekordu oraz rekordami dodatkowymi</param>
        /// <returns></returns>
        public PobraneRekordy OdczytajDane(ParametryWywolania parametryWywolania)
        {
            // Configuration is checked before anything is fetched: a missing select query, or a
            // transaction without queries on either path, throws InvalidOperationException.
            if (string.IsNullOrWhiteSpace(_konfiguracja.SelectRekordow))
            {
                throw new InvalidOperationException("Brak zdefiniowanego zapytania do źródła");
            }

            if (!WalidacjaTransakcjiDoWykonania.SprawdzCzyUzupelnionoKwerendy(_konfiguracja.TransakcjePoBledzie))
            {
                throw new InvalidOperationException("Nie wszystkie transakcje w ścieżce negatywnej mają uzupełnione kwerendy");
            }
            if (!WalidacjaTransakcjiDoWykonania.SprawdzCzyUzupelnionoKwerendy(_konfiguracja.TransakcjePoPrzygotowaniu))
            {
                throw new InvalidOperationException("Nie wszystkie transakcje w ścieżce pozytywnej mają uzupełnione kwerendy");
            }
            TabeleRekordu glowny;
            //tymczasowa lista na pojedyncze rekordy które mają być dołączane a nie podmieniane
            List<TabeleRekordu> tymczasowaLista = new List<TabeleRekordu>();
            PobieranieRekordowService pobieranieDanych = new PobieranieRekordowService(_konfiguracja, _zrodlo);

            // The ID takes precedence over the number. The ID is tested with IsNullOrEmpty, so a
            // whitespace-only ID still takes this branch. In both branches the additional entries
            // come from DodatkoweObiektyId and are fetched the same way as the main record.
            if (!string.IsNullOrEmpty(parametryWywolania.IdObiektu))
            {
                glowny = pobieranieDanych.PobierzRekordyPoId(parametryWywolania.IdObiektu);
                foreach (string idDodatkowy in parametryWywolania.DodatkoweObiektyId)
                {
                    var record = pobieranieDanych.PobierzRekordyPoId(idDodatkowy);
                    tymczasowaLista.Add(record);
                               
                }
            }
            else if (!string.IsNullOrWhiteSpace(parametryWywolania.NumerObiektu))
            {
                glowny = pobieranieDanych.PobierzRekordy(parametryWywolania.NumerObiektu);
                foreach (string numerDodatkowy in parametryWywolania.DodatkoweObiektyId)
                {
                    var record = pobieranieDanych.PobierzRekordy(numerDodatkowy);
                    tymczasowaLista.Add(record);
                                
                }
            }
            else
            {
                // Having neither an ID nor a number is an argument error; within ProcesujWywolanie
                // the general catch reports it as a data-fetch failure.
                throw new ArgumentException("Brak ID lub NUMERU w parametrach wywołania", nameof(parametryWywolania));
            }

            // Fixed parameters are read from each record's first row through the parameter
            // mappings; ProcesujWywolanie later uses each additional record's IdObiektu and
            // NumerObiektu when sending to Allegro.
            glowny.Parametry = OdczytaneParametrowZeZrodla.Odczytaj(glowny.PobraneRekordy.Rows[0], 
                _konfiguracja.GetMapowania().Parametry);
            foreach (TabeleRekordu tabelaRekordu in tymczasowaLista)
            {
                tabelaRekordu.Parametry = OdczytaneParametrowZeZrodla.Odczytaj(tabelaRekordu.PobraneRekordy.Rows[0],
                    _konfiguracja.GetMapowania().Parametry);
            }

            var pobraneRekordy = new PobraneRekordy();
            pobraneRekordy.DodajGlowny(glowny);

            // A joined table is built only when there are additional records, using the current
            // profile's joining settings; with none, the result holds just the main record.
            if (tymczasowaLista.Any())
            {

                pobraneRekordy.dodajRekordyDodatkowe(tymczasowaLista);
                var pobraneRekordyPolaczenie = new LaczenieTabeli(
                    _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaLaczeniaTabelDodatkowych>(RodzajUstawienia.EtykietatorLaczenieRekordowDodatkowych));

                // The join step receives the main record and the additional ones, and its result
                // is stored beside them rather than replacing them.
                var polaczonaTabela = pobraneRekordyPolaczenie.SprawdzPolaczTabele(glowny, tymczasowaLista);
                pobraneRekordy.UstawPolaczona(polaczonaTabela);
                return pobraneRekordy;
            }
            else
            {
                return pobraneRekordy;
            }
        }
        
        /// <summary>
        /// Sets the skip flag and runs the normal flow, so saving, notifications, Allegro and the
        /// result transactions still happen; the flag stays set for this instance.
        /// </summary>
        public void ProcesujWywolanieBezWydruku(ParametryWywolania parametryWywolania)
        {
            _czyPominacWydrukEtykiet = true;
            ProcesujWywolanie(parametryWywolania);
        }

        /// <summary>
        /// Na podstawie wywołania (parametrów CMD lub parametrów wejściowych z aplikacji),
        /// procesuje wywołanie
        /// </summary>
        /// <param name="parametryWywolania"></param>
        public void ProcesujWywolanie(ParametryWywolania parametryWywolania)
        {
            // Null or invalid call parameters throw before the try, so they reach the caller and
            // no result transactions run; validation errors are joined with new lines into one
            // message.
            if (parametryWywolania == null)
                throw new ArgumentNullException(nameof(parametryWywolania));
            if (parametryWywolania.CzyBledy(out var bledyWywolania))
                throw new ArgumentException(bledyWywolania.ZlaczEnterem(), nameof(parametryWywolania));

            try
            {
                // The three reads share one try. An ambiguous mapping gets its own negative
                // result, and any other failure is reported as a data-fetch error. Either way, the
                // method returns after ZapiszWynik.
                PobraneRekordyZeZrodla = OdczytajDane(parametryWywolania);
                OdczytaneParametryZeZrodla = OdczytajParametry(PobraneRekordyZeZrodla);
                WyznaczoneParametry = _wyznaczanieParametrow.Wyznacz(
                    OdczytaneParametryZeZrodla.Parametry, parametryWywolania, _parametryAlternatywne);
            }
            catch (NiejednoznaczneMapowanieException e)
            {
                Loger.Instance.ZalogujBlad(e);
                UstawBladNiejednoznacznegoMapowania(parametryWywolania, e.GetWszysktieMessage());
                return;
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                UstawBladPobieraniaDanych(parametryWywolania, e.GetWszysktieMessage());
                return;
            }

            // PrzygotujList does not throw; any status other than PrzygotowanoList records a
            // negative preparation result and stops before notifications, Allegro and saving.
            StanUtworzeniaListu = PrzygotujList(PobraneRekordyZeZrodla, OdczytaneParametryZeZrodla,
                WyznaczoneParametry);
            if (StanUtworzeniaListu.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                ParametryWyjsciowe = ParametryWyjsciowe = ParametryWyjscioweEtykietatora.WyznaczNegatywnePrzygotowanieListu(
                    OdczytaneParametryZeZrodla.Identyfikatory, StanUtworzeniaListu, ListaZapisanychPlikowEtykiet);
                ZapiszWynik(ParametryWyjsciowe);
                return;
            }

            // Notifications and Allegro run before files are saved, so they happen even when later
            // file checks fail; their errors only add to Bledy and never stop the flow.
            List<string> bledyPowiadomien = WyslijPowiadomienie(OdczytaneParametryZeZrodla.Parametry.IdObiektu,
                OdczytaneParametryZeZrodla.Parametry.NumerObiektu, PobraneRekordyZeZrodla,
                StanUtworzeniaListu, OdczytaneParametryZeZrodla);
            if (bledyPowiadomien.Any())
            {
                StanUtworzeniaListu.Bledy.AddRange(bledyPowiadomien);
            }

            //dodane wstawianie do listu Allegro, glowny rekord
            var bledyAllegro = PrzekazDaneDoAllegro(OdczytaneParametryZeZrodla.Parametry.IdObiektu,
                OdczytaneParametryZeZrodla.Parametry.NumerObiektu, StanUtworzeniaListu.RekordHistoiiNadanegoListu,
                PobraneRekordyZeZrodla.RekordGlowny.PobraneRekordy.Rows[0]);
            
            //dodatkowe rekordy
            foreach (var tabelaRekordu in PobraneRekordyZeZrodla.RekordyDodatkowe)
            {
                var bledyAllegroDodatkowe = PrzekazDaneDoAllegro(tabelaRekordu.Parametry.IdObiektu,
                tabelaRekordu.Parametry.NumerObiektu, StanUtworzeniaListu.RekordHistoiiNadanegoListu,
                tabelaRekordu.PobraneRekordy.Rows[0]);

                //z metody zwracana lista komunikatow dla entrów inwalidowych - jeśli jest, to nie wszystkie dane mogły być wstawione
                if (bledyAllegroDodatkowe.Any())
                {
                    bledyAllegro.AddRange(bledyAllegroDodatkowe);
                }                
            }
    

            //lista komunikatow dla entrów inwalidowych - jeśli jest, to nie wszystkie dane mogły być wstawione
            if (bledyAllegro.Any())
            {
                StanUtworzeniaListu.Bledy.AddRange(bledyAllegro); ;
            }

            // A prepared state with no files is reported as BrakPlikowDoZapisania, and the save
            // and print steps are skipped.
            if (!StanUtworzeniaListu.Pliki.Any())
            {
                ParametryWyjsciowe = ParametryWyjscioweEtykietatora.WyznaczNegatywne(
                    OdczytaneParametryZeZrodla.Identyfikatory, StanUtworzeniaListu, ListaZapisanychPlikowEtykiet,
                    "Brak plików z etykietami do zapisania",
                    StatusWykonaniaZadania.BrakPlikowDoZapisania);
                ZapiszWynik(ParametryWyjsciowe);
                return;
            }

            try
            {
                // Files go to the folder read from the source record, with the fallback in
                // ZapiszEtykiety; the object number passed is the main record's.
                ListaZapisanychPlikowEtykiet = ZapiszEtykiety(StanUtworzeniaListu,
                    OdczytaneParametryZeZrodla.Parametry.KatalogZapisuEtykiety,
                    OdczytaneParametryZeZrodla.Parametry.NumerObiektu);
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                ParametryWyjsciowe = ParametryWyjscioweEtykietatora.WyznaczNegatywne(
                    OdczytaneParametryZeZrodla.Identyfikatory, StanUtworzeniaListu, ListaZapisanychPlikowEtykiet,
                    "Nie udało się zapisać etykiet " + e.GetWszysktieMessage(),
                    StatusWykonaniaZadania.BladPrzyZapisywaniuPlikow);
                ZapiszWynik(ParametryWyjsciowe);
                return;
            }

            // Saving can succeed yet return no paths; that is reported as BrakPlikowDoWydruku and
            // printing does not run.
            if (!ListaZapisanychPlikowEtykiet.Any())
            {
                ParametryWyjsciowe = ParametryWyjscioweEtykietatora.WyznaczNegatywne(
                    OdczytaneParametryZeZrodla.Identyfikatory, StanUtworzeniaListu, ListaZapisanychPlikowEtykiet,
                    "Brak plików do wydruku", StatusWykonaniaZadania.BrakPlikowDoWydruku);
                ZapiszWynik(ParametryWyjsciowe);
                return;
            }

            try
            {

                // With printing skipped, the flow still reaches the positive result below.
                if (!_czyPominacWydrukEtykiet)
                {
                    WydrukujEtykiety();
                }
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                ParametryWyjsciowe = ParametryWyjscioweEtykietatora.WyznaczNegatywne(
                    OdczytaneParametryZeZrodla.Identyfikatory, StanUtworzeniaListu, ListaZapisanychPlikowEtykiet,
                    "Nie udało się wydrukować etykiet " + e.GetWszysktieMessage(),
                    StatusWykonaniaZadania.BladPrzyWydruku);
                ZapiszWynik(ParametryWyjsciowe);
                return;
            }

            // Reaching this point means files were saved and, unless skipped, printed;
            // notification or Allegro errors already in Bledy still end in a positive result.
            ParametryWyjsciowe = ParametryWyjsciowe = ParametryWyjscioweEtykietatora.WyznaczPozytywne(
                OdczytaneParametryZeZrodla.Identyfikatory, StanUtworzeniaListu, ListaZapisanychPlikowEtykiet);
            ZapiszWynik(ParametryWyjsciowe);
        }
        /// <summary>
        /// Builds a new state because the read failed before any preparation; identifiers come from
        /// the call parameters because none were read from the source.
        /// </summary>
        private void UstawBladNiejednoznacznegoMapowania(ParametryWywolania parametryWywolania, string blad)
        {
            StanUtworzeniaListu = new StanPrzygotowaniaListuZEtykietami();
            StanUtworzeniaListu.Status = StatusPrzygotowaniaListu.WeryfikacjaWewnetrzna;
            StanUtworzeniaListu.Bledy.Add(blad);

            var parametryIdentyfikacyjne = new IdentyfikatoryRekordow(parametryWywolania.IdObiektu,
                parametryWywolania.NumerObiektu, parametryWywolania.DodatkoweObiektyId);

            ParametryWyjsciowe = ParametryWyjscioweEtykietatora.WyznaczNegatywneNiejednoznaczneMapowanie(parametryIdentyfikacyjne, blad);
            ZapiszWynik(ParametryWyjsciowe);
        }
        /// <summary>
        /// Same shape as the ambiguous mapping case, but the negative output is built through
        /// WyznaczNegatywnePobranieDanych.
        /// </summary>
        private void UstawBladPobieraniaDanych(ParametryWywolania parametryWywolania, string blad)
        {
            //ustawienie stanu jako niepowodzenie
            StanUtworzeniaListu = new StanPrzygotowaniaListuZEtykietami();
            StanUtworzeniaListu.Status = StatusPrzygotowaniaListu.WeryfikacjaWewnetrzna;
            StanUtworzeniaListu.Bledy.Add(blad);

            var identyfikatory = new IdentyfikatoryRekordow(parametryWywolania.IdObiektu,
                parametryWywolania.NumerObiektu, parametryWywolania.DodatkoweObiektyId);
            ParametryWyjsciowe = ParametryWyjscioweEtykietatora.WyznaczNegatywnePobranieDanych(identyfikatory, blad);
            ZapiszWynik(ParametryWyjsciowe);
        }
        /// <summary>
        /// Dodaje powiadomienie do kolejki komunikatów
        /// </summary>
        /// <param name="idObiektu"></param>
        /// <param name="numerObiektu"></param>
        /// <param name="pobraneTabele"></param>
        /// <param name="stan"></param>
        /// <param name="odczytaneParametry"></param>
        /// <returns></returns>
        private List<string> WyslijPowiadomienie(string idObiektu, string numerObiektu,
            PobraneRekordy pobraneTabele,
            StanPrzygotowaniaListuZEtykietami stan,
            OdczytaneParametryStaleZeZrodla odczytaneParametry)
        {
            // Any failure while building or queueing the notification is logged and returned as
            // one message naming the object, so the caller only appends it to the state's errors.
            var bledyPowiadomien = new List<string>();
            if (stan.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                return new List<string>();
            }
            try
            {
                // Notification data is built from the processed record's main, parcel and goods
                // tables plus the prepared state and read parameters.
                IDaneDoPowiadomien daneDoPowiadomien = new DaneDoPowiadomienEtykietatora(stan,
                    pobraneTabele.RekordPrzetwarzany.PobraneRekordy, pobraneTabele.RekordPrzetwarzany.PobraneRekordyPaczek,
                    pobraneTabele.RekordPrzetwarzany.PobraneRekordyTowarow, odczytaneParametry);
                // Queued under the PrzygotowanieListu action; the last argument is passed as 0.
                _powiadomienia.DodajNoweDlaListu(AkcjaWywolaniaPowiadomienia.PrzygotowanieListu,
                    daneDoPowiadomien, 0);
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad($"Błąd przy dodawaniu powiadomienia dla obiektu: {idObiektu}, numer: {numerObiektu}", e);
                bledyPowiadomien.Add($"Błąd dodawania powiadomienia dla obiektu {idObiektu} - {numerObiektu}: {e.GetWszysktieMessage()}");
            }
            return bledyPowiadomien;
        }

        /// <summary>
        /// Wstawia numer listu do transakcji w Allegro.pl (jeśli jest zdefiniowana konfiguracja dostępu i taka opcja w konfiguracji)
        /// </summary>
        /// <param name="idObiektu"></param>
        /// <param name="numerObiektu"></param>
        /// <param name="nadanyList"></param>
        /// <param name="wierszZamowienia"></param>
        /// <returns></returns>
        private List<string> PrzekazDaneDoAllegro(string idObiektu, string numerObiektu,
            DorvaTor.ModelSTD.HISTORIA.RekordHistorii nadanyList, DataRow wierszZamowienia)
        {
            List<string> bledySzczegoly = new List<string>();
            try
            {
                // Settings are read from the current profile on every call, so with insertion
                // switched off the method returns an empty list without touching the row.
                UstawieniaWstawianiaDoAllegroEtykietator ustawieniaAllegro =
                    _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaWstawianiaDoAllegroEtykietator>(
                        RodzajUstawienia.EtykietatorAkcjeWAllegro);

                if (!ustawieniaAllegro.WstawiajNumer)
                {
                    return new List<string>();
                }

                // Blank column names in the settings, or columns missing from the row's table,
                // each give one message and stop; with KolumnaIdTransakcji set but absent from the
                // table, the message names both configured columns.
                if (string.IsNullOrWhiteSpace(ustawieniaAllegro.KolumnaIdSprzedawcy) ||
                    string.IsNullOrWhiteSpace(ustawieniaAllegro.KolumnaIdTransakcji))
                {
                    bledySzczegoly.Add("Uzupełnij ustawienia wstawiania numeru listu do Allegro.pl");
                    return bledySzczegoly;
                }
                if (!wierszZamowienia.Table.Columns.Contains(ustawieniaAllegro.KolumnaIdSprzedawcy) ||
                    !wierszZamowienia.Table.Columns.Contains(ustawieniaAllegro.KolumnaIdTransakcji))
                {
                    bledySzczegoly.Add("Brak kolumn " + ustawieniaAllegro.KolumnaIdSprzedawcy + ", " +
                                       ustawieniaAllegro.KolumnaIdTransakcji + " dla wybranego wiersza");
                    return bledySzczegoly;
                }

                // A DBNull value becomes an empty string through ToString, so a row with neither
                // ID is skipped without a message, while a row with only one of them still goes
                // ahead.
                String idSprzedawcy = wierszZamowienia[ustawieniaAllegro.KolumnaIdSprzedawcy].ToString();
                String idTransakcji = wierszZamowienia[ustawieniaAllegro.KolumnaIdTransakcji].ToString();

                if (string.IsNullOrWhiteSpace(idSprzedawcy) && string.IsNullOrWhiteSpace(idTransakcji))
                {
                    return bledySzczegoly;
                }

                // One HistoriaAllegro object serves as account store, token store and transfer log
                // through three interface casts; a failing cast throws into the catch below.
                var rekord = new RekordHistoriiSkrocony(nadanyList);
                var modelIstotyAllegro = new HistoriaAllegro(_historiaOgolna);
                var zarzadzanieKontami = (IHIstoriaAllegroZarzadzanieKontami)modelIstotyAllegro;
                var zapiszToken = (IHisotoriaAllegroZapiszToken)modelIstotyAllegro;
                var zapiszLogPrzekazania = (IHistoriaAllegroZapiszLogPrzekazanaListu)modelIstotyAllegro;
                var dodajPrzesylkiDoTransakcjiRest = new ApiDodajPrzesylkiDoTransakcjiRest(zapiszToken);

                var listDoWstawienia = new ListDoWstawienia(rekord);
                // Sends the letter to the transaction using the row's transaction and seller IDs;
                // partial failures come back as one summary string of entries that were not added.
                var wynikDodania = ModulAllegroRest.DodajNrLpDoTransakcjiAllegroSprzedawcy(idTransakcji, idSprzedawcy, listDoWstawienia,
                    zarzadzanieKontami, zapiszLogPrzekazania, dodajPrzesylkiDoTransakcjiRest);
                if (wynikDodania.CzySaBledy())
                {
                    bledySzczegoly.Add(wynikDodania.GetListaNiedodanych());
                }
            }
            catch (Exception e)
            {
                // Any exception, including from settings or the casts, becomes a message with the
                // record's ID and number; only e.Message is used here, not the full chain.
                Loger.Instance.ZalogujBlad($"Błąd przy dodawaniu listu do Allegro.pl dla obiektu: {idObiektu}, numer: {numerObiektu}", e);
                bledySzczegoly.Add($"Błąd wstawiania numeru listu do Allegro dla rekordu {idObiektu} - {numerObiektu}: {e.Message}");
            }
            return bledySzczegoly;
        }

        public List<MapowaniePrzewoznika> GetMapowaniaDlaOdczytanegoPrzewoznika()
        {
            // Returns an empty list when there are no alternative parameters, no carrier mappings
            // or no V2 entries.
            if (_parametryAlternatywne == null 
                || _parametryAlternatywne.MapowaniaPrzewoznikow == null 
                || !_parametryAlternatywne.MapowaniaPrzewoznikow.MapowaniaV2.Any())
            {
                return new List<MapowaniePrzewoznika>();
            }

            // Searches by the carrier read from the source, so OdczytaneParametryZeZrodla must
            // already be set by a completed read in ProcesujWywolanie.
            return _parametryAlternatywne.MapowaniaPrzewoznikow.Znajdz(OdczytaneParametryZeZrodla.Parametry.Przewoznik);
        }
    }
}
