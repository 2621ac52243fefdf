/*
 * View model for viewing or editing a delivery and its internal statuses. The three-argument
 * constructor splits the dictionary values into status kinds and delivery kinds, then copies the
 * delivery's statuses into ListaStatusow. The add, preview, edit and delete commands act only on
 * that working list, opening a StatusView dialog where needed. PrzedZapisem then writes the list
 * back into DaneDostawy. Setters re-raise the command properties so bound buttons pick up fresh
 * commands and re-check whether they can run. The commands rely on _rodzajeStatusu and
 * DaneDostawy, which only the three-argument constructor sets.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.DOSTAWY;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.STATUS;

namespace DorvaTor.View.DOSTAWY.VIEWMODEL
{
    public class DostawaViewModel : UstawieniaViewModelBase
    {
        #region Properties

        /// <summary>
        /// All dictionary values handed to the constructor; only entries whose IdSlownika matches a
        /// known dictionary are used.
        /// </summary>
        private List<WartoscSlownika> _wartosci;
        /// <summary>
        /// Status kinds for deliveries; the first entry becomes the default kind of a new status,
        /// and each dialog gets its own collection built from this list.
        /// </summary>
        private List<WartoscSlownika> _rodzajeStatusu;

        private bool _czyPodglad;

        /// <summary>
        /// Preview mode; every can-execute check begins with !CzyPodglad, so the setter re-raises
        /// each command property to let the buttons update.
        /// </summary>
        public bool CzyPodglad
        {
            get => _czyPodglad ;

            set
            {
                if (_czyPodglad == value)
                    return;

                _czyPodglad = value;
                RaisePropertyChangedEvent(nameof(DodajStatus));
                RaisePropertyChangedEvent(nameof(PodgladStatusu));
                RaisePropertyChangedEvent(nameof(EdytujStatus));
                RaisePropertyChangedEvent(nameof(UsunStatus));
                RaisePropertyChangedEvent(nameof(CzyPodglad));

            }
        }

        private ModelSTD.COMON.StatusWewnetrzny _wybranyStatus;

        #region DaneDostawy
        /// <summary>
        /// dostawa 
        /// </summary>
        private DostawaPelna _daneDostawy;
        /// <summary>
        /// DodajStatus is re-raised because a new status takes its object ID from the delivery.
        /// </summary>
        public DostawaPelna DaneDostawy
        {
            get => _daneDostawy;

            set
            {
                if (Equals(_daneDostawy, value))
                    return;

                _daneDostawy = value;
                RaisePropertyChangedEvent(nameof(DodajStatus));
                RaisePropertyChangedEvent(nameof(DaneDostawy));
            }
        }
        #endregion

        #region RodzajeDostawy
        /// <summary>
        /// lista rodzajów dostawy
        /// </summary>
        private ObservableCollection<WartoscSlownika> _rodzajeDostawy;

        /// <summary>
        /// lista rodzajów dostawy
        /// </summary>
        public ObservableCollection<WartoscSlownika> RodzajeDostawy
        {
            get => _rodzajeDostawy;

            set
            {
                if (Equals(_rodzajeDostawy, value))
                    return;

                _rodzajeDostawy = value;
                RaisePropertyChangedEvent(nameof(RodzajeDostawy));
            }
        }
        #endregion
        #region ListaStatusow
        /// <summary>
        /// lisat statusow dostawy
        /// </summary>
        private ObservableCollection<ModelSTD.COMON.StatusWewnetrzny> _listaStatusow;

        /// <summary>
        /// lista statusu przesyłki
        /// </summary>
        public ObservableCollection<StatusWewnetrzny> ListaStatusow
        {
            get => _listaStatusow;

            set
            {
                if (Equals(_listaStatusow, value))
                    return;

                _listaStatusow = value;
                RaisePropertyChangedEvent(nameof(DodajStatus));
                RaisePropertyChangedEvent(nameof(EdytujStatus));
                RaisePropertyChangedEvent(nameof(UsunStatus));
                RaisePropertyChangedEvent(nameof(ListaStatusow));
            }
        }
        #endregion


        #region WybranyStatus
        /// <summary>
        /// Gets or sets the wybrany status.
        /// </summary>
        public ModelSTD.COMON.StatusWewnetrzny WybranyStatus
        {
            get => _wybranyStatus;

            set
            {
                if (Equals(_wybranyStatus, value))
                    return;

                _wybranyStatus = value;
                RaisePropertyChangedEvent(nameof(PodgladStatusu));
                RaisePropertyChangedEvent(nameof(EdytujStatus));
                RaisePropertyChangedEvent(nameof(UsunStatus));
                RaisePropertyChangedEvent(nameof(WybranyStatus));
            }
        }
        #endregion

        #region Command

        #region Dodaj nowy status
        /// <summary>Gets the DodajStatus command.</summary>
        public ICommand DodajStatus
        {
            // Each read returns a new RelayCommand, so raising DodajStatus hands the binding a
            // fresh command and its CanExecute is asked again.
            get { return new RelayCommand(DodajStatusExecute, CanDodajStatusExecute); }
        }

        /// <summary>
        /// Check if can Execute DodajStatus 
        /// </summary>
        public bool CanDodajStatusExecute()
        {
            return !CzyPodglad;
        }

        /// <summary>
        /// Execute DodajStatus
        /// </summary>
        public void DodajStatusExecute()
        {
            // The permission check for adding a status runs before anything else.
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.DostawaDodanieStatusu);

          
            // The new status is dated today, points at the delivery's ID with object kind Dostawa,
            // and carries audit data for the logged-in user; _rodzajeStatusu[0] needs at least one
            // status kind, otherwise indexing throws.
            var status = new StatusWewnetrzny
            {
                DataStanu = DateTime.Today,
                IdObiektu = DaneDostawy.DaneDostawy.ID,
              
                RodzajObiektu = ModelSTD.COMMON.ENUMS.RodzajObiektu.Dostawa,

                Audyt = new DaneAudytowe(AdminPrefs.Instance.GetIdZalogowanego()),

                Rodzaj = _rodzajeStatusu[0]
            };
            
            // The dialog works directly on the new object, and the status joins the list only if
            // the dialog reports it was saved.
            var viewmodel = new StatusViewModel(status, false, new ObservableCollection<WartoscSlownika>(_rodzajeStatusu));
            var statusView = new StatusView(viewmodel);
            statusView.ShowDialog();

            if(viewmodel.CzyZapisane)
                ListaStatusow.Add(status);
        }
        #endregion

        #region Podglad statusu
        /// Gets the PodgladStatusu command.
        public ICommand PodgladStatusu
        {
            get { return new RelayCommand(PodgladStatusuExecute, CanPodgladStatusuExecute); }
        }

        /// <summary>
        /// Check if can Execute PodgladStatusu 
        /// </summary>
        public bool CanPodgladStatusuExecute()
        {
            return !CzyPodglad && WybranyStatus != null;
        }

        /// <summary>
        /// Execute PodgladStatusu 
        /// </summary>
        public void PodgladStatusuExecute()
        {
            // The preview gets a clone, so nothing done in the dialog reaches the listed status;
            // the flag passed here is true, whereas add and edit pass false.
            var viewmodel =
                new StatusViewModel((StatusWewnetrzny) WybranyStatus.Clone(),
                    true, new ObservableCollection<WartoscSlownika>(_rodzajeStatusu));
            var informacjeView = new StatusView(viewmodel);

            informacjeView.ShowDialog();
        }
        #endregion

        #region Edytuj status
        /// Gets the EdytujStatus command.
        public ICommand EdytujStatus
        {
            get { return new RelayCommand(EdytujStatusExecute, CanEdytujStatusExecute); }
        }

        /// <summary>
        /// Check if can Execute EdytujStatus 
        /// </summary>
        public bool CanEdytujStatusExecute()
        {
            return !CzyPodglad && WybranyStatus != null;
        }

        /// <summary>
        /// Execute EdytujStatus 
        /// </summary>
        public void EdytujStatusExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.DostawaEdycjaStatusu);

            // Editing also works on a clone, so a cancelled dialog leaves the original untouched.
            var status = (StatusWewnetrzny) WybranyStatus.Clone();
            
            var viewmodel = new StatusViewModel(status, false, new ObservableCollection<WartoscSlownika>(_rodzajeStatusu));
            var statusView = new StatusView(viewmodel);
            statusView.ShowDialog();

            if(viewmodel.CzyZapisane)
            {
                // On save the clone's audit is marked as changed by the logged-in user, and it
                // then replaces the original; since it is appended, the edited status moves to the
                // end of the list.
                status.Audyt.Zmienione(AdminPrefs.Instance.GetIdZalogowanego());
                ListaStatusow.Remove(WybranyStatus);
                ListaStatusow.Add(status);
            }
        }
        #endregion

        #region Usuniecie statusu
        /// Gets the UsunStatus command.
        public ICommand UsunStatus
        {
            get { return new RelayCommand(UsunStatusExecute, CanUsunStatusExecute); }
        }

        /// <summary>
        /// Set by PrzedZapisem once the statuses have been written back into the delivery.
        /// </summary>
        private bool _czyZapisane;
        public bool CzyZapisane
        {
            get => _czyZapisane;

            set
            {
                if (_czyZapisane == value)
                    return;

                _czyZapisane = value;
                RaisePropertyChangedEvent(nameof(CzyZapisane));
            }
        }

        /// <summary>
        /// Check if can Execute UsunStatus 
        /// </summary>
        public bool CanUsunStatusExecute()
        {
            // Only statuses whose audit is active can be deleted, so a status already marked
            // deleted cannot be deleted twice.
            return !CzyPodglad && WybranyStatus != null && WybranyStatus.Audyt.CzyAktywny;
        }

        /// <summary>
        /// Execute UsunStatus 
        /// </summary>
        public void UsunStatusExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.DostawaUsuniecieStatusu);

            // A status with ID 0 is removed from the list outright. Any other status stays listed
            // and only has its audit marked deleted, so it is still passed to DaneDostawy in
            // PrzedZapisem.
            if(WybranyStatus.ID == 0)
            {
                ListaStatusow.Remove(WybranyStatus);
                return;
            }

            WybranyStatus.Audyt.Usuniete(AdminPrefs.Instance.GetIdZalogowanego());
        }

        #endregion
        #endregion 



        #endregion

        /// <summary>
        /// Leaves only empty collections; status kinds and delivery data stay unset.
        /// </summary>
        public DostawaViewModel()
        {
            Inicjalizacja();
        }

        public DostawaViewModel(DostawaPelna dostawa, bool czyPodglad, List<WartoscSlownika> wartosci)
        {
            // Inicjalizacja runs first; the assignments below then replace its empty collections.
            Inicjalizacja();

            _wartosci = wartosci;
            // For example, a value whose IdSlownika equals (int)RodzajStatusuDostawy becomes a
            // status kind, one equal to (int)RodzajDostawy becomes a delivery kind, and any other
            // value is ignored.
            _rodzajeStatusu = _wartosci.Where(x => x.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajStatusuDostawy).ToList();

            var rodzajeDostawy = _wartosci.Where(x => x.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajDostawy).ToList();
            RodzajeDostawy = new ObservableCollection<WartoscSlownika>(rodzajeDostawy);

            CzyPodglad = czyPodglad;

            DaneDostawy = dostawa;
            // The new collection copies the delivery's status references, so adding or removing
            // items here does not touch dostawa.Statusy itself.
            ListaStatusow = new ObservableCollection<StatusWewnetrzny>(DaneDostawy.Statusy);
        }

        private void Inicjalizacja()
        {
            ListaStatusow = new ObservableCollection<StatusWewnetrzny>();
            RodzajeDostawy = new ObservableCollection<WartoscSlownika>();
        }

        /// <summary>
        /// Replaces the delivery's status list with a new one, then adds each listed status through
        /// DaneDostawy.DodajStatus in list order, including those marked deleted. It always returns
        /// true, so it never blocks the save.
        /// </summary>
        public override bool PrzedZapisem()
        {
            DaneDostawy.Statusy = new List<StatusWewnetrzny>();
            foreach(var status in ListaStatusow)
                DaneDostawy.DodajStatus(status);

            CzyZapisane = true;

            return true;
        }
    }
}
