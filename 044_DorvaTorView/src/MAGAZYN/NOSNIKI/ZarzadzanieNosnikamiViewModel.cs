/*
 * Manages carriers shown as NosnikDoWyswietlenia rows loaded from IHistoriaNosniki: reloading,
 * adding, editing, deleting and editing barcodes. The commands that need a row check
 * WybranyNosnik. The list and selection setters raise change notifications for those command
 * properties, so bound buttons read fresh commands. Add and edit open EdycjaNosnikaViewModel
 * windows with the carrier types. After a saved edit the whole list is reloaded and the same
 * carrier is selected again by Id. Barcode editing opens a separate editor and then writes the
 * carrier's codes back into the displayed row as one string.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Mvvm.Native;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.KODY_KRESKOWE.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.NOSNIKI;
using DorvaTor.ModelSTD.NOSNIKI.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.KODY_KRESKOWE;

namespace DorvaTor.View.MAGAZYN.NOSNIKI
{
    /// <summary>
    /// Model widoku zarządzania nośnikami
    /// </summary>
    public class ZarzadzanieNosnikamiViewModel : UstawieniaViewModelBase
    {
        private IHistoriaNosniki _baza;
        private IBazaKodowKreskowych _bazaKodowKreskowych;
        private IWindowService _windowService;

        private readonly IMessageBoxService _messageService;

        private TrybOkna _trybPracy;
        public ZarzadzanieNosnikamiViewModel(IHistoriaNosniki baza,
            IWindowService windowService,
            IMessageBoxService messageService,
            IBazaKodowKreskowych bazaKodowKreskowych)
        {
            _baza = baza;
            _windowService = windowService;
            _messageService = messageService;
            _bazaKodowKreskowych = bazaKodowKreskowych;
        }
        /// <summary>
        /// Lista nośników do wyświetlenia
        /// </summary>
        private ObservableCollection<NosnikDoWyswietlenia> _wyswietloneNosniki;
        public ObservableCollection<NosnikDoWyswietlenia> WyswietloneNosniki
        {
            get => _wyswietloneNosniki;
            set
            {
                if (Equals(_wyswietloneNosniki, value))
                    return;

                _wyswietloneNosniki = value;
                // The delete command depends on the list, so it is announced again when the list
                // is replaced.
                RaisePropertyChanged(() => UsunNosnik);
                RaisePropertyChanged(() => WyswietloneNosniki);
            }
        }

        private NosnikDoWyswietlenia _wybranyNosnik;

        public NosnikDoWyswietlenia WybranyNosnik
        {
            get => _wybranyNosnik;
            set
            {
                if (Equals(_wybranyNosnik, value))
                    return;

                _wybranyNosnik = value;
                // Edit, delete and barcode editing all need a selected row, so each is announced
                // again on every change of selection.
                RaisePropertyChanged(() => EdytujNosnik);
                RaisePropertyChanged(() => UsunNosnik);
                RaisePropertyChanged(() => EdytujKodyKreskowe);
                RaisePropertyChanged(() => WybranyNosnik);

            }
        }

        public ICommand WyswietlNosniki
        {
            get
            {
                return new RelayCommand(() => WyswietlNosnikiExecute(), () =>
                {
                    return true;
                });
            }
        }

        public void WyswietlNosnikiExecute()
        {
            // The selection is cleared before reloading, so the old row object does not stay
            // selected against the new list.
            WybranyNosnik = null;
            var noiniki = _baza.PobierzNosniki();
            WyswietloneNosniki = noiniki.ToObservableCollection();
        }

        public ICommand DodajNowyNosnik
        {
            get
            {
                return new RelayCommand(() => DodajNowyNosnikExecute(), () =>
                {
                    return true;
                });
            }
        }

        public void DodajNowyNosnikExecute()
        {
            // A new Nosnik is edited in Nowy mode and is offered every type, unlike the edit path,
            // which filters them. The list is not reloaded after adding.
            Nosnik nosnik = new Nosnik();
            var typyNosnikow = _baza.PobierzTypyNosnika();
            var model = new EdycjaNosnikaViewModel(_baza, _windowService, _messageService, typyNosnikow, nosnik, TrybOkna.Nowy, _bazaKodowKreskowych);
            _windowService.ShowWindow(model, "Dodaj nośnik");
        }

        public ICommand EdytujNosnik
        {
            get
            {
                return new RelayCommand(() => EdytujNosnikExecute(), () =>
                {
                    return WybranyNosnik != null;
                });
            }
        }

        public void EdytujNosnikExecute()
        {
            // The full Nosnik is fetched by Id, because the grid row is only a display projection.
            Nosnik nosnik = _baza.PobierzNosnik(WybranyNosnik.IdNosnika);
            // Only types with CzyWidoczny set are offered when editing.
            var typyNosnikow = _baza.PobierzTypyNosnika().Where(x=>x.CzyWidoczny).ToList();
            var model = new EdycjaNosnikaViewModel(_baza, _windowService, _messageService, typyNosnikow, nosnik, TrybOkna.Edycja, _bazaKodowKreskowych);
            _windowService.ShowWindow(model, "Edytuj nośnik");
            // The reload happens only when the editor reports a save. The null check guards the Id
            // read below.
            if (model.CzyZapisany && WybranyNosnik != null)
            {
                // All carriers are reloaded and the grid list is replaced, so the refreshed row
                // is selected from the new list.
                var idNosnika = WybranyNosnik.IdNosnika;
                var noiniki = _baza.PobierzNosniki();
                WyswietloneNosniki = noiniki.ToObservableCollection();
                // For example, if the edited carrier has Id 7 and the new list holds a row with
                // IdNosnika 7, that row is selected. If no such row exists, the selection becomes
                // null and the row commands are disabled.
                WybranyNosnik = WyswietloneNosniki.FirstOrDefault(x => x.IdNosnika == idNosnika);
            }
        }

        public ICommand UsunNosnik
        {
            get
            {
                return new RelayCommand(() => UsunNosnikExecute(), () =>
                {
                    return WybranyNosnik != null;
                });
            }
        }

        public void UsunNosnikExecute()
        {
            // The dialog's default answer is No, so only an explicit Yes continues.
            MessageBoxResult decyzja = _messageService.Show($"Czy na pewno chcesz usunąć nośnik {WybranyNosnik.Nazwa} typu {WybranyNosnik.NazwaTypu}",
                "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No);
            if (decyzja != MessageBoxResult.Yes)
                return;
            // The store delete runs before the list changes. If it throws, the row and the
            // selection stay as they were, and the error is logged and shown instead of
            // propagating.
            try
            {
                _baza.UsunNosnik(WybranyNosnik.IdNosnika);
                WyswietloneNosniki.Remove(WybranyNosnik);
                // Clearing the selection disables edit, delete and barcode editing through the
                // setter's notifications.
                WybranyNosnik = null;
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                COMMON.BLEDY.WyswietlenieBleduService.Wyswietl(e);
            }

        }

        public ICommand EdytujKodyKreskowe
        {
            get
            {
                return new RelayCommand(() => EdytujKodyKreskoweExecute(), () =>
                {
                    return WybranyNosnik != null;
                });
            }
        }

        public void EdytujKodyKreskoweExecute()
        {
            // The barcode editor is created with the logged-in user's Id.
            WyswietlEdycjeKodowKreskowych okno = new WyswietlEdycjeKodowKreskowych(_bazaKodowKreskowych,
                _messageService,
                _windowService,
                AdminPrefs.Instance.GetIdZalogowanego());

            // The editor is opened for this carrier's Id, and its codes are read from the store
            // again once this call returns.
            okno.DlaObiektu(DorvaTor.ModelSTD.KODY_KRESKOWE.ENUMS.TypObiektuEnum.Nosnik, WybranyNosnik.IdNosnika);

            var listaKodow = _bazaKodowKreskowych.PobierzKodyKreskowe(DorvaTor.ModelSTD.KODY_KRESKOWE.ENUMS.TypObiektuEnum.Nosnik, WybranyNosnik.IdNosnika);
            // If the carrier has no codes, the displayed KodKreskowy text is left as it was.
            if (!listaKodow.Any())
                return;
            var kodyStr = listaKodow.Select(x=>x.Kod).ToList();
            // All of the carrier's codes are passed to Laczenie.ZlaczStringi with ", " as the
            // separator, and the result updates the displayed row without reloading the list.
            WybranyNosnik.KodKreskowy = Laczenie.ZlaczStringi(kodyStr, ", ");

        }

        /// <summary>
        /// This management view has nothing to validate before saving.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
