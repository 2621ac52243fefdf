/*
 * Edits a list of mappings that each pair a supplier name and one of its delivery methods with an
 * export method, keeping the bound Mapowania collection and the MapowaniaSposobowDostawy service
 * side by side. The data constructor turns the stored enum records into display rows, fills the
 * supplier names from the RekordDostawcySello records, and seeds the service with the same
 * records. The user picks a supplier and runs WybranoDostawce to load that supplier's delivery
 * methods. Dodaj is enabled once a delivery method and an export method are also chosen, and Usun
 * once a row is selected. Adds and removes go to the service first and then to Mapowania.
 */
using DorvaTor.ModelSTD.COMON;
using DorvaTor.SELLO.MODEL;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.SELLO.VIEW
{
    public class MapowanieSposobowDostawyViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// Rows shown in the list; each holds a supplier name, a delivery method name and a
        /// MetodaEksportu object.
        /// </summary>
        ObservableCollection<MapowanieSposobuDostawy> _mapowania;
        public ObservableCollection<MapowanieSposobuDostawy> Mapowania
        {
            get => _mapowania; set
            {
                if (Equals(_mapowania, value)) return;
                _mapowania = value;
                // Each command getter builds a new RelayCommand, so raising their names makes a
                // binding fetch a fresh command and query its CanExecute again.
                OnPropertyChanged(nameof(Dodaj));
                OnPropertyChanged(nameof(Usun));
                OnPropertyChanged(nameof(Mapowania));
            }
        }

        MapowanieSposobuDostawy _wybraneMapowanie;
        public MapowanieSposobuDostawy WybraneMapowanie
        {
            get => _wybraneMapowanie; set
            {
                if (Equals(_wybraneMapowanie, value)) return;
                _wybraneMapowanie = value;
                // Usun is enabled only while a row is selected, so a selection change must refresh
                // it.
                OnPropertyChanged(nameof(Usun));
                OnPropertyChanged(nameof(WybraneMapowanie));
            }
        }

        ObservableCollection<string> _nazwyDostawcow;
        public ObservableCollection<string> Dostawcy
        {
            get => _nazwyDostawcow; set
            {
                if (Equals(_nazwyDostawcow, value)) return;
                _nazwyDostawcow = value;
                OnPropertyChanged(nameof(Dostawcy));
            }
        }

        string _wybranyDostawca;
        public string WybranyDostawca
        {
            get => _wybranyDostawca; set
            {
                // Static string.Equals compares ordinally and treats two nulls as equal, so
                // clearing an already empty selection raises nothing.
                if (string.Equals(_wybranyDostawca, value)) return;
                _wybranyDostawca = value;
                // Choosing a supplier only enables WybranoDostawce; the delivery-method list is
                // reloaded when that command runs, not here.
                OnPropertyChanged(nameof(WybranoDostawce));
                OnPropertyChanged(nameof(Dodaj));
                OnPropertyChanged(nameof(WybranyDostawca));
            }
        }
        
        ObservableCollection<string> _sposobyDostawy;
        public ObservableCollection<string> SposobyDostawy
        {
            get => _sposobyDostawy; set
            {
                if (Equals(_sposobyDostawy, value)) return;
                _sposobyDostawy = value;
                OnPropertyChanged(nameof(SposobyDostawy));
            }
        }

        string _wybranySposobDostawy;
        public string WybranySposobDostawy
        {
            get => _wybranySposobDostawy; set
            {
                if (string.Equals(_wybranySposobDostawy, value)) return;
                _wybranySposobDostawy = value;
                OnPropertyChanged(nameof(Dodaj));
                OnPropertyChanged(nameof(WybranySposobDostawy));
            }
        }
        
        ObservableCollection<MetodaEksportu> _metody;
        public ObservableCollection<MetodaEksportu> Metody
        {
            get => _metody; set
            {
                if (Equals(_metody, value)) return;
                _metody = value;
                OnPropertyChanged(nameof(Metody));
            }
        }

        MetodaEksportu _wybranaMetodaEksportu;
        public MetodaEksportu WybranaMetodaEksportu
        {
            get => _wybranaMetodaEksportu; set
            {
                if (Equals(_wybranaMetodaEksportu, value)) return;
                _wybranaMetodaEksportu = value;
                OnPropertyChanged(nameof(Dodaj));
                OnPropertyChanged(nameof(WybranaMetodaEksportu));
            }
        }

        bool _czyZapisane;
        public bool CzyZapisane
        {
            get => _czyZapisane; set
            {
                if (_czyZapisane == value) { return; }
                _czyZapisane = value;
                OnPropertyChanged(nameof(CzyZapisane));
            }
        }


        public MapowanieSposobowDostawyViewModel()
        {
            Inicjalizacja();
        }

        public MapowanieSposobowDostawyViewModel(List<MapowanieSposobuDostawyEnum> mapowaniaEnum, List<RekordDostawcySello> dostawcy, List<MetodaEksportu> metody)
        {
            var mapowania = new List<MapowanieSposobuDostawy>();
            foreach (var mapa in mapowaniaEnum)
            {
                // GetMetoda turns each record's stored Metoda into the MetodaEksportu object that
                // rows display and that DodajExecute later reads .Metoda back from.
                var metoda = MetodyEksportu.Instance.GetMetoda(mapa.Metoda);
                mapowania.Add(new MapowanieSposobuDostawy(mapa.Dostawca, mapa.SposobDostawy, metoda));
            }

            // Kept because WybranoDostawceExecute looks records up by Nazwa to reach their
            // delivery methods.
            _dostawcy = dostawcy;

            Dostawcy = new ObservableCollection<string>(dostawcy.Select(x => x.Nazwa).ToList());
            // Starts empty and is filled only when WybranoDostawce runs.
            SposobyDostawy = new ObservableCollection<string>();
            Metody = new ObservableCollection<MetodaEksportu>(metody);

            Mapowania = new ObservableCollection<MapowanieSposobuDostawy>(mapowania);

            // The service gets the raw enum records rather than the built rows; DodajExecute and
            // UsunExecute query and change it.
            _mapService = new MapowaniaSposobowDostawy(mapowaniaEnum);
        }

        private void Inicjalizacja()
        {
            _dostawcy = new List<RekordDostawcySello>();
            Mapowania = new ObservableCollection<MapowanieSposobuDostawy>();
            Dostawcy = new ObservableCollection<string>();
            SposobyDostawy = new ObservableCollection<string>();
            Metody = new ObservableCollection<MetodaEksportu>();

        }

        List<RekordDostawcySello> _dostawcy;
        internal MapowaniaSposobowDostawy _mapService;



        public ICommand WybranoDostawce => new RelayCommand(WybranoDostawceExecute, CanWybranoDostawceExecute);
        public bool CanWybranoDostawceExecute()
        {
            return !string.IsNullOrWhiteSpace(WybranyDostawca);
        }

        public void WybranoDostawceExecute()
        {
            // First throws InvalidOperationException when no record's Nazwa equals the selection;
            // a name taken from Dostawcy has a match, since that list is built from these records.
            var dostawca = _dostawcy.First(x => x.Nazwa == WybranyDostawca);
            var spoosoby = dostawca.SposobyDostawy;
            // A supplier with a null or empty list gets an empty collection instead of keeping the
            // previous supplier's methods.
            if (spoosoby != null && spoosoby.Any())
            {
                var nazwy = spoosoby.Select(x => x.Nazwa).ToList();
                SposobyDostawy = new ObservableCollection<string>(nazwy);
            }
            else
            {
                SposobyDostawy = new ObservableCollection<string>();
            }
        }


        public ICommand Dodaj => new RelayCommand(DodajExecute, CanDodajExecute);
        public bool CanDodajExecute()
        {
            // All three selections must be present; names that are only whitespace count as
            // missing.
            return !string.IsNullOrWhiteSpace(WybranyDostawca) && !string.IsNullOrWhiteSpace(WybranySposobDostawy) && WybranaMetodaEksportu != null;
        }

        public void DodajExecute()
        {
            // The duplicate check asks the service, not Mapowania; adding the same supplier,
            // method and export method twice shows the message on the second try. The row joins
            // Mapowania only when DodajMapowanie returns true.
            if (!_mapService.SprawdzCzyJestMapowanie(WybranyDostawca, WybranySposobDostawy, WybranaMetodaEksportu.Metoda))
            {
                if (_mapService.DodajMapowanie(WybranyDostawca, WybranySposobDostawy, WybranaMetodaEksportu.Metoda))
                {
                    Mapowania.Add(new MapowanieSposobuDostawy(WybranyDostawca, WybranySposobDostawy, WybranaMetodaEksportu));
                }
            }
            else
            {
                DevExpress.Xpf.Core.DXMessageBox.Show("Takie mapowanie już istnieje.", "Dodawanie", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
            }
        }

        public ICommand Usun => new RelayCommand(UsunExecute, CanUsunExecute);
        public bool CanUsunExecute()
        {
            return WybraneMapowanie != null;
        }

        public void UsunExecute()
        {
            // Removes from the service by the row's three keys, then that same row instance from
            // the list; the service's result is not checked.
            _mapService.UsunMapowanie(WybraneMapowanie.Dostawca, WybraneMapowanie.SposobDostawy, WybraneMapowanie.Metoda.Metoda);
            Mapowania.Remove(WybraneMapowanie);
        }

        /// <summary>
        /// Persists nothing itself, because mappings reach _mapService as each add or remove runs;
        /// it only sets CzyZapisane and returns true.
        /// </summary>
        public override bool PrzedZapisem()
        {
            CzyZapisane = true;
            return true;
        }
    }
}
