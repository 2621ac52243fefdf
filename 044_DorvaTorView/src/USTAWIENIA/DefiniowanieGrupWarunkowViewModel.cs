    /*
     * Lets the user browse, add, edit and delete the IGrupaWarunkow groups of an
     * IDefinicjeGrupWarunkow source as one settings page. The constructor copies the source's
     * groups into an observable list, and every command works only on that list and on the current
     * selection. Add and edit open a GrupaWarunkowViewModel in a window and change the list only
     * when that dialog reports CzyZapisany; delete asks for confirmation first. Nothing reaches
     * the source until PrzedZapisem passes the whole list back to Zapisz.
     */
    using DevExpress.Mvvm.Native;
    using DorvaTor.Model.INTERFEJSY;
    using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
    using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
    using DorvaTor.View.COMMON;
    using DorvaTor.View.COMMON.BASE;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Input;

    namespace DorvaTor.View.USTAWIENIA
    {
        public class DefiniowanieGrupWarunkowViewModel : UstawieniaViewModelBase
        {
            private readonly IDefinicjeGrupWarunkow _zrodlo;
            private readonly IMessageBoxService _messageService;
            private readonly IWindowService _windowService;

            public DefiniowanieGrupWarunkowViewModel(
                IDefinicjeGrupWarunkow zrodlo,
                IMessageBoxService messageService,
                IWindowService windowService)
            {
                // Each dependency is checked before any use, so a missing one throws
                // ArgumentNullException and no groups are loaded.
                _zrodlo = zrodlo ?? throw new ArgumentNullException(nameof(zrodlo));
                _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
                _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));

                // The list is filled once here and nothing reloads it from the source later, so it
                // holds all pending additions, edits and removals until PrzedZapisem.
                WyswietloneGrupy = _zrodlo.GetGrupy().ToObservableCollection();
            }

            private ObservableCollection<IGrupaWarunkow> wyswietloneGrupy;
            public ObservableCollection<IGrupaWarunkow> WyswietloneGrupy
            {
                get
                {
                    return wyswietloneGrupy;
                }

                set
                {
                    if (Equals(wyswietloneGrupy, value))
                    {
                        return;
                    }

                    wyswietloneGrupy = value;
                    // Each read of a command property builds a new RelayCommand, so announcing the
                    // commands as changed lets bound controls fetch one whose CanExecute sees the
                    // new state.
                    OnPropertyChanged(() => DodajNowaGrupe);
                    OnPropertyChanged(() => EdytuGrupe);
                    OnPropertyChanged(() => UsunWybranaGrupe);
                    OnPropertyChanged(() => WyswietloneGrupy);
                }
            }

            private IGrupaWarunkow wybranaGrupa;
            public IGrupaWarunkow WybranaGrupa
            {
                get
                {
                    return wybranaGrupa;
                }

                set
                {
                    if (Equals(wybranaGrupa, value))
                    {
                        return;
                    }

                    wybranaGrupa = value;
                    // Edit and delete are enabled only while a group is selected, so their
                    // commands are re-announced whenever the selection changes.
                    OnPropertyChanged(() => EdytuGrupe);
                    OnPropertyChanged(() => UsunWybranaGrupe);
                    OnPropertyChanged(() => WybranaGrupa);
                }
            }

            public ICommand DodajNowaGrupe => new RelayCommand(DodajNowaGrupeExecute, () => true);
            public void DodajNowaGrupeExecute()
            {
                var nowaGrupa = _zrodlo.UtworzNowaGrupe();
                var viewModel = new GrupaWarunkowViewModel(_zrodlo, _messageService, nowaGrupa, _windowService);
                // CzyZapisany is read right after ShowWindow returns, so this flow relies on the
                // dialog having closed by then.
                _windowService.ShowWindow(viewModel, "Dodawanie grupy");
                if (viewModel.CzyZapisany)
                {
                    // The dialog's Grupa is added rather than the local nowaGrupa, so whatever
                    // object the dialog ended with is the one listed.
                    WyswietloneGrupy.Add(viewModel.Grupa);
                }
            }

            public ICommand EdytuGrupe => new RelayCommand(EdytuGrupeExecute, () => WybranaGrupa != null);
            public void EdytuGrupeExecute()
            {
                // The dialog edits a clone, so cancelling leaves the listed group untouched.
                var grupa = WybranaGrupa.Clone();
                var viewModel = new GrupaWarunkowViewModel(_zrodlo, _messageService, grupa, _windowService);
                _windowService.ShowWindow(viewModel, "Dodawanie grupy");
                if (viewModel.CzyZapisany)
                {
                    // The saved copy replaces the original at the same position, and the selection
                    // then moves to the copy so the UI keeps pointing at the replaced entry.
                    var indeks = WyswietloneGrupy.IndexOf(WybranaGrupa);
                    WyswietloneGrupy[indeks] = viewModel.Grupa;
                    WybranaGrupa = WyswietloneGrupy[indeks];
                }
            }

            public ICommand UsunWybranaGrupe => new RelayCommand(UsunWybranaGrupeExecute, () => WybranaGrupa != null);
            public void UsunWybranaGrupeExecute()
            {
                // Any answer other than Yes leaves the list as it is.
                if (_messageService.ShowQuestion("Czy na pewno usunąć wybraną grupę: " + WybranaGrupa.NazwaGrupy + "?", "Usuwanie") != System.Windows.MessageBoxResult.Yes)
                {
                    return;
                }
                WyswietloneGrupy.Remove(WybranaGrupa);
            }

            public override bool PrzedZapisem()
            {
                // The whole list is written in one call, so removed groups are simply absent from
                // it; the method always returns true.
                _zrodlo.Zapisz(WyswietloneGrupy.ToList());
                return true;
            }
        }
    }
