/*
 * Edits a single print definition, either one passed in or a new one built with default values.
 * The import command checks the import permission, lets the user pick a file, and stores its bytes
 * as the report content. It fills in the name from the file only when the name is blank.
 * PrzedZapisem persists the definition by its Id: a positive Id updates it, and zero adds it. The
 * lists of allowed contexts, formats, kinds and sources are copied into observable collections for
 * binding.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Mvvm;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE.ENUMS;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE.MODEL;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using File = System.IO.File;

namespace DorvaTor.View.WYDRUK_DEFINICJE.VIEWMODEL
{
    public class DefinicjaWydrukuViewModel : UstawieniaViewModelBase
    {
        private IEdycjaDefinicjiWydrukuRepository _repository;

        private int _idUzytkownika;

        private IMessageBoxService _messageService;
        private ISaveFileDialogService _saveFile;
        private IOpenFileDialogService _openFile;
        private readonly IUprawnieniaDefinicjiWydrukow _funkcjeAplikacji;

        private DefinicjaWydruku _Definicja;
        public DefinicjaWydruku Definicja
        {
            get
            {
                return _Definicja;
            }

            set
            {
                if (object.Equals(_Definicja, value))
                {
                    return;
                }

                _Definicja = value;
                // ImportujDefinicje is rebuilt on each get, so raising its change makes the view
                // pick up a fresh command for the new definition.
                RaisePropertyChanged(Nameof.ImportujDefinicje);
                RaisePropertyChanged(Nameof.Definicja);
            }
        }

        private ObservableCollection<string> _DostepneKonteksty;
        public ObservableCollection<string> DostepneKonteksty
        {
            get
            {
                return _DostepneKonteksty;
            }

            set
            {
                if (object.Equals(_DostepneKonteksty, value))
                {
                    return;
                }

                _DostepneKonteksty = value;
                RaisePropertyChanged(Nameof.DostepneKonteksty);
            }
        }

        private ObservableCollection<FormatDefinicjiWydruku> _DostepneFormaty;
        public ObservableCollection<FormatDefinicjiWydruku> DostepneFormaty
        {
            get
            {
                return _DostepneFormaty;
            }

            set
            {
                if (object.Equals(_DostepneFormaty, value))
                {
                    return;
                }

                _DostepneFormaty = value;
                RaisePropertyChanged(Nameof.DostepneFormaty);
            }
        }

        private ObservableCollection<RodzajDefinicjiWydruku> _dostepneRodzaje;
        public ObservableCollection<RodzajDefinicjiWydruku> DostepneRodzaje
        {
            get
            {
                return _dostepneRodzaje;
            }

            set
            {
                if (object.Equals(_dostepneRodzaje, value))
                {
                    return;
                }

                _dostepneRodzaje = value;
                RaisePropertyChanged(Nameof.DostepneRodzaje);
            }
        }

        private ObservableCollection<Zrodlo> _dostepneZrodla;
        public ObservableCollection<Zrodlo> DostepneZrodla
        {
            get
            {
                return _dostepneZrodla;
            }

            set
            {
                if (object.Equals(_dostepneZrodla, value))
                {
                    return;
                }

                _dostepneZrodla = value;
                RaisePropertyChanged(Nameof.DostepneZrodla);
            }
        }

        public ICommand ImportujDefinicje
        {
            get
            {
                return new RelayCommand(ImportujDefinicjeExecute, () => true);
            }
        }

        public void ImportujDefinicjeExecute()
        {
            // The permission check comes before the file dialog, so no file is opened or read
            // until it has run.
            KontrolaUprawnieniaUzytkownika.Kontroluj(_funkcjeAplikacji.FunkcjaRaportyImport);

            // Short-circuits in order: a cancelled dialog, no selected file, or a file that no
            // longer exists leave the definition untouched and show no message.
            if (_openFile.ShowDialog() && _openFile.File != null && _openFile.File.Exists)
            {
                // The whole file is read into memory and replaces any earlier report content.
                Definicja.Raport = File.ReadAllBytes(_openFile.File.GetFullName());
                // A name is kept unless it is empty or whitespace. A new definition starts as
                // "Nowy raport...", so importing "faktura.repx" keeps that placeholder, while a
                // cleared name becomes "faktura.repx".
                if (string.IsNullOrWhiteSpace(Definicja.Nazwa))
                {
                    Definicja.Nazwa = _openFile.File.Name;
                }

                _messageService.Show("Dodano definicję raportu", "Dodawanie", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        public DefinicjaWydrukuViewModel(IEdycjaDefinicjiWydrukuRepository repository, DefinicjaWydruku definicja, int idUzytkownika,
            List<string> konteksty, List<FormatDefinicjiWydruku> dostepneFormaty, List<RodzajDefinicjiWydruku> dostepneRodzaje, List<Zrodlo> dostepneZrodla,
            IMessageBoxService messageService, ISaveFileDialogService saveFile, IOpenFileDialogService openFile, IUprawnieniaDefinicjiWydrukow funkcjeAplikacji)
        {
            _repository = repository;

            _idUzytkownika = idUzytkownika;
            _messageService = messageService;
            _saveFile = saveFile;
            _openFile = openFile;
            _funkcjeAplikacji = funkcjeAplikacji;

            // A new definition gets a Guid in "N" form (32 hex digits, no hyphens) as its report
            // ID and the first entry of each list. An empty list yields its element type's default
            // there.
            Definicja = definicja ?? new DefinicjaWydruku
            {
                IdRaportu = Guid.NewGuid().ToString("N"),
                Zrodlo = dostepneZrodla.FirstOrDefault(),
                Rodzaj = dostepneRodzaje.FirstOrDefault(),
                Format = dostepneFormaty.FirstOrDefault(),
                Nazwa = "Nowy raport..."
            };

            // The observable collections are built from the lists passed in, and the caller's
            // lists are not bound directly.
            DostepneKonteksty = konteksty.ToObservableCollection();
            DostepneFormaty = dostepneFormaty.ToObservableCollection();
            DostepneRodzaje = dostepneRodzaje.ToObservableCollection();
            DostepneZrodla = dostepneZrodla.ToObservableCollection();
        }

        public override bool PrzedZapisem()
        {
            // An Id above zero means the definition is stored already and is updated under the
            // given user.
            if (Definicja.Id > 0)
            {
                _repository.EdytujDefinicjeWydruku(Definicja, _idUzytkownika);
            }
            else if (Definicja.Id == 0)
            {
                // Id zero is treated as a new definition and added.
                _repository.DodajDefinicjeWydruku(Definicja, _idUzytkownika);
            }

            // Returns true whatever the Id, so a negative Id saves nothing but still reports
            // success.
            return true;
        }
    }
}
