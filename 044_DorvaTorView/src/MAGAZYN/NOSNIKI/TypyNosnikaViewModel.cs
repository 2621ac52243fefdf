/*
 * Lists TypNosnika records from an IHistoriaNosniki store and lets the user reload, add, edit and
 * delete them. WyswietlZapisaneTypy fills WyswietloneTypyNosnikow, and the current selection
 * decides whether edit and delete can run. Add and edit open a TypNosnikaViewModel window through
 * IWindowService. Delete asks for confirmation through IMessageBoxService before calling the
 * store. Each command getter returns a new RelayCommand, so the setters raise change notifications
 * for the command properties to make bindings fetch commands whose can-execute state is evaluated
 * again.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using DevExpress.Mvvm.Native;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.KONTENERY;
using DorvaTor.ModelSTD.NOSNIKI.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.MAGAZYN.NOSNIKI
{
    /// <summary>
    /// Model widoku listy typów nośników
    /// </summary>
    public class TypyNosnikaViewModel : UstawieniaViewModelBase
    {
        private IHistoriaNosniki _baza;

        private IWindowService _windowService;

        private readonly IMessageBoxService _messageService;

        private TrybOkna _trybPracy;

        public TypyNosnikaViewModel(IHistoriaNosniki baza,
            IWindowService windowService,
            IMessageBoxService messageService)
        {
            _baza = baza;
            _windowService = windowService;
            _messageService = messageService;
        }

        private bool _czyPodglad;
        /// <summary>
        /// Czy okno musi zostać zapisane jako podgląd tylko do odczytu
        /// </summary>
        public bool CzyPodglad
        {
            get => _czyPodglad;
            set
            {
                if (_czyPodglad == value)
                    return;
                _czyPodglad = value;
                RaisePropertyChanged(() => CzyPodglad);
            }
        }

        private ObservableCollection<TypNosnika> _wyswietloneTypyNosnikow;
        public ObservableCollection<TypNosnika> WyswietloneTypyNosnikow
        {
            get => _wyswietloneTypyNosnikow;
            set
            {
                if (Equals(_wyswietloneTypyNosnikow, value))
                    return;

                _wyswietloneTypyNosnikow = value;
                // When the list is replaced, the delete command is announced again so its binding
                // reads a new command.
                RaisePropertyChanged(() => UsunTypNosnika);
                RaisePropertyChanged(() => WyswietloneTypyNosnikow);
            }
        }

        private TypNosnika _wybranyTypNosnika;
        public TypNosnika WybranyTypNosnika
        {
            get => _wybranyTypNosnika;
            set
            {
                if (Equals(_wybranyTypNosnika, value))
                    return;

                _wybranyTypNosnika = value;
                // Edit and delete can run only while a type is selected, so both are announced
                // again on every change of selection.
                RaisePropertyChanged(() => EdytujTypNosnika);
                RaisePropertyChanged(() => UsunTypNosnika);
                RaisePropertyChanged(() => WybranyTypNosnika);
            }
        }

        public ICommand WyswietlZapisaneTypy
        {
            get
            {
                return new RelayCommand(() => WyswietlZapisaneTypyExecute(), () =>
                {
                    return true;
                });
            }
        }

        public void WyswietlZapisaneTypyExecute()
        {
            var typyNosnikow = _baza.PobierzTypyNosnika();
            // The selection is cleared before the list is replaced, so no item from the old list
            // stays selected.
            WybranyTypNosnika = null;
            WyswietloneTypyNosnikow = typyNosnikow.ToObservableCollection();
        }

        public ICommand DodajTypNosnika
        {
            get
            {
                return new RelayCommand(() => DodajTypNosnikaExecute(), () =>
                {
                    return true;
                });
            }
        }

        public void DodajTypNosnikaExecute()
        {
            // A new TypNosnika is opened in Nowy mode. The list is not reloaded afterwards, so the
            // new type appears only after WyswietlZapisaneTypy runs again.
            var model = new TypNosnikaViewModel(_baza, _messageService, new TypNosnika(), TrybOkna.Nowy);
            _windowService.ShowWindow(model, "Nowy typ nośnika");
        }


        public ICommand EdytujTypNosnika
        {
            get
            {
                return new RelayCommand(() => EdytujTypNosnikaExecute(), () =>
                {
                    return WybranyTypNosnika != null;
                });
            }
        }

        public void EdytujTypNosnikaExecute()
        {
            // The selected type is passed to the editor in Edycja mode.
            var model = new TypNosnikaViewModel(_baza, _messageService, WybranyTypNosnika, TrybOkna.Edycja);
            _windowService.ShowWindow(model, "Edycja typu nośnika");
            if (model.CzyZapisany)
            {
                // After a save, only WybranyTypNosnika is replaced with a copy fetched again by
                // Id. WyswietloneTypyNosnikow keeps its existing entry.
                WybranyTypNosnika = _baza.PobierzTypNosnika(WybranyTypNosnika.Id);
            }
        }

        public ICommand UsunTypNosnika
        {
            get
            {
                return new RelayCommand(() => UsunTypNosnikaExecute(), () =>
                {
                    return WybranyTypNosnika != null;
                });
            }
        }

        public void UsunTypNosnikaExecute()
        {
            // Only an explicit Yes goes on to deletion. Any other answer leaves everything
            // unchanged.
            MessageBoxResult decyzja = _messageService.Show($"Czy na pewno usunąć typ nośnika: '{WybranyTypNosnika.Nazwa}'?", "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (decyzja != MessageBoxResult.Yes)
                return;
            // The store delete runs first with the logged-in user's Id. If it throws, the
            // exception propagates and the row stays in the list.
            _baza.UsunTypNosnika(WybranyTypNosnika.Id, AdminPrefs.Instance.GetIdZalogowanego());
            // The row is removed from the list and the selection is left as it was.
            WyswietloneTypyNosnikow.Remove(WybranyTypNosnika);
        }

        /// <summary>
        /// This list view has nothing to validate before saving.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
