using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.KONWERTERY;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using DorvaTor.View.POLACZENIA;

namespace DorvaTor.View.INNE_ZRODLO.VIEW
{
    /// <summary>
    /// State for the screen of records from the separate source: loading, marking sent records from
    /// export history, filtering by number and choosing the export method.
    /// </summary>
    public class InneZrodloViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// komponent pozwalający na przechowywanie informacji o generowanych przekierowaniach na strony przewoźników
        /// </summary>
        private readonly Historia _historia;

        /// <summary>
        /// komponent odpowiedzialny za pobieranie danych dokumentów z konkretnego źródła
        /// </summary>
        private InneZrodloService _zrodlo;

        /// <summary>
        /// dane filtrów przechowujące wybrane opcje pobierania danych
        /// </summary>
        private FiltryAplikacji _filtryAplikacji;
    
        /// <summary>
        /// pobrane wszystkie rekordy
        /// </summary>
        private List<RekordInnegoZrodla> _pobraneRekordy;

        /// <summary>
        /// kolekcja najbardziej aktualnych rekordów znajdujących się na liście
        /// </summary>
        private ObservableCollection<RekordInnegoZrodla> _wyswietloneRekordy;

        /// <summary>
        /// wybrany rekord z listy
        /// </summary>
        private RekordInnegoZrodla _wybranyRekord;
        
        /// <summary>
        /// zawartość pola w którym jest wpisywany kod rekordu do pobrania
        /// </summary>
        private string _numerSzukanegoRekordu;

        /// <summary>
        /// lista dostępnych sposobów eksportu dokumentów
        /// </summary>
        private ObservableCollection<string> _rodzajeUruchomienEksportu;

        /// <summary>
        /// dostępne metody eksportu dla danego źródła
        /// </summary>
        private ObservableCollection<MetodaEksportu> _dostepneMetodyEksportu;
        
        public InneZrodloViewModel(Model.HISTORIA.Historia historia, FiltryAplikacji filtry)
        {
            _historia = historia;
            _zrodlo = new InneZrodloService();
            // Assigned through the property so the change notifications for the dependent commands
            // are raised.
            FiltryAplikacji = filtry;

            // Starts empty so the grid has a non-null source before the first load.
            WyswietloneRekordy = new GalleryCollection<RekordInnegoZrodla>();
            RodzajeUruchomienEksportu = new ObservableCollection<string>();
            RodzajUruchomieniaEksportuDoStringKonwerter konwerter = new RodzajUruchomieniaEksportuDoStringKonwerter();
            // Only NIE_EKSPORTOWAC and EKSPORTOWAC are offered, in that order; SERIA is not listed
            // because WyznaczenieMetodyEksportu rejects it here.
            RodzajeUruchomienEksportu.Add((string)konwerter.Convert(RodzajUruchomieniaEksportu.WyborZListy, null, null, null));
            RodzajeUruchomienEksportu.Add((string)konwerter.Convert(RodzajUruchomieniaEksportu.WyborPrzyEksporcie, null, null, null));
            // Only methods registered for Zrodlo.Inne reach the selection dialog.
            var test = MetodyEksportu.Instance.GetDostepneMetody(Zrodlo.Inne);
            DostepneMetodyEksportu = new ObservableCollection<MetodaEksportu>(test);
        }

        /// <summary>
        /// dane filtrów przechowujące wybrane opcje pobierania danych
        /// </summary>
        public FiltryAplikacji FiltryAplikacji
        {
            get { return _filtryAplikacji; }
            set
            {
                if (Equals(_filtryAplikacji, value)) return;
                _filtryAplikacji = value;
                // Command properties build a new RelayCommand on every get, so raising their names
                // makes bindings fetch a fresh command and re-check CanExecute.
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PrzygotujListyZbiorczo)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(EksportujWybrany)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(EksportujWybranyEdycja)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(FiltryAplikacji)));
            }
        }

        /// <summary>
        /// pobrane wszystkie rekordy
        /// </summary>
        public List<RekordInnegoZrodla> PobraneRekordy
        {
            get { return _pobraneRekordy; }
            set
            {
                if (Equals(_pobraneRekordy, value)) return;
                _pobraneRekordy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PobierzDane)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PobraneRekordy)));
            }
        }

        /// <summary>
        /// kolekcja najbardziej aktualnych rekordów znajdujących się na liście
        /// </summary>
        public ObservableCollection<RekordInnegoZrodla> WyswietloneRekordy
        {
            get { return _wyswietloneRekordy; }
            set
            {
                if (Equals(_wyswietloneRekordy, value)) return;
                _wyswietloneRekordy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PrzygotujListyZbiorczo)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyswietloneRekordy)));
            }
        }

        /// <summary>
        /// wybrany rekord z listy
        /// </summary>
        public RekordInnegoZrodla WybranyRekord
        {
            get { return _wybranyRekord; }
            set
            {
                if (Equals(_wybranyRekord, value)) return;
                _wybranyRekord = value;
                // The selection decides whether both single-record commands can run, so both are
                // announced again.
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(EksportujWybrany)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(EksportujWybranyEdycja)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybranyRekord)));
            }
        }

        /// <summary>
        /// zawartość pola w którym jest wpisywany kod rekordu do pobrania
        /// </summary>
        public string NumerSzukanegoRekordu
        {
            get { return _numerSzukanegoRekordu; }
            set
            {
                // Ordinal comparison, so a change of letter case counts as a new value.
                if (string.Equals(_numerSzukanegoRekordu, value, StringComparison.Ordinal)) return;
                _numerSzukanegoRekordu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PobierzDane)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerSzukanegoRekordu)));
            }
        }

        /// <summary>
        /// lista dostępnych sposobów eksportu dokumentów
        /// </summary>
        public ObservableCollection<string> RodzajeUruchomienEksportu
        {
            get { return _rodzajeUruchomienEksportu; }
            set
            {
                if (Equals(_rodzajeUruchomienEksportu, value)) return;
                _rodzajeUruchomienEksportu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(RodzajeUruchomienEksportu)));
            }
        }

        /// <summary>
        /// dostępne metody eksportu dla danego źródła
        /// </summary>
        public ObservableCollection<MetodaEksportu> DostepneMetodyEksportu
        {
            get { return _dostepneMetodyEksportu; }
            set
            {
                if (Equals(_dostepneMetodyEksportu, value)) return;
                _dostepneMetodyEksportu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PrzygotujListyZbiorczo)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(EksportujWybrany)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(EksportujWybranyEdycja)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DostepneMetodyEksportu)));
            }
        }

        /// <summary>
        /// komenda otwierająca okno ustawień połączenia z bazą danych
        /// </summary>
        public ICommand UstawieniaPobierania => new RelayCommand(UstawieniaPobieraniaExecute, CanUstawieniaPobieraniaExecute);

        public bool CanUstawieniaPobieraniaExecute()
        {
            return true;
        }

        public void UstawieniaPobieraniaExecute()
        {
            new UstawieniaPolaczeniaView(new UstawieniaPolaczeniaViewModel(InneZrodloService.NAZWA_PLIKU, InneZrodloService.NAZWA_PLIKU_SELECT)).ShowDialog();
            // Created again after the dialog closes, so the next load goes through a service built
            // after the settings were edited.
            _zrodlo = new InneZrodloService();
        }

        /// <summary>
        /// komenda pobierająca wszystkie rekordy z bazy danych
        /// </summary>
        public ICommand PobierzDane => new RelayCommand(PobierzDaneExecute, CanPobierzDaneExecute);
        
        public bool CanPobierzDaneExecute()
        {
            return true;
        }
        
        public void PobierzDaneExecute()
        {
            // The fetched list replaces the previous one, and the grid shows only what is copied
            // into WyswietloneRekordy below.
            PobraneRekordy = _zrodlo.PobierzDane();
            List<long> idPms = PobraneRekordy.Select(r => (long)r.ID).ToList();
            // The database name is passed with the ids and the source, so history is asked per
            // database, not just per id.
            List<RekordHistorii> nadania = _historia.GetRekordyHistoryczne(idPms, Zrodlo.Inne, _zrodlo.GetNazwaBazy());
            if (nadania.Any())
                for (var i = 0; i < PobraneRekordy.Count; i++)
                    PobraneRekordy[i].SetNadanie(nadania.Where(h => h.IdPms == PobraneRekordy[i].ID.ToString()).ToList().OrderByDescending(t => t.DataEksportu).FirstOrDefault());
            // A case-sensitive substring match on Numer. For example, "12" matches "A-1234".
            if (!string.IsNullOrWhiteSpace(NumerSzukanegoRekordu))
            {
                List<RekordInnegoZrodla> listaWybranychRekodrow = PobraneRekordy.Where(p => p.Numer.Contains(NumerSzukanegoRekordu)).ToList();
                // A new collection each time, so the setter raises the change and the grid
                // rebinds.
                WyswietloneRekordy = new ObservableCollection<RekordInnegoZrodla>(listaWybranychRekodrow);
            }
            else
                WyswietloneRekordy = new ObservableCollection<RekordInnegoZrodla>(PobraneRekordy);
        }

        /// <summary>
        /// komenda uruchamiająca proces tworzenia wszystkich zaznaczonych rekordów
        /// </summary>
        public ICommand PrzygotujListyZbiorczo => new RelayCommand(PrzygotujListyZbiorczoExecute, CanPrzygotujListyZbiorczoExecute);

        public bool CanPrzygotujListyZbiorczoExecute()
        {
            return true;
        }

        public void PrzygotujListyZbiorczoExecute()
        {
            // Only checked rows that are currently displayed count. Rows hidden by the number
            // filter are left out even when checked.
            var listaZaznaczonychRekordow = WyswietloneRekordy.Where(w => w.Zaznaczony).ToList();
            if (listaZaznaczonychRekordow.Any())
            {
                // The count appears in the dialog text, for example "Eksport zbiorczy. Ilość: 3".
                MetodaEksportuEnum metoda = WyznaczenieMetodyEksportu($"Eksport zbiorczy. Ilość: {listaZaznaczonychRekordow.Count}");
                // Unknow means no method was stored or the dialog was closed without a choice;
                // nothing is exported then.
                if (metoda != MetodaEksportuEnum.Brak)
                    Eksportuj(listaZaznaczonychRekordow, false, _historia, metoda);
                else
                    DXMessageBox.Show("Aby uruchomić eksport należy wybrać metodę eksportu", "Przygotowanie listów", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            else
                DXMessageBox.Show("Najpierw zaznacz paczki.", "Przygotowanie listów", MessageBoxButton.OK, MessageBoxImage.Hand);
        }

        /// <summary>
        /// metoda metoda zwraca obiekt reprezentujący metodę eksportu
        /// </summary>
        /// <param name="wiadomosc">wiadomosc informuje użytkownia do czego zawaca uruchomienie procedury eksportu</param>
        /// <returns>metoda zwraca wybraną metodę eksportu</returns>
        private MetodaEksportuEnum WyznaczenieMetodyEksportu(string wiadomosc)
        {
            // NIE_EKSPORTOWAC uses the method stored in the filters without asking. EKSPORTOWAC
            // asks every time. SERIA throws.
            switch (FiltryAplikacji.InneZrodloWybranyRodzajUruchomienia)
            {
                case RodzajUruchomieniaEksportu.WyborZListy:
                    // With no stored method this returns Unknow, so callers show a message instead
                    // of exporting.
                    return FiltryAplikacji.InneZrodloWybranaMetodaEksportu?.Metoda ?? MetodaEksportuEnum.Brak;
                case RodzajUruchomieniaEksportu.WyborPrzyEksporcie:
                    WybierzMetodeEksportuViewModel vm = new WybierzMetodeEksportuViewModel(DostepneMetodyEksportu.ToList(), wiadomosc);
                    WybierzMetodeEksportuView okno = new WybierzMetodeEksportuView(vm);
                    okno.ShowDialog();
                    // A null selection after the dialog closes means the user made no choice.
                    if (vm.WybranaMetodaEksportu == null) return MetodaEksportuEnum.Brak;
                    return vm.WybranaMetodaEksportu.Metoda;
                case RodzajUruchomieniaEksportu.SERIA:
                    // None of the callers in this class catch this exception.
                    throw new InvalidOperationException(@"Brak obłsugi sterowania eksportem w tym module");
                default:
                    return MetodaEksportuEnum.Brak;
            }
        }
        
        /// <summary>
        /// komenda uruchamiająca proces tworzenia listu przewozowego dla wskazanego w gridzie rekordu
        /// </summary>
        public ICommand EksportujWybrany => new RelayCommand(EksportujWybranyExecute, CanEksportujWybranyExecute);
        
        public bool CanEksportujWybranyExecute()
        {
            // This also guards EksportujWybranyRekord, which reads WybranyRekord without a null
            // check.
            return WybranyRekord != null;
        }
        
        public void EksportujWybranyExecute()
        {
            EksportujWybranyRekord(false);
        }

        /// <summary>
        /// komenda uruchamiająca proces tworzenia listu przewozowego dla wskazanego w gridzie rekordu
        /// </summary>
        public ICommand EksportujWybranyEdycja => new RelayCommand(EksportujWybranyEdycjaExecute, CanEksportujWybranyEdycjaExecute);

        public bool CanEksportujWybranyEdycjaExecute()
        {
            return WybranyRekord != null;
        }

        public void EksportujWybranyEdycjaExecute()
        {
            EksportujWybranyRekord(true);
        }
        
        private void EksportujWybranyRekord(bool czyEdycja)
        {
            // The record's own summary text is shown in the method dialog.
            MetodaEksportuEnum metoda = WyznaczenieMetodyEksportu(WybranyRekord.GetDaneDoWyboruMetody());
            if (metoda != MetodaEksportuEnum.Brak)
                Eksportuj(WybranyRekord, czyEdycja, _historia, metoda);
            else
                DXMessageBox.Show("Aby uruchomić eksport należy wybrać metodę eksportu", "Przygotowanie listów", MessageBoxButton.OK, MessageBoxImage.Hand);
        }
        
        public void EksportDokumentPoNumerze()
        {
            
        }

        /// <summary>
        /// metoda dokonuje próby eksportu przekazanego rekordu
        /// </summary>
        /// <param name="dokument">rekord zawierający dane do przygotowania listu przewozowego</param>
        /// <param name="czyEdycjaPrzedEksportem">wartość bool określająca czy podczas/przed eksportem będzie możliwa edycja danych</param>
        /// <param name="historia">wskazuje obiekt historii</param>
        /// <param name="metoda">wskazuje metodę eksportu danego rekordu</param>
        /// <returns></returns>
        public static bool Eksportuj(RekordInnegoZrodla dokument, bool czyEdycjaPrzedEksportem, Model.HISTORIA.Historia historia, MetodaEksportuEnum metoda)
        {
            // A single record is wrapped in a one-item list so both overloads share one path.
            return Eksportuj(new List<RekordInnegoZrodla> { dokument }, czyEdycjaPrzedEksportem, historia, metoda);
        }

        /// <summary>
        /// metoda dokonuje próby eksportu listu rekordów
        /// </summary>
        /// <param name="dokumenty">lista rekordów zawierających dane do przygotowania listu przewozowego</param>
        /// <param name="czyEdycjaPrzedEksportem">wartość bool określająca czy podczas/przed eksportem będzie możliwa edycja danych</param>
        /// <param name="historia">wskazuje obiekt historii</param>
        /// <param name="metoda">wskazuje metodę eksportu danego rekordu</param>
        /// <returns></returns>
        public static bool Eksportuj(List<RekordInnegoZrodla> dokumenty, bool czyEdycjaPrzedEksportem, Model.HISTORIA.Historia historia, MetodaEksportuEnum metoda)
        {
            return true;
        }

        #region zaimplementowane

        /// <inheritdoc />
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// metoda powiadamia dane okno o zmianie danych w aplikacji
        /// </summary>
        /// <param name="eventArgs">obiekt zawierający definicję przekazywanej zmiany</param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
        #endregion
    }
}
