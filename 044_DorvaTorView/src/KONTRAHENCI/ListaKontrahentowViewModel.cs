/*
 * Backs a contractor search and maintenance list through a HistoriaZlecenia built on the given
 * Historia, opening KontrahentView dialogs for add, preview and edit and a confirmation box before
 * delete. Fetch and add are enabled only while the connection flag is true, and preview, edit and
 * delete need a selected contractor. Add and edit reopen their dialog in a loop until the save
 * succeeds or the user closes without saving. Setters notify the command names whose CanExecute
 * depends on them, because each command getter builds a new RelayCommand.
 */
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.View.COMMON;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using DevExpress.Xpf.Core;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON;

namespace DorvaTor.View.KONTRAHENCI
{
    public class ListaKontrahentowViewModel : INotifyPropertyChanged
    {

        #region - - - - - - Pola prywatne - - - - - -
        private Historia _historia;
        
        private HistoriaZlecenia _historiaZlecenia;
        
        private FiltryAplikacji _filtry;

        private ParametryWyszukaniaKontrahenta _parametry;

        private bool _czyJestPolaczenieZHistoria;
        
        private ObservableCollection<Kontrahent> _listaKontrahentow;

        private Kontrahent _wybranyKontrahent;

        #endregion

        #region - - - - - - Konstruktory - - - - - -

        public ListaKontrahentowViewModel()
        {
            Inicjalizacja();
        }

        public ListaKontrahentowViewModel(Historia historia, FiltryAplikacji filtry)
        {
            Inicjalizacja();
            _historia = historia;
            // The same Historia is passed as both arguments. Filtry then replaces the instance
            // made in Inicjalizacja, and the connection flag is copied from
            // CzyPolaczeniePrawidlowe to gate Pobierz and DodajKontrahenta.
            _historiaZlecenia = new HistoriaZlecenia(_historia, historia);
            Filtry = filtry;
            CzyJestPolaczenieZHistoria = _historia.CzyPolaczeniePrawidlowe;
        }

        /// <summary>
        /// With the parameterless constructor _historia and _historiaZlecenia stay null and the
        /// connection flag stays false, so Pobierz and DodajKontrahenta cannot execute.
        /// </summary>
        private void Inicjalizacja()
        {
            ListaKontrahentow = new ObservableCollection<Kontrahent>();
            Filtry = new FiltryAplikacji();
            Parametry = new ParametryWyszukaniaKontrahenta();
        }

        #endregion - - - - - - Konstruktory - - - - - -

        #region - - - - - - Właściwości - - - - - -
            
        public FiltryAplikacji Filtry
        {
            get => _filtry;

            set
            {
                if(Equals(_filtry, value))
                {
                    return;
                }

                _filtry = value;
                OnPropertyChanged(Nazwa.Filtry);
            }
        }  
        
        public ParametryWyszukaniaKontrahenta Parametry
        {
            get => _parametry;

            set
            {
                if(Equals(_parametry, value))
                {
                    return;
                }

                _parametry = value;
                OnPropertyChanged(Nazwa.Pobierz);
                OnPropertyChanged(Nazwa.Parametry);
            }
        }
        
        public bool CzyJestPolaczenieZHistoria
        {
            get => _czyJestPolaczenieZHistoria;

            set
            {
                if (_czyJestPolaczenieZHistoria == value)
                {
                    return;
                }

                _czyJestPolaczenieZHistoria = value;
                OnPropertyChanged(Nazwa.Pobierz);
                OnPropertyChanged(Nazwa.DodajKontrahenta);
                OnPropertyChanged(Nazwa.CzyJestPolaczenieZHistoria);
            }
        }

        /// <summary>
        /// A new collection notifies EdytujKontrahenta and UsunKontrahenta, so bindings re-read
        /// those commands.
        /// </summary>
        public ObservableCollection<Kontrahent> ListaKontrahentow 
        {
            get => _listaKontrahentow;

            set
            {
                if (Equals(_listaKontrahentow, value))
                {
                    return;
                }

                _listaKontrahentow = value;
                OnPropertyChanged(Nazwa.EdytujKontrahenta);
                OnPropertyChanged(Nazwa.UsunKontrahenta);
                OnPropertyChanged(Nazwa.ListaKontrahentow);
            }
        }

        public Kontrahent WybranyKontrahent
        {
            get => _wybranyKontrahent;

            set
            {
                if (Equals(_wybranyKontrahent, value))
                {
                    return;
                }

                _wybranyKontrahent = value;
                OnPropertyChanged(Nazwa.PodgladKontrahenta);
                OnPropertyChanged(Nazwa.EdytujKontrahenta);
                OnPropertyChanged(Nazwa.UsunKontrahenta);
                OnPropertyChanged(Nazwa.WybranyKontrahent);
            }
        }        
        
        #endregion

        #region - - - - - - Komendy - - - - - -

        public System.Windows.Input.ICommand Pobierz
        {
            get
            {
                return new RelayCommand(PobierzExecute, CanPobierzExecute);
            }
        }
        public bool CanPobierzExecute()
        {
            return CzyJestPolaczenieZHistoria;
        }

        /// <summary>
        /// Replaces the whole collection with the search result instead of clearing it, so the
        /// setter's notifications fire. The history's countries and dictionary values and the value
        /// 100 are passed along with the criteria.
        /// </summary>
        public void PobierzExecute()
        {
            var kontrahenci =
                _historiaZlecenia.WyszukajKontrahentow(Parametry, _historia.Kraje, _historia.WartosciSlownikowe, 100);
            ListaKontrahentow = new ObservableCollection<Kontrahent>(kontrahenci);
        }

        public System.Windows.Input.ICommand DodajKontrahenta
        {
            get
            {
                return new RelayCommand(DodajKontrahentaExecute, CanDodajKontrahentaExecute);
            }
        }

        public bool CanDodajKontrahentaExecute()
        {
            return CzyJestPolaczenieZHistoria;
        }

        /// <summary>
        /// Starts a KontrahentPelny with DaneAudytowe(1), the first contractor-kind dictionary
        /// value and a seat address in the first active country; FirstOrDefault leaves either null
        /// when none matches. The dialog offers only active values and countries. Trace: the user
        /// saves, DodajKontrahenta throws, an error dialog appears and the loop reopens the dialog
        /// on the same object with the entered data; the user then closes without saving and the
        /// loop ends. The returned ID is stored on the object, but ListaKontrahentow is left
        /// unchanged.
        /// </summary>
        public void DodajKontrahentaExecute()
        {
            var kontrahentZlecanite = new KontrahentPelny();
            kontrahentZlecanite.Rodzaj = _historia.WartosciSlownikowe.FirstOrDefault(x => x.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajKontrahenta);
            kontrahentZlecanite.Audyt = new DaneAudytowe(1);
            kontrahentZlecanite.AdresSiedziby = new Adres();
            kontrahentZlecanite.AdresSiedziby.Kraj = _historia.Kraje.FirstOrDefault(x => x.Audyt.CzyAktywny);
            var zapisane = false;
            do
            {
                var vmZlecaniodawca = new KontrahentViewModel(kontrahentZlecanite, false,
                    _historia.WartosciSlownikowe.Where(x => x.Audyt.CzyAktywny).ToList(),
                    _historia.Kraje.Where(x => x.Audyt.CzyAktywny).ToList());
                var widok = new KontrahentView(vmZlecaniodawca);
                widok.ShowDialog();

                if (vmZlecaniodawca.CzyZapisane)
                {
                    try
                    {
                        kontrahentZlecanite.ID = _historiaZlecenia.DodajKontrahenta(kontrahentZlecanite);
                        zapisane = true;                       
                    }
                    catch (Exception e)
                    {
                        var vmBlad = new BladVievModel(e, "Błąd podczas dodawania kontrahenta");
                        var widokBlad = new BladViev(vmBlad);
                        widokBlad.ShowDialog();
                    }                    
                }
                else
                {
                    zapisane = true;
                }
            } while (!zapisane);
        }
        
        public System.Windows.Input.ICommand PodgladKontrahenta
        {
            get
            {
                return new RelayCommand(PodgladKontrahentaExecute, CanPodgladKontrahentaExecute);
            }
        }

        public bool CanPodgladKontrahentaExecute()
        {
            return WybranyKontrahent != null;
        }

        public void PodgladKontrahentaExecute()
        {
            // Loads the full record by ID rather than showing the list item, and in read-only mode
            // passes all dictionary values and countries, inactive ones included.
            var wybranyKontrahent = _historiaZlecenia.PobierzKontrahenta(WybranyKontrahent.ID, _historia.Kraje, _historia.WartosciSlownikowe);
            var vmKontrahent = new KontrahentViewModel(wybranyKontrahent, true,
                _historia.WartosciSlownikowe, _historia.Kraje);
            var widok = new KontrahentView(vmKontrahent);
            widok.ShowDialog();
        }

        public System.Windows.Input.ICommand EdytujKontrahenta
        {
            get
            {
                return new RelayCommand(EdytujKontrahentaExecute, CanEdytujKontrahentaExecute);
            }
        }
        public bool CanEdytujKontrahentaExecute()
        {
            return WybranyKontrahent != null;
        }

        /// <summary>
        /// Edits a freshly loaded record, so the list item stays as it was until the update
        /// succeeds. The loop ends only when AktualizujKontrahenta returns true or the dialog is
        /// closed without saving: a false result shows nothing and reopens the dialog, and an
        /// exception shows an error dialog first. On success every list item with the same ID is
        /// replaced by the edited object.
        /// </summary>
        public void EdytujKontrahentaExecute()
        {
            var wybranyKontrahent = _historiaZlecenia.PobierzKontrahenta(WybranyKontrahent.ID,
                _historia.Kraje, _historia.WartosciSlownikowe);
            var zapisane = false;
            do
            {
                var vmZlecaniodawca = new KontrahentViewModel(wybranyKontrahent, false,
                    _historia.WartosciSlownikowe.Where(x => x.Audyt.CzyAktywny).ToList(),
                    _historia.Kraje.Where(x => x.Audyt.CzyAktywny).ToList());
                var widok = new KontrahentView(vmZlecaniodawca);
                widok.ShowDialog();


                if (vmZlecaniodawca.CzyZapisane)
                {
                    try
                    {
                        if (_historiaZlecenia.AktualizujKontrahenta(wybranyKontrahent, DateTime.Now, 1))
                        {
                            zapisane = true;
                            for (var i = 0; i < ListaKontrahentow.Count; i++)
                            {
                                if (ListaKontrahentow[i].ID == wybranyKontrahent.ID)
                                {
                                    ListaKontrahentow[i] = wybranyKontrahent;
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        var vmBlad = new BladVievModel(e, "Błąd podczas edycji kontrahenta");
                        var widokBlad = new BladViev(vmBlad);
                        widokBlad.ShowDialog();
                    }                    
                }
                else
                {
                    zapisane = true;
                }
            } while (!zapisane);
        }
        
        public System.Windows.Input.ICommand UsunKontrahenta
        {
            get
            {
                return new RelayCommand(UsunKontrahentaExecute, CanUsunKontrahentaExecute);
            }
        }

        /// <summary>
        /// Deletion needs a selected contractor whose audit data reports it active.
        /// </summary>
        public bool CanUsunKontrahentaExecute()
        {
            return WybranyKontrahent != null && WybranyKontrahent.Audyt.CzyAktywny;
        }

        /// <summary>
        /// A contractor with ID 0 is only removed from the collection, with no confirmation and no
        /// call to history. Any other is deleted in history after a Yes answer, and is removed from
        /// the list only when UsunKontrahenta returns true.
        /// </summary>
        public void UsunKontrahentaExecute()
        {
            if (WybranyKontrahent.ID == 0)
            {
                ListaKontrahentow.Remove(WybranyKontrahent);
                return;
            }
            var wynik = DXMessageBox.Show("Czy na pewno usunąć kontrahenta?", "Usuwanie",
                MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (wynik == MessageBoxResult.Yes)
                if (_historiaZlecenia.UsunKontrahenta(WybranyKontrahent.ID, DateTime.Now, 1))
                    ListaKontrahentow.Remove(WybranyKontrahent);
        }
        #endregion - - - - - - Komendy - - - - - -

        #region - - - - - - Komunikacja - - - - - -

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the handler to a local so the null check and the call use one delegate.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var multicast = PropertyChanged;
            multicast?.Invoke(this, eventArgs);
        }

        #endregion - - - - - - Komunikacja - - - - - -
    }
}
