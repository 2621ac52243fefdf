/*
 * Lets the user edit and save the settings for importing documents from Subiekt nexo. The
 * constructor loads the saved settings and re-points the saved status and payment-form selections
 * at the objects in the lists passed in. Each configuration command opens an editor for one part
 * of the settings and writes the result back into Ustawienia, and each command is enabled only
 * while its matching switch in Ustawienia is on. PrzedZapisem validates the document-type filter
 * and writes the settings only when both checks pass.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.SUBIEKT_NEXO.MODEL;
using DorvaTor.View.COMMON;
using DorvaTor.View.KONFIGURACJA;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public class ParametryImportuZSubiektaNexoViewModel : UstawieniaSubiektNexoViewModelBase
    {
        /// <summary>
        /// The same service and definitions objects are also given to the base constructor; these
        /// copies are what this class's commands use.
        /// </summary>
        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        private ISubiektNexoDefinicjePolWlasnych _subiekt;

        public ParametryImportuZSubiektaNexoViewModel(List<string> sposobyDostawy, List<string> typyDokumentow, List<FormaPlatnosciNexo> formyPlatnosci, List<StatusDokumentuSubiektNexo> dostapneStatusy, IWindowService windowService, ISubiektNexoDefinicjePolWlasnych subiekt, IMessageBoxService messageService) : base(windowService, messageService, subiekt)
        {
            _subiekt = subiekt;
            _messageService = messageService;
            _windowService = windowService;
            DostepneSposobyDostawy = new ObservableCollection<string>(sposobyDostawy);
            DostepneTypyDokumentow = new ObservableCollection<string>(typyDokumentow);
            // Ustawienia must be loaded before the two remapping steps below, because they read
            // the saved selections from it.
            Ustawienia = ParametryImportuZSubiektaNexo.Odczytaj();
            DostepneStatusy = dostapneStatusy.ToObservableCollection();
            // Saved statuses are matched to the available ones by Id and replaced with the
            // available instances, so the selection holds the same objects as DostepneStatusy. Ids
            // no longer offered are dropped: saved Ids {2, 5} with available Ids {1, 2, 3} leave
            // only the available status with Id 2.
            var idZaznaczonychStatusow = Ustawienia.PobierajTylkoZeStatusamiStatusy.Select(x => x.Id).ToList();
            Ustawienia.PobierajTylkoZeStatusamiStatusy = DostepneStatusy.Where(x => idZaznaczonychStatusow.Contains(x.Id)).ToList();
            DostepneFormyPlatnosci = formyPlatnosci.ToObservableCollection();
            // Same Id-based remapping as for statuses: saved payment forms missing from
            // formyPlatnosci are removed from the selection.
            var idWybranychFormPlatnosci = Ustawienia.PobranioweFormyPlatnosci.Select(x => x.Id).ToList();
            Ustawienia.PobranioweFormyPlatnosci = DostepneFormyPlatnosci.Where(x => idWybranychFormPlatnosci.Contains(x.Id)).ToList();
        }

        private ObservableCollection<string> _DostepneTypyDokumentow;

        public ObservableCollection<string> DostepneTypyDokumentow
        {
            get
            {
                return _DostepneTypyDokumentow;
            }
            set
            {
                if (Equals(_DostepneTypyDokumentow, value)) return;

                _DostepneTypyDokumentow = value;

                RaisePropertyChangedEvent(nameof(DostepneTypyDokumentow));
            }
        }

        private ParametryImportuZSubiektaNexo _Ustawienia;

        public ParametryImportuZSubiektaNexo Ustawienia
        {
            get
            {
                return _Ustawienia;
            }
            set
            {
                if (Equals(_Ustawienia, value)) return;

                _Ustawienia = value;

                // Each command property below builds a new RelayCommand whose can-execute check
                // reads Ustawienia. Raising these notifications makes bindings fetch fresh
                // commands that reflect the new settings object.
                RaisePropertyChangedEvent(nameof(KonfiguracjaWartosciPobraniaZUwag));
                RaisePropertyChangedEvent(nameof(KonfiguracjaPolDoWyszukiwaniaAdresuEmail));
                RaisePropertyChangedEvent(nameof(KonfiguracjaPol2DoWyszukiwaniaAdresuEmail));
                RaisePropertyChangedEvent(nameof(KonfiguracjaPolDoWyszukiwaniaTelefonu));
                RaisePropertyChangedEvent(nameof(KonfiguracjaPol2DoWyszukiwaniaTelefonu));
                RaisePropertyChangedEvent(nameof(KonfiguracjaPolDoKwotyPobrania));
                RaisePropertyChangedEvent(nameof(KonfiguracjaRegexowKoduPocztowego));
                RaisePropertyChangedEvent(nameof(Ustawienia));
            }
        }

        private ObservableCollection<string> _DostepneSposobyDostawy;

        public ObservableCollection<string> DostepneSposobyDostawy
        {
            get
            {
                return _DostepneSposobyDostawy;
            }
            set
            {
                if (Equals(_DostepneSposobyDostawy, value)) return;

                _DostepneSposobyDostawy = value;

                RaisePropertyChangedEvent(nameof(DostepneSposobyDostawy));
            }
        }

        private ObservableCollection<FormaPlatnosciNexo> dostepneFormyPlatnosci;

        public ObservableCollection<FormaPlatnosciNexo> DostepneFormyPlatnosci
        {
            get
            {
                return dostepneFormyPlatnosci;
            }
            set
            {
                if (Equals(dostepneFormyPlatnosci, value)) return;

                dostepneFormyPlatnosci = value;

                RaisePropertyChangedEvent(nameof(DostepneFormyPlatnosci));
            }
        }

        private ObservableCollection<StatusDokumentuSubiektNexo> _DostepneStatusy;

        public ObservableCollection<StatusDokumentuSubiektNexo> DostepneStatusy
        {
            get
            {
                return _DostepneStatusy;
            }
            set
            {
                if (Equals(_DostepneStatusy, value)) return;

                _DostepneStatusy = value;
                RaisePropertyChangedEvent(nameof(DostepneStatusy));
            }
        }

        /// <summary>
        /// A new command object is created on every read; this is also true of the other command
        /// properties in this class.
        /// </summary>
        public ICommand KonfiguracjaWartosciPobraniaZUwag
        {
            get
            {
                return new RelayCommand(KonfiguracjaWartosciPobraniaZUwagExecute, CanKonfiguracjaWartosciPobraniaZUwagExecute);
            }
        }

        /// <summary>
        /// Returns false while Ustawienia is null or the notes-based COD switch is off, so the
        /// button stays disabled.
        /// </summary>
        public bool CanKonfiguracjaWartosciPobraniaZUwagExecute()
        {
            return Ustawienia?.PobranieNaPodstawieUwag ?? false;
        }

        public void KonfiguracjaWartosciPobraniaZUwagExecute()
        {
            // GetRange(0, Count) hands the dialog a copy, so edits made there do not reach the
            // stored list unless the user saves.
            var viewModel = new ZarzadzanieListaWartosciViewModel(Ustawienia.PobranieNaPodstawieUwagWartosci.GetRange(0, Ustawienia.PobranieNaPodstawieUwagWartosci.Count));

            _windowService.ShowWindow(viewModel, "Subiekt nexo - pobranie z uwag");
            // CzyZapisany is read right after ShowWindow returns. If the dialog was closed without
            // saving, the stored values stay unchanged. A null result list is stored as an empty
            // list rather than null.
            if (viewModel.CzyZapisany)
            {
                Ustawienia.PobranieNaPodstawieUwagWartosci = viewModel.WyswietloneWartosci?.ToList() ?? new List<string>();
            }
        }

        public ICommand KonfiguracjaPolDoWyszukiwaniaAdresuEmail
        {
            get
            {
                return new RelayCommand(KonfiguracjaPolDoWyszukiwaniaAdresuEmailExecute, CanKonfiguracjaPolDoWyszukiwaniaAdresuEmailExecute);
            }
        }

        public bool CanKonfiguracjaPolDoWyszukiwaniaAdresuEmailExecute()
        {
            return Ustawienia?.SzukajAdresuEmailWPoluWlasnym ?? false;
        }

        public void KonfiguracjaPolDoWyszukiwaniaAdresuEmailExecute()
        {
            // UruchomKonfiguracje receives the current field list and its return value replaces
            // it, so whatever it returns becomes the stored configuration.
            Ustawienia.PolaWlasneDoWyszukiwaniaAdresuEmail = KonfiguracjaPolSubiektNexo.UruchomKonfiguracje(Ustawienia.PolaWlasneDoWyszukiwaniaAdresuEmail, _subiekt, _windowService);
        }

        public ICommand KonfiguracjaPol2DoWyszukiwaniaAdresuEmail
        {
            get
            {
                return new RelayCommand(KonfiguracjaPol2DoWyszukiwaniaAdresuEmailExecute, CanKonfiguracjaPol2DoWyszukiwaniaAdresuEmailExecute);
            }
        }

        public bool CanKonfiguracjaPol2DoWyszukiwaniaAdresuEmailExecute()
        {
            return Ustawienia?.SzukajAdresuEmailWPoluWlasnym2 ?? false;
        }

        public void KonfiguracjaPol2DoWyszukiwaniaAdresuEmailExecute()
        {
            // Only text-type fields are offered for the second e-mail lookup; the helper's result
            // overwrites the stored field selection.
            Ustawienia.SzukajAdresuEmailWPoluWlasnym2Pola = UstawieniaPolWlasnych2(Ustawienia.SzukajAdresuEmailWPoluWlasnym2Pola, _subiekt, new List<TypPola2NexoEnum>() { TypPola2NexoEnum.Tekst });
        }

        public ICommand KonfiguracjaPolDoWyszukiwaniaTelefonu
        {
            get
            {
                return new RelayCommand(KonfiguracjaPolDoWyszukiwaniaTelefonuExecute, CanKonfiguracjaPolDoWyszukiwaniaTelefonuExecute);
            }
        }

        public bool CanKonfiguracjaPolDoWyszukiwaniaTelefonuExecute()
        {
            return Ustawienia?.SzukajTelefonuWPoluWlasnym ?? false;
        }

        public void KonfiguracjaPolDoWyszukiwaniaTelefonuExecute()
        {
            Ustawienia.PolaWlasneDoWyszukiwaniaTelefonu = KonfiguracjaPolSubiektNexo.UruchomKonfiguracje(Ustawienia.PolaWlasneDoWyszukiwaniaTelefonu, _subiekt, _windowService);
        }

        public ICommand KonfiguracjaPol2DoWyszukiwaniaTelefonu
        {
            get
            {
                return new RelayCommand(KonfiguracjaPol2DoWyszukiwaniaTelefonuExecute, CanKonfiguracjaPol2DoWyszukiwaniaTelefonuExecute);
            }
        }

        public bool CanKonfiguracjaPol2DoWyszukiwaniaTelefonuExecute()
        {
            return Ustawienia?.SzukajTelefonuWPoluWlasnym2 ?? false;
        }

        public void KonfiguracjaPol2DoWyszukiwaniaTelefonuExecute()
        {
            // As for e-mail, the second phone lookup is limited to text-type fields.
            Ustawienia.SzukajTelefonuWPoluWlasnym2Pola = UstawieniaPolWlasnych2(Ustawienia.SzukajTelefonuWPoluWlasnym2Pola, _subiekt, new List<TypPola2NexoEnum>() { TypPola2NexoEnum.Tekst });
        }

        public ICommand KonfiguracjaPolDoKwotyPobrania
        {
            get
            {
                return new RelayCommand(KonfiguracjaPolDoKwotyPobraniaExecute, CanKonfiguracjaPolDoKwotyPobraniaExecute);
            }
        }

        public bool CanKonfiguracjaPolDoKwotyPobraniaExecute()
        {
            return Ustawienia?.PobranieZPolaWlasnego ?? false;
        }

        public void KonfiguracjaPolDoKwotyPobraniaExecute()
        {
            // The COD amount source is limited to real-number fields, unlike the text-only e-mail
            // and phone lookups.
            Ustawienia.PobranieZPolaWlasnegoPola = UstawieniaPolWlasnych2(Ustawienia.PobranieZPolaWlasnegoPola, _subiekt, new List<TypPola2NexoEnum>() { TypPola2NexoEnum.LiczbaRzeczywista });
        }

        public ICommand KonfiguracjaRegexowKoduPocztowego
        {
            get
            {
                // This command is always enabled. The cast will throw InvalidCastException if
                // KonfiguracjaPropertyGrid returns an object of another type.
                return new RelayCommand(() =>
                {
                    Ustawienia.WyborAdresu = (UstawieniaWyboruAdresuSubiektNexo)KonfiguracjaPropertyGrid(Ustawienia.WyborAdresu, "Wybieranie kodu pocztowego dla kraju", _messageService);
                }, () => true);
            }
        }
        /// <summary>
        /// The first two checks stop the save by returning false before Zapisz runs. The
        /// delivery-method check only warns and lets the save go ahead. Zapisz runs only after both
        /// hard checks pass.
        /// </summary>
        public override bool PrzedZapisem()
        {
            // Importing without a document-type filter is rejected outright, even if types are
            // selected.
            if (!Ustawienia.OgraniczPobieraneDokumenty)
            {
                _messageService.ShowError("Wymagane jest włączenie filtrowania dokumentów po typie.");
                return false;
            }

            if (!Ustawienia.PobieraneDokumenty.Any())
            {
                _messageService.ShowError("Wymagane jest wybranie conajmniej jednego typu dokumentu.");
                return false;
            }

            // With the delivery filter on and no delivery method chosen, the settings are still
            // saved after the warning.
            if (Ustawienia.OgraniczPobieraneSposobyDostawy && !Ustawienia.PobieraneSposobyDostawy.Any())
            {
                _messageService.Show("Wybrana została opcja filtrowania po sposobie dostawy, ale nie został wybrany żaden sposób dostawy. Dokumenty mogą się nie pokazywać na zestawieniu.", "Uwaga", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            Ustawienia.Zapisz();

            return true;
        }
    }
}
