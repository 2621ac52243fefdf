/*
 * Edits a group's functions as two lists whose items move between each other: FunkcjeGrupy holds
 * the group's functions and DostepneFunkcje the rest. The data constructor splits the full
 * function list by Id, and four commands move either the selected item or every item from one list
 * to the other. The collection setters also raise change notifications for the command properties,
 * so bindings fetch fresh commands and ask again whether they can run. PrzedZapisem only records
 * the confirmation in CzyZapisane.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.UPRAWNIENIA.VIEWMODEL
{
    public class GrupaViewModel : UstawieniaViewModelBase
    {
        private Grupa _daneGrupy;
        /// <summary>
        /// Starting from the constructor's split, each command moves a function out of one of these
        /// lists and into the other.
        /// </summary>
        private ObservableCollection<Funkcja> _funkcjeGrupy;
        private Funkcja _wybranaFunkcjaGrupy;
        private ObservableCollection<Funkcja> _dostepneFunkcje;
        private Funkcja _wybranaFunkcjaZDostepnych;
        private bool _czyZapisane;

        /// <summary>
        /// Leaves both lists empty and DaneGrupy null.
        /// </summary>
        public GrupaViewModel()
        {
            Inicjalizacja();
        }

        /// <summary>
        /// Copies funkcjeGrupy into a new observable list and puts each function of
        /// wszystkieFunkcje that is not in the group into DostepneFunkcje, matching by Id rather
        /// than by reference. For example, all functions with Ids 1, 2, 3 and a group holding 2
        /// give available functions 1 and 3. Both collections are assigned directly here, so
        /// Inicjalizacja is not called.
        /// </summary>
        public GrupaViewModel(Grupa daneGrupy, List<Funkcja> funkcjeGrupy, List<Funkcja> wszystkieFunkcje)
        {
            DaneGrupy = daneGrupy;

            FunkcjeGrupy = new ObservableCollection<Funkcja>(funkcjeGrupy);
            DostepneFunkcje = new ObservableCollection<Funkcja>();
            foreach (var funkcja in wszystkieFunkcje)
            {
                // The group list is scanned once per function, so the split costs about group size
                // times total size.
                if (funkcjeGrupy.FirstOrDefault(x => x.Id == funkcja.Id) == null)
                {
                    DostepneFunkcje.Add(funkcja);
                }
            }
        }

        private void Inicjalizacja()
        {
            FunkcjeGrupy = new ObservableCollection<Funkcja>();
            DostepneFunkcje = new ObservableCollection<Funkcja>();
        }

        public Grupa DaneGrupy
        {
            get => _daneGrupy;
            set
            {
                if (Equals(_daneGrupy, value))
                {
                    return;
                }
                _daneGrupy = value;
                OnPropertyChanged(nameof(DaneGrupy));
            }
        }

        public ObservableCollection<Funkcja> FunkcjeGrupy
        {
            get => _funkcjeGrupy;
            set
            {
                if (Equals(_funkcjeGrupy, value))
                {
                    return;
                }
                _funkcjeGrupy = value;
                // The command properties are announced along with the list because each getter
                // builds a new RelayCommand; reading it again lets bound controls pick up the
                // current state.
                OnPropertyChanged(nameof(DodajFunkcjeDoGrupy));
                OnPropertyChanged(nameof(DodajWszystkieFunkcjeDoGrupy));
                OnPropertyChanged(nameof(UsunFunkcjeZGrupy));
                OnPropertyChanged(nameof(UsunWszystkieFunkcjeZGrupy));
                OnPropertyChanged(nameof(FunkcjeGrupy));
            }
        }

        public Funkcja WybranaFunkcjaGrupy
        {
            get => _wybranaFunkcjaGrupy;
            set
            {
                if (Equals(_wybranaFunkcjaGrupy, value))
                {
                    return;
                }
                _wybranaFunkcjaGrupy = value;
                // Of the commands, only the remove-one command depends on this selection, so only
                // it is announced again.
                OnPropertyChanged(nameof(UsunFunkcjeZGrupy));
                OnPropertyChanged(nameof(WybranaFunkcjaGrupy));
            }
        }

        public ObservableCollection<Funkcja> DostepneFunkcje
        {
            get => _dostepneFunkcje;
            set
            {
                if (Equals(_dostepneFunkcje, value))
                {
                    return;
                }
                _dostepneFunkcje = value;
                OnPropertyChanged(nameof(DodajFunkcjeDoGrupy));
                OnPropertyChanged(nameof(DodajWszystkieFunkcjeDoGrupy));
                OnPropertyChanged(nameof(UsunFunkcjeZGrupy));
                OnPropertyChanged(nameof(UsunWszystkieFunkcjeZGrupy));
                OnPropertyChanged(nameof(DostepneFunkcje));
            }
        }

        public Funkcja WybranaFunkcjaZDostepnych
        {
            get => _wybranaFunkcjaZDostepnych;
            set
            {
                if (Equals(_wybranaFunkcjaZDostepnych, value))
                {
                    return;
                }
                _wybranaFunkcjaZDostepnych = value;
                // Of the commands, only the add-one command depends on this selection.
                OnPropertyChanged(nameof(DodajFunkcjeDoGrupy));
                OnPropertyChanged(nameof(WybranaFunkcjaZDostepnych));
            }
        }

        public bool CzyZapisane
        {
            get => _czyZapisane;
            set
            {
                if (_czyZapisane == value)
                {
                    return;
                }
                _czyZapisane = value;
                OnPropertyChanged(nameof(CzyZapisane));
            }
        }

        public ICommand DodajFunkcjeDoGrupy
        {
            // A new command object is created on every read, and its can-execute check reads the
            // selection at the moment it is asked.
            get => new RelayCommand(DodajFunkcjeDoGrupyExecute, CanDodajFunkcjeDoGrupyExecute);
        }

        public bool CanDodajFunkcjeDoGrupyExecute()
        {
            return WybranaFunkcjaZDostepnych != null;
        }

        public void DodajFunkcjeDoGrupyExecute()
        {
            // Moves the selected function: it is added to the group first, then removed from the
            // available list.
            FunkcjeGrupy.Add(WybranaFunkcjaZDostepnych);
            DostepneFunkcje.Remove(WybranaFunkcjaZDostepnych);
        }

        public ICommand DodajWszystkieFunkcjeDoGrupy
        {
            get => new RelayCommand(DodajWszystkieFunkcjeDoGrupyExecute, CanDodajWszystkieFunkcjeDoGrupyExecute);
        }

        /// <summary>
        /// Always enabled; with an empty available list, the execute simply moves nothing.
        /// </summary>
        public bool CanDodajWszystkieFunkcjeDoGrupyExecute()
        {
            return true;
        }

        public void DodajWszystkieFunkcjeDoGrupyExecute()
        {
            // The available list is not changed during the loop; afterwards a new empty collection
            // is assigned, which runs the setter and its notifications.
            foreach (var funkcja in DostepneFunkcje)
            {
                FunkcjeGrupy.Add(funkcja);
            }
            DostepneFunkcje = new ObservableCollection<Funkcja>();
        }

        public ICommand UsunFunkcjeZGrupy
        {
            get => new RelayCommand(UsunFunkcjeZGrupyExecute, CanUsunFunkcjeZGrupyExecute);
        }

        public bool CanUsunFunkcjeZGrupyExecute()
        {
            return WybranaFunkcjaGrupy != null;
        }

        public void UsunFunkcjeZGrupyExecute()
        {
            // Mirror of the add-one move: the selected function goes back to the available list,
            // then leaves the group.
            DostepneFunkcje.Add(WybranaFunkcjaGrupy);
            FunkcjeGrupy.Remove(WybranaFunkcjaGrupy);
        }

        public ICommand UsunWszystkieFunkcjeZGrupy
        {
            get => new RelayCommand(UsunWszystkieFunkcjeZGrupyExecute, CanUsunWszystkieFunkcjeZGrupyExecute);
        }

        public bool CanUsunWszystkieFunkcjeZGrupyExecute()
        {
            return true;
        }

        public void UsunWszystkieFunkcjeZGrupyExecute()
        {
            // Same pattern as adding all, in the other direction: every group function is copied
            // over, then a new empty group list is assigned.
            foreach (var funkcja in FunkcjeGrupy)
            {
                DostepneFunkcje.Add(funkcja);
            }
            FunkcjeGrupy = new ObservableCollection<Funkcja>();
        }

        /// <summary>
        /// Sets CzyZapisane, which anyone holding this view model can read afterwards, and always
        /// returns true.
        /// </summary>
        public override bool PrzedZapisem()
        {
            CzyZapisane = true;
            return true;
        }
    }
}
