/*
 * Edits, for each document completion state, two ordered lists of warehouse operation settings:
 * one for operations before the state change and one for operations after it. The constructor
 * loads the current profile's settings object from the settings store and fills the pickers.
 * PokazOperacjeDlaStanuExecute must run before the add, remove and move commands, because it finds
 * or creates the entry for the chosen state that those commands change. Each list is shown through
 * an ObservableCollection copy. Add and remove change the model list and rebuild the copy, while
 * moves reorder the copy and write it back. PrzedZapisem serializes the whole settings object back
 * to the store.
 */
using DevExpress.Mvvm;
using DorvaTor.Model.MAGAZYN.OPERACJE;
using DorvaTor.Model.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.OPERACJE;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.MAGAZYN.STANY;

namespace DorvaTor.View.MAGAZYN.OPERACJE
{
    public class UstawieniaOperacjiMagazynowychViewModel : UstawieniaZBazyViewModelBase
    {
        /// <summary>
        /// Used only in the constructor, to choose which operation types are offered for the before
        /// and after lists.
        /// </summary>
        private FunkcjeWWersjachMagazyn _funkcjeWWersjach;
        /// <summary>
        /// Neither this nor _zrodlo is read here; both are only passed on to the editor factory in
        /// WyswietlUstawienia.
        /// </summary>
        private IDefinicjeWydrukowRepository _definicjeWydrukow;
        private Zrodlo _zrodlo;
        /// <summary>
        /// The same key is used to read the settings in the constructor and to write them in
        /// PrzedZapisem, so the saved string replaces the profile entry that was loaded.
        /// </summary>
        private RodzajUstawienia _rodzajUstawienia;

        public UstawieniaOperacjiMagazynowychViewModel(IBazaUstawien bazaUstawien, RodzajUstawienia rodzajUstawienia, FunkcjeWWersjachMagazyn funkcjeWWersjach, IDefinicjeWydrukowRepository definicjeWydrukow, Zrodlo zrodlo)
        {
            // Baza must be set before the settings are read through it a few lines below.
            Baza = bazaUstawien;
            _funkcjeWWersjach = funkcjeWWersjach;
            _definicjeWydrukow = definicjeWydrukow;
            _zrodlo = zrodlo;
            _rodzajUstawienia = rodzajUstawienia;

            // The only states offered for picking are those returned by DoZmianyRecznej.
            DostepneStanyDokumentu = StanyDokumentuKompletacjiZMagazynu.DoZmianyRecznej().ToObservableCollection();
            // Going through the property setter also raises PokazOperacjeDlaStanu, so bound views
            // fetch a fresh command.
            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<UstawieniaOperacjiMagazynowych>(_rodzajUstawienia);

            DostepneTypyPrzedZmianaStanu = OperacjeMagazynowe.GetPrzed(_funkcjeWWersjach).Select(x => x.Typ).ToObservableCollection();
            // Preselects the first available type so the add command works without an explicit
            // pick. If the list is empty, FirstOrDefault gives the type's default value.
            WybranyTypOperacjiPrzedZmianaStanu = DostepneTypyPrzedZmianaStanu.FirstOrDefault();

            DostepneTypyPoZmianieStanu = OperacjeMagazynowe.GetPo(_funkcjeWWersjach).Select(x => x.Typ).ToObservableCollection();
            WybranyTypOperacjiPoZmianieStanu = DostepneTypyPoZmianieStanu.FirstOrDefault();
            // Empty lists give bound views a non-null source before any state is shown.
            // PokazOperacjeDlaStanuExecute later replaces both.
            ZapisaneUstawieniaPrzedZmianaStanu = new ObservableCollection<UstawienieOperacjiMagazynowejBase>();
            ZapisaneUstawieniaPoZmianieStanu = new ObservableCollection<UstawienieOperacjiMagazynowejBase>();
        }

        private ObservableCollection<StanKompletacjiDokumentu> dostepneStanyDokumentu;
        public ObservableCollection<StanKompletacjiDokumentu> DostepneStanyDokumentu
        {
            get { return dostepneStanyDokumentu; }
            set { if (Equals(dostepneStanyDokumentu, value)) { return; } dostepneStanyDokumentu = value; this.EmitOnPropertyChanged(nameof(DostepneStanyDokumentu)); }
        }

        private StanKompletacjiDokumentu wybranyStanDokumentu;
        public StanKompletacjiDokumentu WybranyStanDokumentu
        {
            get { return wybranyStanDokumentu; }
            // Changing the state does not load its operations. It only raises
            // PokazOperacjeDlaStanu, and the user must run that command to switch the lists.
            set { if (wybranyStanDokumentu == value) { return; } wybranyStanDokumentu = value; this.EmitOnPropertyChanged(nameof(PokazOperacjeDlaStanu)); this.EmitOnPropertyChanged(nameof(WybranyStanDokumentu)); }
        }

        private UstawieniaOperacjiMagazynowych ustawienia;
        public UstawieniaOperacjiMagazynowych Ustawienia
        {
            get { return ustawienia; }
            set { if (Equals(ustawienia, value)) { return; } ustawienia = value; this.EmitOnPropertyChanged(nameof(PokazOperacjeDlaStanu)); this.EmitOnPropertyChanged(nameof(Ustawienia)); }
        }

        private UstawieniaOperacjiMagazynowychDlaStanu ustawieniaDlaWybranegoStanu;
        public UstawieniaOperacjiMagazynowychDlaStanu UstawieniaDlaWybranegoStanu
        {
            get { return ustawieniaDlaWybranegoStanu; }
            // Each command getter builds a new RelayCommand. Raising a command's name makes
            // bindings read a new instance and evaluate its CanExecute again. This setter
            // therefore raises every command that depends on a state being loaded.
            set
            {
                if (Equals(ustawieniaDlaWybranegoStanu, value))
                {
                    return;
                }

                ustawieniaDlaWybranegoStanu = value;

                this.EmitOnPropertyChanged(nameof(PokazOperacjeDlaStanu));
                this.EmitOnPropertyChanged(nameof(DodajOperacjePrzedZmiana));
                this.EmitOnPropertyChanged(nameof(UsunOperacjePrzedZmianaStanu));
                this.EmitOnPropertyChanged(nameof(PrzesunOperacjePrzedZmianaWGore));
                this.EmitOnPropertyChanged(nameof(PrzesunOperacjePrzedZapisemWDol));
                this.EmitOnPropertyChanged(nameof(DodajOperacjePoZmianie));
                this.EmitOnPropertyChanged(nameof(UsunOperacjePoZmianieStanu));
                this.EmitOnPropertyChanged(nameof(PrzesunOperacjePoZmianieWGore));
                this.EmitOnPropertyChanged(nameof(PrzesunOperacjePoZmianieWDol));
                this.EmitOnPropertyChanged(nameof(UstawieniaDlaWybranegoStanu));
            }
        }

        private ObservableCollection<TypOperacjiMagazynowej> dostepneTypyPrzedZmianaStanu;
        public ObservableCollection<TypOperacjiMagazynowej> DostepneTypyPrzedZmianaStanu
        {
            get { return dostepneTypyPrzedZmianaStanu; }
            set { if (Equals(dostepneTypyPrzedZmianaStanu, value)) { return; } dostepneTypyPrzedZmianaStanu = value; this.EmitOnPropertyChanged(nameof(DostepneTypyPrzedZmianaStanu)); }
        }

        private TypOperacjiMagazynowej wybranyTypOperacjiPrzedZmianaStanu;
        public TypOperacjiMagazynowej WybranyTypOperacjiPrzedZmianaStanu
        {
            get { return wybranyTypOperacjiPrzedZmianaStanu; }
            set { if (wybranyTypOperacjiPrzedZmianaStanu == value) { return; } wybranyTypOperacjiPrzedZmianaStanu = value; this.EmitOnPropertyChanged(nameof(DodajOperacjePrzedZmiana)); this.EmitOnPropertyChanged(nameof(WybranyTypOperacjiPrzedZmianaStanu)); }
        }

        private ObservableCollection<UstawienieOperacjiMagazynowejBase> zapisaneUstawieniaPrzedZmianaStanu;
        public ObservableCollection<UstawienieOperacjiMagazynowejBase> ZapisaneUstawieniaPrzedZmianaStanu
        {
            get { return zapisaneUstawieniaPrzedZmianaStanu; }
            // A new copy can change the selected item's index and the count, so both move commands
            // are raised again.
            set { if (Equals(zapisaneUstawieniaPrzedZmianaStanu, value)) { return; } zapisaneUstawieniaPrzedZmianaStanu = value; this.EmitOnPropertyChanged(nameof(PrzesunOperacjePrzedZmianaWGore)); this.EmitOnPropertyChanged(nameof(PrzesunOperacjePrzedZapisemWDol)); this.EmitOnPropertyChanged(nameof(ZapisaneUstawieniaPrzedZmianaStanu)); }
        }

        private UstawienieOperacjiMagazynowejBase wybraneUstawieniePrzedZmianaStanu;
        public UstawienieOperacjiMagazynowejBase WybraneUstawieniePrzedZmianaStanu
        {
            get { return wybraneUstawieniePrzedZmianaStanu; }
            // The remove guard and both move guards read this selection, so their commands are
            // raised again whenever it changes.
            set { if (Equals(wybraneUstawieniePrzedZmianaStanu, value)) { return; } wybraneUstawieniePrzedZmianaStanu = value; this.EmitOnPropertyChanged(nameof(UsunOperacjePrzedZmianaStanu)); this.EmitOnPropertyChanged(nameof(PrzesunOperacjePrzedZmianaWGore)); this.EmitOnPropertyChanged(nameof(PrzesunOperacjePrzedZapisemWDol)); this.EmitOnPropertyChanged(nameof(WybraneUstawieniePrzedZmianaStanu)); }
        }

        private ObservableCollection<TypOperacjiMagazynowej> dostepneTypyPoZmianieStanu;
        public ObservableCollection<TypOperacjiMagazynowej> DostepneTypyPoZmianieStanu
        {
            get { return dostepneTypyPoZmianieStanu; }
            set { if (Equals(dostepneTypyPoZmianieStanu, value)) { return; } dostepneTypyPoZmianieStanu = value; this.EmitOnPropertyChanged(nameof(DostepneTypyPoZmianieStanu)); }
        }

        private TypOperacjiMagazynowej wybranyTypOperacjiPoZmianieStanu;
        public TypOperacjiMagazynowej WybranyTypOperacjiPoZmianieStanu
        {
            get { return wybranyTypOperacjiPoZmianieStanu; }
            set { if (wybranyTypOperacjiPoZmianieStanu == value) { return; } wybranyTypOperacjiPoZmianieStanu = value; this.EmitOnPropertyChanged(nameof(DodajOperacjePoZmianie)); this.EmitOnPropertyChanged(nameof(WybranyTypOperacjiPoZmianieStanu)); }
        }

        private ObservableCollection<UstawienieOperacjiMagazynowejBase> zapisaneUstawieniaPoZmianieStanu;
        public ObservableCollection<UstawienieOperacjiMagazynowejBase> ZapisaneUstawieniaPoZmianieStanu
        {
            get { return zapisaneUstawieniaPoZmianieStanu; }
            set { if (Equals(zapisaneUstawieniaPoZmianieStanu, value)) { return; } zapisaneUstawieniaPoZmianieStanu = value; this.EmitOnPropertyChanged(nameof(PrzesunOperacjePoZmianieWGore)); this.EmitOnPropertyChanged(nameof(PrzesunOperacjePoZmianieWDol)); this.EmitOnPropertyChanged(nameof(ZapisaneUstawieniaPoZmianieStanu)); }
        }

        private UstawienieOperacjiMagazynowejBase wybraneUstawieniePoZmianeStanu;
        public UstawienieOperacjiMagazynowejBase WybraneUstawieniePoZmianeStanu
        {
            get { return wybraneUstawieniePoZmianeStanu; }
            set { if (Equals(wybraneUstawieniePoZmianeStanu, value)) { return; } wybraneUstawieniePoZmianeStanu = value; this.EmitOnPropertyChanged(nameof(UsunOperacjePoZmianieStanu)); this.EmitOnPropertyChanged(nameof(PrzesunOperacjePoZmianieWGore)); this.EmitOnPropertyChanged(nameof(PrzesunOperacjePoZmianieWDol)); this.EmitOnPropertyChanged(nameof(WybraneUstawieniePoZmianeStanu)); }
        }

        /// <summary>
        /// Set only by WyswietlUstawienia. It holds the operation setting whose editor is currently
        /// shown.
        /// </summary>
        private UstawienieOperacjiMagazynowejBase wybraneUstawienieDoEdycji;
        public UstawienieOperacjiMagazynowejBase WybraneUstawienieDoEdycji
        {
            get { return wybraneUstawienieDoEdycji; }
            set { if (Equals(wybraneUstawienieDoEdycji, value)) { return; } wybraneUstawienieDoEdycji = value; this.EmitOnPropertyChanged(nameof(WybraneUstawienieDoEdycji)); }
        }

        /// <summary>
        /// Filled from the definition of the operation being edited in WyswietlUstawienia.
        /// </summary>
        private ObservableCollection<TypObslugiwanejTransakcji> obslugiwaneRodzajeTransakcji;
        public ObservableCollection<TypObslugiwanejTransakcji> ObslugiwaneRodzajeTransakcji
        {
            get { return obslugiwaneRodzajeTransakcji; }
            set { if (Equals(obslugiwaneRodzajeTransakcji, value)) { return; } obslugiwaneRodzajeTransakcji = value; this.EmitOnPropertyChanged(nameof(ObslugiwaneRodzajeTransakcji)); }
        }

        private OperacjaMagazynowa definicjaWybranejOperacji;
        public OperacjaMagazynowa DefinicjaWybranejOperacji
        {
            get { return definicjaWybranejOperacji; }
            set { if (Equals(definicjaWybranejOperacji, value)) { return; } definicjaWybranejOperacji = value; this.EmitOnPropertyChanged(nameof(DefinicjaWybranejOperacji)); }
        }

        public System.Windows.Input.ICommand PokazOperacjeDlaStanu
        {
            get
            {
                // Always executable. The state it loads is whatever WybranyStanDokumentu holds
                // when it runs.
                return new RelayCommand(() => PokazOperacjeDlaStanuExecute(), () => true);
            }
        }

        public void PokazOperacjeDlaStanuExecute()
        {
            // Takes the first stored entry whose Stan equals the selected state.
            UstawieniaDlaWybranegoStanu = Ustawienia.Ustawienia.FirstOrDefault(x => x.Stan == WybranyStanDokumentu);

            // If no entry exists, a new one is created and appended to Ustawienia.Ustawienia, so
            // it becomes part of the serialized settings even when left empty. Running the command
            // again for the same state finds this entry rather than adding a second one.
            if (UstawieniaDlaWybranegoStanu == null)
            {
                UstawieniaDlaWybranegoStanu = new UstawieniaOperacjiMagazynowychDlaStanu();
                UstawieniaDlaWybranegoStanu.Stan = WybranyStanDokumentu;
                Ustawienia.Ustawienia.Add(UstawieniaDlaWybranegoStanu);
            }

            // Both lists are copied into new collections. These copies are what the views bind to
            // and what the move commands reorder.
            ZapisaneUstawieniaPrzedZmianaStanu = UstawieniaDlaWybranegoStanu.UstawieniaOperacjiPrzedZmianaStanu.ToObservableCollection();
            ZapisaneUstawieniaPoZmianieStanu = UstawieniaDlaWybranegoStanu.UstawieniaOperacjiPoZmianieStanu.ToObservableCollection();
        }

        public System.Windows.Input.ICommand DodajOperacjePrzedZmiana
        {
            get
            {
                // Enabled only after a state has been loaded, since the execute method adds to
                // that state's list.
                return new RelayCommand(() => DodajOperacjePrzedZmianaExecute(), () => UstawieniaDlaWybranegoStanu != null);
            }
        }

        public void DodajOperacjePrzedZmianaExecute()
        {
            // The factory builds a new setting for the selected type, and it goes to the end of
            // the model list.
            UstawienieOperacjiMagazynowejBase ustawienie = UstawienieOperacjiMagazynowejFactory.Get(WybranyTypOperacjiPrzedZmianaStanu);
            UstawieniaDlaWybranegoStanu.UstawieniaOperacjiPrzedZmianaStanu.Add(ustawienie);
            // The copy is rebuilt from the model list, so the new item shows up. Assigning a new
            // instance also raises the move commands.
            ZapisaneUstawieniaPrzedZmianaStanu = UstawieniaDlaWybranegoStanu.UstawieniaOperacjiPrzedZmianaStanu.ToObservableCollection();
        }

        public System.Windows.Input.ICommand UsunOperacjePrzedZmianaStanu
        {
            get
            {
                return new RelayCommand(() => UsunOperacjePrzedZmianaStanuExecute(), () => CanUsunOperacjePrzedZmianaStanuExecute());
            }
        }

        /// <summary>
        /// Removal needs only a selection. Its position in the list does not matter.
        /// </summary>
        public bool CanUsunOperacjePrzedZmianaStanuExecute()
        {
            return WybraneUstawieniePrzedZmianaStanu != null;
        }

        public void UsunOperacjePrzedZmianaStanuExecute()
        {
            // The selected item is removed from the model list first, then the displayed copy is
            // rebuilt from it.
            UstawieniaDlaWybranegoStanu.UstawieniaOperacjiPrzedZmianaStanu.Remove(WybraneUstawieniePrzedZmianaStanu);
            ZapisaneUstawieniaPrzedZmianaStanu = UstawieniaDlaWybranegoStanu.UstawieniaOperacjiPrzedZmianaStanu.ToObservableCollection();
        }

        public System.Windows.Input.ICommand PrzesunOperacjePrzedZmianaWGore
        {
            get
            {
                return new RelayCommand(() => PrzesunOperacjePrzedZmianaWGoreExecute(), () => CanPrzesunOperacjePrzedZmianaWGoreExecute());
            }
        }

        public bool CanPrzesunOperacjePrzedZmianaWGoreExecute()
        {
            // Enabled only when the selected item is not first. Example: with [A, B, C] and A
            // selected, IndexOf is 0, so the command is disabled.
            return WybraneUstawieniePrzedZmianaStanu != null && ZapisaneUstawieniaPrzedZmianaStanu.IndexOf(WybraneUstawieniePrzedZmianaStanu) > 0;
        }

        public void PrzesunOperacjePrzedZmianaWGoreExecute()
        {
            int index = ZapisaneUstawieniaPrzedZmianaStanu.IndexOf(WybraneUstawieniePrzedZmianaStanu);

            if (index > 0)
            {
                // The displayed copy is reordered first and then copied into a new list for the
                // model, so the saved order follows what is shown. Example: [A, B, C] with C at
                // index 2 becomes [A, C, B].
                ZapisaneUstawieniaPrzedZmianaStanu.Move(index, index - 1);

                UstawieniaDlaWybranegoStanu.UstawieniaOperacjiPrzedZmianaStanu = ZapisaneUstawieniaPrzedZmianaStanu.ToList();
            }
        }

        public System.Windows.Input.ICommand PrzesunOperacjePrzedZapisemWDol
        {
            get
            {
                return new RelayCommand(() => PrzesunOperacjePrzedZapisemWDolExecute(), () => CanPrzesunOperacjePrzedZapisemWDolExecute());
            }
        }

        public bool CanPrzesunOperacjePrzedZapisemWDolExecute()
        {
            // Enabled only when the selected item is not last. Example: with three items and C at
            // index 2, 2 < 3 - 1 is false, so the command is disabled.
            return WybraneUstawieniePrzedZmianaStanu != null && ZapisaneUstawieniaPrzedZmianaStanu.IndexOf(WybraneUstawieniePrzedZmianaStanu) < ZapisaneUstawieniaPrzedZmianaStanu.Count - 1;
        }

        public void PrzesunOperacjePrzedZapisemWDolExecute()
        {
            int index = ZapisaneUstawieniaPrzedZmianaStanu.IndexOf(WybraneUstawieniePrzedZmianaStanu);

            if (index < ZapisaneUstawieniaPrzedZmianaStanu.Count - 1)
            {
                // Example: [A, B, C] with A at index 0 is moved to index 1, giving [B, A, C],
                // which then becomes the model list.
                ZapisaneUstawieniaPrzedZmianaStanu.Move(index, index + 1);

                UstawieniaDlaWybranegoStanu.UstawieniaOperacjiPrzedZmianaStanu = ZapisaneUstawieniaPrzedZmianaStanu.ToList();
            }
        }

        public System.Windows.Input.ICommand DodajOperacjePoZmianie
        {
            get
            {
                // Uses the same guard as the before-list add: a state must be loaded first.
                return new RelayCommand(() => DodajOperacjePoZmianieExecute(), () => UstawieniaDlaWybranegoStanu != null);
            }
        }

        public void DodajOperacjePoZmianieExecute()
        {
            // Same flow as the before list: create a setting for the selected type, append it to
            // the model, then rebuild the displayed copy.
            UstawienieOperacjiMagazynowejBase ustawienie = UstawienieOperacjiMagazynowejFactory.Get(WybranyTypOperacjiPoZmianieStanu);
            UstawieniaDlaWybranegoStanu.UstawieniaOperacjiPoZmianieStanu.Add(ustawienie);
            ZapisaneUstawieniaPoZmianieStanu = UstawieniaDlaWybranegoStanu.UstawieniaOperacjiPoZmianieStanu.ToObservableCollection();
        }

        public System.Windows.Input.ICommand UsunOperacjePoZmianieStanu
        {
            get
            {
                return new RelayCommand(() => UsunOperacjePoZmianieStanuExecute(), () => CanUsunOperacjePoZmianieStanuExecute());
            }
        }

        public bool CanUsunOperacjePoZmianieStanuExecute()
        {
            // As with the before list, removal only needs something selected.
            return WybraneUstawieniePoZmianeStanu != null;
        }

        public void UsunOperacjePoZmianieStanuExecute()
        {
            // Removes the item from the after-change model list, then refreshes the copy the views
            // show.
            UstawieniaDlaWybranegoStanu.UstawieniaOperacjiPoZmianieStanu.Remove(WybraneUstawieniePoZmianeStanu);
            ZapisaneUstawieniaPoZmianieStanu = UstawieniaDlaWybranegoStanu.UstawieniaOperacjiPoZmianieStanu.ToObservableCollection();
        }

        public System.Windows.Input.ICommand PrzesunOperacjePoZmianieWGore
        {
            get
            {
                return new RelayCommand(() => PrzesunOperacjePoZmianieWGoreExecute(), () => CanPrzesunOperacjePoZmianieWGoreExecute());
            }
        }

        public bool CanPrzesunOperacjePoZmianieWGoreExecute()
        {
            // Disabled for the first item, so the move never reaches a negative index.
            return WybraneUstawieniePoZmianeStanu != null &&
                ZapisaneUstawieniaPoZmianieStanu.IndexOf(WybraneUstawieniePoZmianeStanu) > 0;
        }

        public void PrzesunOperacjePoZmianieWGoreExecute()
        {
            int index = ZapisaneUstawieniaPoZmianieStanu.IndexOf(WybraneUstawieniePoZmianeStanu);

            if (index > 0)
            {
                // Reorders the displayed copy, then replaces the model's after-change list with a
                // copy of it.
                ZapisaneUstawieniaPoZmianieStanu.Move(index, index - 1);

                UstawieniaDlaWybranegoStanu.UstawieniaOperacjiPoZmianieStanu = ZapisaneUstawieniaPoZmianieStanu.ToList();
            }
        }

        public System.Windows.Input.ICommand PrzesunOperacjePoZmianieWDol
        {
            get
            {
                return new RelayCommand(() => PrzesunOperacjePoZmianieWDolExecute(), () => CanPrzesunOperacjePoZmianieWDolExecute());
            }
        }

        public bool CanPrzesunOperacjePoZmianieWDolExecute()
        {
            // Disabled for the last item. Example: Count 2 with the selection at index 1 gives 1 <
            // 1, which is false.
            return WybraneUstawieniePoZmianeStanu != null && ZapisaneUstawieniaPoZmianieStanu.IndexOf(WybraneUstawieniePoZmianeStanu) < ZapisaneUstawieniaPoZmianieStanu.Count - 1;
        }

        public void PrzesunOperacjePoZmianieWDolExecute()
        {
            int index = ZapisaneUstawieniaPoZmianieStanu.IndexOf(WybraneUstawieniePoZmianeStanu);

            if (index < ZapisaneUstawieniaPoZmianieStanu.Count - 1)
            {
                // Example: [X, Y] with X at index 0 becomes [Y, X], and the model list is replaced
                // to match.
                ZapisaneUstawieniaPoZmianieStanu.Move(index, index + 1);

                UstawieniaDlaWybranegoStanu.UstawieniaOperacjiPoZmianieStanu = ZapisaneUstawieniaPoZmianieStanu.ToList();
            }
        }

        /// <summary>
        /// Returns the editor control for one operation setting and updates the properties shown
        /// next to it: the setting being edited, its operation definition and its supported
        /// transaction kinds.
        /// </summary>
        public System.Windows.Controls.UserControl WyswietlUstawienia(UstawienieOperacjiMagazynowejBase ustawienie)
        {
            // With no setting, the edit selection and definition are cleared and no control is
            // returned.
            if (ustawienie == null)
            {
                WybraneUstawienieDoEdycji = null;
                DefinicjaWybranejOperacji = null;
                return null;
            }

            WybraneUstawienieDoEdycji = ustawienie;
            // The definition is looked up by the setting's type, and the supported transaction
            // kinds are copied from it.
            DefinicjaWybranejOperacji = OperacjeMagazynowe.GetDefinicja(ustawienie.Typ);
            ObslugiwaneRodzajeTransakcji = DefinicjaWybranejOperacji.ObslugiwaneTransakcjie.ToObservableCollection();

            // The factory receives the store, print definitions and source that this view model
            // was constructed with.
            return UstawienieOperacjiMagazynowejViewModelFactory.Get(ustawienie, Baza, _definicjeWydrukow, _zrodlo);
        }

        /// <summary>
        /// Serializes the whole settings object, including every per-state entry created by
        /// PokazOperacjeDlaStanuExecute, and returns the store's result from the update.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return Baza.AktualizujUstawieniaAktualnegoProfilu(_rodzajUstawienia, Serializacja.SerializeObjectToString<UstawieniaOperacjiMagazynowych>(Ustawienia));
        }
    }
}
