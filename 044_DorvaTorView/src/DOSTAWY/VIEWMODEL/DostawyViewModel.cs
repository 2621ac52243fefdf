/*
 * View model for the delivery list screen. It holds the search date range and parameters, the
 * loaded list and the selected delivery, and exposes commands that query, add, edit, preview and
 * delete deliveries, add a delivery status and open an import dialog, all through the Historia
 * object given to the constructor. Each command getter builds a new RelayCommand, so setters raise
 * PropertyChanged for the command names to make bindings fetch a fresh command and re-evaluate
 * CanExecute. The add, edit and status commands reopen their modal dialog in a loop until a save
 * succeeds or the user cancels. The parameterless constructor leaves _historia unset and the
 * connection flag false, which disables every command gated on that flag.
 */
using DevExpress.Xpf.CodeView;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK;
using DorvaTor.Model.PRZEWOZNIK.DOSTAWY;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.DOSTAWY.VIEW;
using DorvaTor.View.SLOWNIKI.VIEW;
using DorvaTor.View.SLOWNIKI.VIEWMODEL;
using DorvaTor.View.ZLECENIA.VIEW;
using DorvaTor.View.ZLECENIA.VIEWMODEL;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.DOSTAWY.VIEWMODEL
{
    public class DostawyViewModel : INotifyPropertyChanged
    {
        #region Property :: Historia
        /// <summary>
        /// <para>Wskazuje na obiekt odpowiedzialny za polaczenie z baza</para>
        /// </summary>
        private Historia _historia;
        #endregion
        #region Property :: CzyJestPolaczeneiZHitoria
        private bool _czyJestPolaczeneiZHitoria;
        /// <summary>
        /// Wskazanie czy udało sie prawidłowo połączyć z obiektem odpowiedzialnym za baze danych
        /// </summary>
        public bool CzyJestPolaczeneiZHitoria
        {
            get { return _czyJestPolaczeneiZHitoria; }
            set
            {
                if (_czyJestPolaczeneiZHitoria == value)
                {
                    return;
                }

                _czyJestPolaczeneiZHitoria = value;
                // Every command listed here has CanExecute that depends on this flag, so they are
                // re-announced before the flag itself.
                OnPropertyChanged(nameof(PobierzDostawy));
                OnPropertyChanged(nameof(DodajDostawe));
                OnPropertyChanged(nameof(EdytujDostawe));
                OnPropertyChanged(nameof(PodgladDostawy));
                OnPropertyChanged(nameof(UsunDostawe));
                OnPropertyChanged(nameof(DodajStatusDostawy));

                OnPropertyChanged(nameof(CzyJestPolaczeneiZHitoria));
            }
        }
        #endregion
        #region Property :: Filtry
        private FiltryAplikacji _filtry;
        public FiltryAplikacji Filtry
        {
            get
            {
                return this._filtry;
            }

            set
            {
                if (object.Equals(this._filtry, value))
                    return;
                this._filtry = value;
                this.OnPropertyChanged(nameof(Filtry));
            }
        }
        #endregion
        #region Property :: ParametryWyszukiwania
        /// <summary>
        /// <para>Parametry wyszukiwania listy dostaw dla wybranego zakresu dat</para>
        /// </summary>
        private ParametryWyszukiwaniaDostawy _parametryWyszukiwania;
        /// <summary>
        /// <para>Parametry wyszukiwania listy dostaw dla wybranego zakresu dat</para>
        /// </summary>
        public ParametryWyszukiwaniaDostawy ParametryWyszukiwania
        {
            get { return _parametryWyszukiwania; }
            set
            {
                if (object.Equals(_parametryWyszukiwania, value))
                    return;

                // PobierzDostawyExecute writes the dates into whichever instance is current, so
                // this must not be null when that command runs.
                _parametryWyszukiwania = value;

                OnPropertyChanged(nameof(PobierzDostawy));

                OnPropertyChanged(nameof(ParametryWyszukiwania));
            }
        }
        #endregion
        #region Property :: RodzajeDostaw
        private ObservableCollection<WartoscSlownika> _rodzajeDostaw;
        /// <summary>
        /// Dostępne rodzaje dostaw
        /// </summary>
        public ObservableCollection<WartoscSlownika> RodzajeDostaw
        {
            get { return _rodzajeDostaw; }
            set
            {
                // Reference comparison: assigning the same collection instance does nothing, and
                // changes to the collection's contents are not reported through this property.
                if (_rodzajeDostaw == value)
                {
                    return;
                }

                _rodzajeDostaw = value;

                OnPropertyChanged(nameof(RodzajeDostaw));
            }
        }
        #endregion
        #region Property :: DostepneStatusyDostawy
        private ObservableCollection<WartoscSlownika> _dostepneStatusyDostawy;
        /// <summary>
        /// Dostępne statusy dostawy
        /// </summary>
        public ObservableCollection<WartoscSlownika> DostepneStatusyDostawy
        {
            get { return _dostepneStatusyDostawy; }
            set
            {
                if (_dostepneStatusyDostawy == value)
                {
                    return;
                }

                _dostepneStatusyDostawy = value;
                // DodajStatusDostawyExecute passes this collection to the status dialog, so the
                // command is re-announced when it is replaced.
                OnPropertyChanged(nameof(DodajStatusDostawy));
                OnPropertyChanged(nameof(DostepneStatusyDostawy));
            }
        }
        #endregion
        #region Property :: DataOd
        private DateTime _dataOd;
        public DateTime DataOd
        {
            get { return _dataOd; }
            set
            {
                // DateTime.Equals compares ticks, so the same day with a different time of day
                // still counts as a change.
                if (DateTime.Equals(_dataOd, value))
                {
                    return;
                }

                _dataOd = value;

                OnPropertyChanged(nameof(PobierzDostawy));

                OnPropertyChanged(nameof(DataOd));
            }
        }
        #endregion
        #region Property :: DataDo
        private DateTime _dataDo;
        public DateTime DataDo
        {
            get { return _dataDo; }
            set
            {
                if (DateTime.Equals(_dataDo, value))
                {
                    return;
                }

                _dataDo = value;

                OnPropertyChanged(nameof(PobierzDostawy));

                OnPropertyChanged(nameof(DataDo));
            }
        }
        #endregion
        #region Property :: ListaDostaw
        private ObservableCollection<Dostawa> _listaDostaw;

        public ObservableCollection<Dostawa> ListaDostaw
        {
            get { return _listaDostaw; }
            set
            {
                if (object.Equals(this._listaDostaw, value))
                    return;
                this._listaDostaw = value;
                // UsunDostaweExecute removes rows from this collection, so the delete command is
                // re-announced when the list is replaced.
                this.OnPropertyChanged(nameof(UsunDostawe));
                this.OnPropertyChanged(nameof(ListaDostaw));
                  
            }
        }
        #endregion
        #region Property :: WybranaDostawa
        private Dostawa _wybranaDostawa;

        public Dostawa WybranaDostawa
        {
            get { return _wybranaDostawa; }
            set
            {
                if (object.Equals(this._wybranaDostawa, value))
                    return;
                this._wybranaDostawa = value;
                // Edit, preview, delete and add-status all require a selection, so their
                // CanExecute results change with it.
                this.OnPropertyChanged(nameof(EdytujDostawe));
                this.OnPropertyChanged(nameof(PodgladDostawy));
                this.OnPropertyChanged(nameof(UsunDostawe));
                this.OnPropertyChanged(nameof(DodajStatusDostawy));
                this.OnPropertyChanged(nameof(WybranaDostawa));

            }
        }
        #endregion





        #region Command ::   PobierzDostawy 
        public ICommand PobierzDostawy
        {
            // A new RelayCommand is created on every read; its CanExecute is evaluated again each
            // time PropertyChanged for this name makes the binding read it.
            get { return new RelayCommand(PobierzDostawyExecute, CanPobierzDostawyExecute); }
        }
        public bool CanPobierzDostawyExecute()
        {
            return CzyJestPolaczeneiZHitoria;
        }
        /// <summary>
        /// The UI dates are copied into the search parameters just before the query, so DataOd and
        /// DataDo override any dates already held there.
        /// </summary>
        public void PobierzDostawyExecute()
        {
            ParametryWyszukiwania.DataDostawyOd = DataOd;
            ParametryWyszukiwania.DataDostawyDo = DataDo;
            var listaDostaw = _historia.WyszukajDostawy(ParametryWyszukiwania);

            // The whole list is replaced with a new collection rather than updated in place; the
            // setter raises ListaDostaw so bound grids rebind. A null result from WyszukajDostawy
            // would make this constructor throw ArgumentNullException.
            ListaDostaw = new ObservableCollection<Dostawa>(listaDostaw);
        }
        #endregion
        #region Command ::   DodajDostawe 
        public ICommand DodajDostawe
        {
            get { return new RelayCommand(DodajDostaweExecute, CanDodajDostaweExecute); }
        }
        public bool CanDodajDostaweExecute()
        {
            return CzyJestPolaczeneiZHitoria;
        }
        public void DodajDostaweExecute()
        {
            // Defaults for a new delivery entered by hand: audit data for the logged-in user,
            // today as the planned arrival, and the first active value of the delivery-kind
            // dictionary, which is null if none is active.
            Dostawa naowaDostawa = new Dostawa()
            {
                Audyt = new ModelSTD.COMMON.DaneAudytowe(AdminPrefs.Instance.GetIdZalogowanego()),
                PlanowanaDataPrzybycia = DateTime.Today,
                Rodzaj = _historia.WartosciSlownikowe
                                 .Where(x => x.Audyt.CzyAktywny && x.IdSlownika == (int)ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajDostawy)
                                 .FirstOrDefault(),
                Zrodlo = ModelSTD.COMMON.ENUMS.Zrodlo.Reczny,

            };
            DostawaPelna nowaPelnaDostawa = new DostawaPelna() { DaneDostawy = naowaDostawa };

            // The same nowaPelnaDostawa goes into each reopened dialog, so the user's entries
            // survive a failed save. Cancelling sets the flag only to leave the loop.
            bool czyZapisane = false;
            do
            {
                

                // Only active dictionary values are offered when adding; the preview command
                // passes all values.
                DostawaViewModel viewModel = new DostawaViewModel(nowaPelnaDostawa, false, _historia.WartosciSlownikowe.Where(x=>x.Audyt.CzyAktywny).ToList());
                var window = new DostawaView(viewModel);
                window.ShowDialog();

                if (viewModel.CzyZapisane)
                {
                    try
                    {
                        // An ID of 0 or less from DodajDostawe counts as failure and reopens the
                        // dialog without an error message. The new delivery is not added to
                        // ListaDostaw; it appears after the next PobierzDostawy.
                        nowaPelnaDostawa.DaneDostawy.ID = _historia.DodajDostawe(nowaPelnaDostawa);

                        czyZapisane = nowaPelnaDostawa.DaneDostawy.ID > 0;

                    }
                    catch (Exception exc)
                    {
                        var error = new BladViev(new BladVievModel(exc, "Wystąpił błąd podczas dodawania dostawy"));
                        error.ShowDialog();
                    }
                }
                else
                {
                    czyZapisane = true;
                }

            } while (!czyZapisane);
        }
        #endregion
        #region Command ::   ImportujDostawy 
        public ICommand ImportujDostawy
        {
            get { return new RelayCommand(ImportujDostawyExecute, CanImportujDostawyExecute); }
        }
        public bool CanImportujDostawyExecute()
        {
            return true;
        }
        /// <summary>
        /// Not gated on the connection flag: CanExecute always returns true, and the dialog
        /// receives _historia as it is.
        /// </summary>
        public void ImportujDostawyExecute()
        {
            var daneDoImportuViewModel = new DaneDoImportuViewModel(_historia);

            var window = new DaneDoImportuView(daneDoImportuViewModel);
            window.ShowDialog();
        }
        #endregion
        #region Command ::   EdytujDostawe 
        public ICommand EdytujDostawe
        {
            get { return new RelayCommand(EdytujDostaweExecute, CanEdytujDostaweExecute); }
        }
        public bool CanEdytujDostaweExecute()
        {
            return CzyJestPolaczeneiZHitoria && WybranaDostawa != null;
        }
        public void EdytujDostaweExecute()
        {
            // The full delivery is loaded again from Historia by ID; ListaDostaw is not refreshed
            // after the edit is saved.
            var pelnaDostawa = _historia.PobierzDostawe(WybranaDostawa.ID);
            bool czyZapisane = false;

            do
            {
                var viewModel = new DostawaViewModel(pelnaDostawa, false, _historia.WartosciSlownikowe.Where(x => x.Audyt.CzyAktywny).ToList());
                var window = new DostawaView(viewModel);
                window.ShowDialog();

                if (viewModel.CzyZapisane)
                {
                    try
                    {
                        // A false result reopens the dialog without a message; an exception
                        // reopens it after the error window.
                        czyZapisane = _historia.AktualizujDostawe(pelnaDostawa, AdminPrefs.Instance.GetIdZalogowanego());
                    }
                    catch (Exception exc)
                    {
                        var error = new BladViev(new BladVievModel(exc, "Wystąpił błąd podczas edycji dostawy"));
                        error.ShowDialog();
                    }
                }
                else
                {
                    czyZapisane = true;
                }
            } while (!czyZapisane);
        }
        #endregion
        #region Command ::   PodgladDostawy 
        public ICommand PodgladDostawy
        {
            get { return new RelayCommand(PodgladDostawyExecute, CanPodgladDostawyExecute); }
        }
        public bool CanPodgladDostawyExecute()
        {
            return CzyJestPolaczeneiZHitoria && WybranaDostawa != null;
        }
        public void PodgladDostawyExecute()
        {
            var pelnaDostawa = _historia.PobierzDostawe(WybranaDostawa.ID);

            // Read-only mode (true) with all dictionary values, including inactive ones; nothing
            // is saved afterwards.
            var viewModel = new DostawaViewModel(pelnaDostawa, true, _historia.WartosciSlownikowe);
            var window = new DostawaView(viewModel);
            window.ShowDialog();
        }
        #endregion
        #region Command ::   UsunDostawe 
        public ICommand UsunDostawe
        {
            get { return new RelayCommand(UsunDostaweExecute, CanUsunDostaweExecute); }
        }
        public bool CanUsunDostaweExecute()
        {
            return CzyJestPolaczeneiZHitoria && WybranaDostawa != null;
        }
        public void UsunDostaweExecute()
        {
            // Deletion needs an explicit Yes. The row leaves ListaDostaw only if UsunDostawe in
            // Historia reports true; otherwise it stays and no message is shown.
            if(MessageBoxResult.Yes == DXMessageBox.Show("Czy na pewno cchesz usunąć dostawę " + WybranaDostawa.NumerDokumentu + ", od " + WybranaDostawa.NazwaNadawcy,"Usuwanie dostawy",MessageBoxButton.YesNo,MessageBoxImage.Question))
            {
                if (_historia.UsunDostawe(WybranaDostawa.ID, AdminPrefs.Instance.GetIdZalogowanego()))
                {
                    ListaDostaw.Remove(WybranaDostawa);
                }
            }
        }
        #endregion
        #region Command ::   DodajStatusDostawy 
        public ICommand DodajStatusDostawy
        {
            get { return new RelayCommand(DodajStatusDostawyExecute, CanDodajStatusDostawyExecute); }
        }
        public bool CanDodajStatusDostawyExecute()
        {
            return CzyJestPolaczeneiZHitoria && WybranaDostawa != null;
        }
        public void DodajStatusDostawyExecute()
        {
            // The new status is tied to the selected delivery by its ID and by object kind
            // Dostawa. ID 0 marks it as unsaved, and Rodzaj defaults to the first active
            // status-kind value, or null if none is active.
            StatusWewnetrzny nowyStatus = new StatusWewnetrzny()
            {
                Audyt = new ModelSTD.COMMON.DaneAudytowe(AdminPrefs.Instance.GetIdZalogowanego()),
                DataStanu = DateTime.Now,
                ID = 0,
                IdObiektu = WybranaDostawa.ID,
                RodzajObiektu = ModelSTD.COMMON.ENUMS.RodzajObiektu.Dostawa,
                Rodzaj = _historia.WartosciSlownikowe.Where(x => x.Audyt.CzyAktywny && x.IdSlownika == (int)ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajStatusuDostawy).FirstOrDefault()
            };



            bool czyZapisane = false;
            do
            {
                
                // Dialog choices come from DostepneStatusyDostawy, which the constructor fills
                // without an active filter, while the default Rodzaj above is picked from active
                // values only.
                var viewModel = new STATUS.StatusViewModel(nowyStatus, false, DostepneStatusyDostawy);
                var window = new STATUS.StatusView(viewModel);
                window.ShowDialog();

                if (viewModel.CzyZapisane)
                {
                    // A successful save ends the loop. An exception from DodajStatus shows an
                    // error and reopens the dialog.
                    try
                    {
                        nowyStatus.ID = _historia.DodajStatus(nowyStatus);
                        czyZapisane = true;
                    }
                    catch (Exception exc)
                    {
                        var error = new BladViev(new BladVievModel(exc, "Wystąpił błąd podczas dodawania statusu dostawy"));
                        error.ShowDialog();
                    }
                    
                }
                else
                {
                    czyZapisane = true;
                }

            } while (!czyZapisane);

        }
        #endregion








        #region Constructor :: DostawyViewModel
        public DostawyViewModel()
        {
            Inicjalizacja();
        }
        /// <summary>
        /// Inicjalizacja must run first: it creates RodzajeDostaw, which is appended to below.
        /// Taking the connection flag from Historia is what enables the gated commands.
        /// </summary>
        public DostawyViewModel(Historia historia, FiltryAplikacji filtryAplikacji)
        {
            Inicjalizacja();

            _historia = historia;

            CzyJestPolaczeneiZHitoria = _historia.CzyPolaczeniePrawidlowe;

            Filtry = filtryAplikacji;

            var statusyDostawy = _historia.WartosciSlownikowe.Where(x => x.IdSlownika == (int)ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajStatusuDostawy).ToList();
            // Status kinds are loaded with inactive entries included, unlike the active-only lists
            // passed to the add and edit dialogs.
            DostepneStatusyDostawy = new ObservableCollection<WartoscSlownika>(statusyDostawy);

            var rodzajeDostaw = _historia.WartosciSlownikowe.Where(x => x.IdSlownika == (int)ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajDostawy).ToList();
            // A "Brak" entry with ID 0 is added last, giving a choice with no delivery kind.
            rodzajeDostaw.Add(new WartoscSlownika() { ID = 0, Nazwa = "Brak" });
            // Appended to the collection created by Inicjalizacja rather than replacing it, so no
            // RodzajeDostaw change notification comes from this step.
            RodzajeDostaw.AddRange(rodzajeDostaw);

        }
        /// <summary>
        /// Public, so it can be called again: it swaps in new empty collections and parameters and
        /// resets the range to a 30-day window from midnight today; the setters notify bindings of
        /// each change.
        /// </summary>
        public void Inicjalizacja()
        {
            ListaDostaw = new ObservableCollection<Dostawa>();
            ParametryWyszukiwania = new ParametryWyszukiwaniaDostawy();
            DostepneStatusyDostawy = new ObservableCollection<WartoscSlownika>();
            RodzajeDostaw = new ObservableCollection<WartoscSlownika>();



            DataOd = DateTime.Today;
            DataDo = DateTime.Today.AddDays(30);
        }
        #endregion





        #region INotifyPropertyChanged
        /// <summary>
        /// The attribute targets the event's backing field, so subscribed handlers are left out if
        /// the object is binary-serialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call does nothing when no handler is attached.
            PropertyChanged?.Invoke(this, eventArgs);
        }
        protected void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
