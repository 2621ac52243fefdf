/*
 * A WPF user control that serves as its own binding source and lets the user pair values from a
 * list of source strings with target dictionary values, collecting the pairs in an observable
 * collection. The constructor makes the control its own DataContext and then fills three
 * collection properties, each raising PropertyChanged through OnPropertyChanged. The Add handler
 * builds a MapowanieSlownika from the two current selections, allowing one pair per source value.
 * The Remove handler drops the selected pair. Both handlers show a message box instead of changing
 * anything when a needed selection is null.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.SLOWNIKI;

namespace DorvaTor.COMMON.VIEW
{
    /// <summary>  
    /// Logika interakcji dla klasy MapowanieSlownikaView.xaml  
    /// </summary>  
    public partial class MapowanieSlownikaView : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields come in pairs: each list with the item currently selected in it, written
        /// only through the matching properties so that changes are announced.
        /// </summary>
        private ObservableCollection<string> _listaZrodlowa;
        private string               _wybranyElementZrodlowy;
        private ObservableCollection<WartoscSlownika> _listaDocelowa;
        private WartoscSlownika               _wybranyElementDocelowy;
        private ObservableCollection<MapowanieSlownika> _mapowania;
        private MapowanieSlownika                     _wybraneMapowanie;

        /// <summary>  
        /// Inicjuje nową instancję klasy MapowanieSlownikaView.  
        /// </summary>  
        public MapowanieSlownikaView()
        {
            // The XAML must be loaded before the DataContext is set, so that bindings declared in
            // it resolve against this instance.
            InitializeComponent();
            DataContext      = this;
            // Assigning through the setters rather than the fields raises PropertyChanged, so
            // bindings that were already evaluated against null pick up the new collections.
            ListaZrodlowa    = new ObservableCollection<string>();
            ListaDocelowa    = new ObservableCollection<WartoscSlownika>();
            Mapowania        = new ObservableCollection<MapowanieSlownika>();
        }

        /// <summary>
        /// Raised by every property setter below, and only when the assigned value differs from the
        /// stored one.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>  
        /// Lista zrodlowa  
        /// </summary>  
        public ObservableCollection<string> ListaZrodlowa
        {
            get => _listaZrodlowa;
            set
            {
                // Assigning an equal value is a no-op, so bindings are not refreshed needlessly.
                if (Equals(value, _listaZrodlowa)) return;
                _listaZrodlowa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ListaZrodlowa)));
            }
        }

        /// <summary>  
        /// Wybrany element zrodlowy  
        /// </summary>  
        public string WybranyElementZrodlowy
        {
            get => _wybranyElementZrodlowy;
            set
            {
                if (Equals(value, _wybranyElementZrodlowy)) return;
                _wybranyElementZrodlowy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybranyElementZrodlowy)));
            }
        }

        /// <summary>  
        /// Lista docelowa  
        /// </summary>  
        public ObservableCollection<WartoscSlownika> ListaDocelowa
        {
            get => _listaDocelowa;
            set
            {
                if (Equals(value, _listaDocelowa)) return;
                _listaDocelowa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ListaDocelowa)));
            }
        }

        /// <summary>  
        /// Wybrany element docelowy  
        /// </summary>  
        public WartoscSlownika WybranyElementDocelowy
        {
            get => _wybranyElementDocelowy;
            set
            {
                if (Equals(value, _wybranyElementDocelowy)) return;
                _wybranyElementDocelowy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybranyElementDocelowy)));
            }
        }

        /// <summary>  
        /// Mapowania  
        /// </summary>  
        public ObservableCollection<MapowanieSlownika> Mapowania
        {
            get => _mapowania;
            set
            {
                if (Equals(value, _mapowania)) return;
                _mapowania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Mapowania)));
            }
        }

        /// <summary>  
        /// Wybrane mapowanie  
        /// </summary>  
        public MapowanieSlownika WybraneMapowanie
        {
            get => _wybraneMapowanie;
            set
            {
                if (Equals(value, _wybraneMapowanie)) return;
                _wybraneMapowanie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybraneMapowanie)));
            }
        }

        private void Dodaj_OnClick(object sender, RoutedEventArgs e)
        {
            // Both selections must be non-null; otherwise the else branch only reports the problem
            // and no pair is created.
            if (WybranyElementZrodlowy != null && WybranyElementDocelowy != null)
            {
                // A source value may have at most one pair. For example, if a pair for "X" already
                // exists, selecting "X" again shows the warning, and the user has to remove that
                // pair first.
                if (Mapowania.Where(m => m.WartoscZrodlowa == WybranyElementZrodlowy).Count() == 0)
                {
                    Mapowania.Add(new MapowanieSlownika(WybranyElementZrodlowy, WybranyElementDocelowy));
                }
                else
                {
                    DXMessageBox.Show($"Istnieje już mapowanie dla elementu '{WybranyElementZrodlowy}'. Usuń poprzednie mapowanei aby dodać nowe dla tego elementu.",
                        "Dodawanie", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
            else
            {
                DXMessageBox.Show("Zaznacz element źródłowy i docelowy aby dodać mapowanie", "Dodawanie", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        private void Usun_OnClick(object sender, RoutedEventArgs e)
        {
            // With nothing selected, nothing is removed and the user is asked to pick a row.
            if (WybraneMapowanie != null)
                Mapowania.Remove(WybraneMapowanie);
            else
                DXMessageBox.Show("Zaznacz pozycję która ma być usunięta.", "Usuwanie", MessageBoxButton.OK, MessageBoxImage.Hand);
        }

        /// <summary>
        /// Invoked through a null-conditional, so it is harmless when no binding has subscribed
        /// yet.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
