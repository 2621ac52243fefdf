/*
 * Lists the print definitions for one kind and source, both fixed when the object is built, and
 * loads them from the repository at once. Selecting a definition enables delete, edit and export,
 * whose commands are re-raised on each selection change. Add and edit open
 * DefinicjaWydrukuViewModel in a window through the window service. Edit works on a serialized
 * clone, so the listed item does not change during editing. After the dialog, the list is reloaded
 * only if the editor reports it was saved. Export writes the selected definition's report bytes to
 * a file of the user's choice.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using DevExpress.Mvvm;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.KOLUMNY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE.ENUMS;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE.MODEL;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.WYDRUK_DEFINICJE.VIEWMODEL
{
    public class DefinicjeWydrukowViewModel : UstawieniaViewModelBase
    {
        private readonly Zrodlo _zrodlo;
        private readonly RodzajDefinicjiWydruku _rodzaj;
        private readonly IDefinicjeWydrukowRepository _baza;
        private readonly IEdycjaDefinicjiWydrukuRepository _bazaEdycja;
        private readonly IOpenFileDialogService _openFile;
        private readonly ISaveFileDialogService _saveFile;
        private readonly int _idUzytkownika;
        private readonly IMessageBoxService _messageService;
        private readonly IWindowService _windowService;
        private readonly IUprawnieniaDefinicjiWydrukow _funkcjeAplikacji;

        public DefinicjeWydrukowViewModel(Zrodlo zrodlo, RodzajDefinicjiWydruku rodzaj, IDefinicjeWydrukowRepository baza, IEdycjaDefinicjiWydrukuRepository bazaEdycja,
            ISaveFileDialogService saveFile, IOpenFileDialogService openFile, IWindowService windowService, IMessageBoxService messageService, IUprawnieniaDefinicjiWydrukow funkcjeAplikacji)
        {
            _zrodlo = zrodlo;
            _rodzaj = rodzaj;
            _baza = baza;
            _bazaEdycja = bazaEdycja;
            _openFile = openFile;
            _saveFile = saveFile;
            // The acting user's ID comes from the AdminPrefs singleton, not from a constructor
            // argument, and is passed on to deletes and to the editor.
            _idUzytkownika = AdminPrefs.Instance.GetIdZalogowanego();
            _messageService = messageService;
            _funkcjeAplikacji = funkcjeAplikacji;
            _windowService = windowService;

            WyswietloneDefinicje = new ObservableCollection<DefinicjaWydruku>();
            // Loading runs inside the constructor, so the repository, rodzaj and zrodlo must
            // already be usable here. The load replaces the empty collection set just above.
            WyswietlDefinicjeExecute();
        }

        private ObservableCollection<DefinicjaWydruku> _WyswietloneDefinicje;
        public ObservableCollection<DefinicjaWydruku> WyswietloneDefinicje
        {
            get
            {
                return _WyswietloneDefinicje;
            }

            set
            {

                if (object.Equals(_WyswietloneDefinicje, value))
                {
                    return;
                }

                _WyswietloneDefinicje = value;
                // UsunDefinicje is re-raised when the whole list is replaced, so its binding
                // fetches a fresh command.
                RaisePropertyChanged(Nameof.UsunDefinicje);
                RaisePropertyChanged(Nameof.WyswietloneDefinicje);
            }
        }

        private DefinicjaWydruku _WybranaDefinicja;
        public DefinicjaWydruku WybranaDefinicja
        {
            get
            {
                return _WybranaDefinicja;
            }

            set
            {
                if (object.Equals(_WybranaDefinicja, value))
                {
                    return;
                }

                _WybranaDefinicja = value;
                // Each selection change re-raises the three commands whose CanExecute depends on
                // WybranaDefinicja, so they enable or disable with the selection.
                RaisePropertyChanged(Nameof.UsunDefinicje);
                RaisePropertyChanged(Nameof.EdytujDefinicje);
                RaisePropertyChanged(Nameof.EksportujDefinicje);
                RaisePropertyChanged(Nameof.WybranaDefinicja);
            }
        }

        public ICommand WyswietlDefinicje
        {
            get
            {
                return new RelayCommand(WyswietlDefinicjeExecute, () => true);
            }
        }

        public void WyswietlDefinicjeExecute()
        {
            // The repository filters by this screen's kind and source, and the result replaces the
            // collection wholesale instead of updating it in place.
            var Lista = _baza.GetDefinicjeWydrukow(_rodzaj, _zrodlo);
            WyswietloneDefinicje = Lista.ToObservableCollection();
        }

        public ICommand UsunDefinicje
        {
            get
            {
                return new RelayCommand(UsunDefinicjeExecute, CanUsunDefinicjeExecute);
            }
        }

        public bool CanUsunDefinicjeExecute()
        {
            return WybranaDefinicja != null;
        }

        public void UsunDefinicjeExecute()
        {
            // The delete permission is checked before the user is asked to confirm.
            KontrolaUprawnieniaUzytkownika.Kontroluj(_funkcjeAplikacji.FunkcjaRaportyUsuniecie);
            MessageBoxResult result = _messageService.Show("Czy na pewno chcesz usunąć definicję: " + WybranaDefinicja.Nazwa + "?", "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result == MessageBoxResult.Yes)
            {
                // Deletes by Id under the current user, then updates the local collection without
                // reloading it.
                _baza.UsunDefinicjeWydruku(WybranaDefinicja.Id, _idUzytkownika);
                _messageService.Show("Usunięto definicję", "Usuwanie", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                // Removal must come before clearing the selection, since Remove uses
                // WybranaDefinicja. Setting it to null then disables delete, edit and export
                // through the setter.
                WyswietloneDefinicje.Remove(WybranaDefinicja);
                WybranaDefinicja = null;
            }
        }

        public ICommand DodajDefinicje
        {
            get
            {
                return new RelayCommand(DodajDefinicjeExecute, () => true);
            }
        }

        public void DodajDefinicjeExecute()
        {
            // Adding uses the import permission, the same one the editor's import command checks.
            KontrolaUprawnieniaUzytkownika.Kontroluj(_funkcjeAplikacji.FunkcjaRaportyImport);
            // Passing null makes the editor build a fresh definition with default values.
            WyswietlOknoDefinicji(null);
        }

        public ICommand EdytujDefinicje
        {
            get
            {
                return new RelayCommand(EdytujDefinicjeExecute, CanEdytujDefinicjeExecute);
            }
        }

        public bool CanEdytujDefinicjeExecute()
        {
            return WybranaDefinicja != null;
        }

        public void EdytujDefinicjeExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(_funkcjeAplikacji.FunkcjaRaportyZastapienie);
            // The dialog edits a serialized copy, so cancelling leaves the listed item as it was;
            // saved changes appear only through the reload.
            DefinicjaWydruku staraDefinicja = Serializacja.KlonujSerializujac<DefinicjaWydruku>(WybranaDefinicja);
            WyswietlOknoDefinicji(staraDefinicja);
        }

        public ICommand EksportujDefinicje
        {
            get
            {
                return new RelayCommand(EksportujDefinicjeExecute, CanEksportujDefinicjeExecute);
            }
        }

        public bool CanEksportujDefinicjeExecute()
        {
            return WybranaDefinicja != null;
        }

        public void EksportujDefinicjeExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(_funkcjeAplikacji.FunkcjaRaportyEksport);
            // The suggested file name is the definition name plus ".repx", e.g. "Faktura" becomes
            // "Faktura.repx".
            _saveFile.DefaultFileName = WybranaDefinicja.Nazwa + ".repx";
            if (_saveFile.ShowDialog())
            {
                // WriteAllBytes creates the file or overwrites an existing one with the report
                // bytes.
                System.IO.File.WriteAllBytes(_saveFile.File.GetFullName(), WybranaDefinicja.Raport);
                _messageService.Show("Zapisano definicję w pliku", "Zapisywanie", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        private void WyswietlOknoDefinicji(DefinicjaWydruku definicja)
        {
            // The leading empty string lets the editor offer "no context" next to the warehouse
            // table contexts.
            var listaKonteksty = new List<string> { string.Empty,
                TabMag.DOKUMENTY,
                TabMag.POZYCJE,
                TabMag.POZYCJE_POLACZONE,
                TabMag.POZYCJE_ZDEKOMPLETOWANE,
                TabMag.POZYCJE_ZDEKOMPLETOWANE_POLACZONE
            };
            var listaFormatow = new List<FormatDefinicjiWydruku> { FormatDefinicjiWydruku.PlikRRepx };
            // Kind and source lists hold only this screen's values. A new definition therefore
            // takes them through FirstOrDefault and shows up here after the reload.
            var listaRodzajow = new List<RodzajDefinicjiWydruku> { _rodzaj };
            var listaZrodel = new List<Zrodlo> { _zrodlo };

            var vm = new VIEWMODEL.DefinicjaWydrukuViewModel(_bazaEdycja, definicja,
                _idUzytkownika, listaKonteksty, listaFormatow, listaRodzajow, listaZrodel,
                _messageService, _saveFile, _openFile, _funkcjeAplikacji);
            _windowService.ShowWindow(vm, "Definicja wydruku");
            // CzyZapisany is read right after ShowWindow returns; only when it is true is the list
            // reloaded from the repository.
            if (vm.CzyZapisany)
            {
                WyswietlDefinicjeExecute();
            }
        }

        /// <summary>
        /// This screen has nothing of its own to persist, so saving always reports success.
        /// </summary>
        public override bool PrzedZapisem() { return true; }

    }
}
