/*
 * Backs the settings panel for a warehouse-sourced picking source. Each command first runs a
 * permission check, then reads lookup lists through the service held in _subiekt, opens a settings
 * window, and finally raises OnZapisanoUstawienia so listeners know settings may have changed. The
 * connection command rebuilds _subiekt from the stored connection configuration, so every command
 * run afterwards queries through the new instance. GetPanelUstawien builds the view for this
 * object.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.MAGAZYN;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.SUBIEKT_NEXO.MODEL;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.VIEWMODEL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Reflection;
using System.IO;
using DorvaTor.Model.SubiektNexo.FLAGI;
using DorvaTor.Model.SubiektNexo.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.KOPIOWANIE;
using DorvaTor.Model.SubiektNexo.MAGAZYN;
using DorvaTor.Model.SubiektNexo.TOWARY.ENUMS;
using DorvaTor.Model.SubiektNexo.USTAWIENIA;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public class UstawieniaZrodlaKompletacjiZMagazynuSubiektNexoViewModel : UstawieniaZrodlaKompletacjiZMagazynuBase, INotifyPropertyChanged
    {

        /// <summary>
        /// Not readonly because WyswietlUstawieniaPolaczeniaExecute replaces it after the
        /// connection dialog, and every other command uses whichever instance is current at that
        /// moment.
        /// </summary>
        private SubiektNexoService _subiekt;
        private IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private IBazaUstawien _bazaUstawien;
        private IWindowService _windowService;
        private IMessageBoxService _messageService;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Dependencies are stored without checks, so a null argument only shows up when a command
        /// that uses it runs.
        /// </summary>
        public UstawieniaZrodlaKompletacjiZMagazynuSubiektNexoViewModel(
            SubiektNexoService subiekt,
            IBazaUstawienPlikowych bazaUstawienPlikowych,
            IBazaUstawien bazaUstawien,
            IWindowService windowService,
            IMessageBoxService messageService
        )
        {
            _subiekt = subiekt;
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            _bazaUstawien = bazaUstawien;
            _windowService = windowService;
            _messageService = messageService;
        }

        /// <summary>
        /// Each read of this property builds a new RelayCommand, and its CanExecute always returns
        /// true, so the button is never disabled; access is limited only by the permission check
        /// inside the Execute method.
        /// </summary>
        public ICommand WyswietlUstawieniaPolaczenia
        {
            get { return new RelayCommand(WyswietlUstawieniaPolaczeniaExecute, CanWyswietlUstawieniaPolaczeniaExecute); }
        }
        public bool CanWyswietlUstawieniaPolaczeniaExecute()
        {
            return true;
        }
        public void WyswietlUstawieniaPolaczeniaExecute()
        {
            // The permission check runs before any configuration is read or any window is shown,
            // the same order kept in every command below.
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SubiektNexoMagazynUstawieniaPolaczenia);
            // The connection configuration is read from storage and wrapped in Baza so the shared
            // database settings view model can edit it.
            var viewModel = new UstawieniaBazyVIEWModel(new Baza(KonfiguracjaPolaczeniaDoSubiektNexo.Odczytaj()));
            viewModel.UstawIdPomocy("subiekt-nexo-ust-polaczenia");
            var window = new DorvaTor.VIEW.UstawieniaBazyVIEW(viewModel);
            window.ShowDialog();
            // After the modal dialog closes, the configuration is read again and the service is
            // rebuilt whatever the dialog outcome was, so a saved connection takes effect for
            // later commands; the notification is likewise raised unconditionally.
            _subiekt = new SubiektNexoService(KonfiguracjaPolaczeniaDoSubiektNexo.Odczytaj());
            OnZapisanoUstawienia(EventArgs.Empty);
        }

        public ICommand OtworzUstawieniaSfery
        {
            get { return new RelayCommand(OtworzUstawieniaSferyExecute, CanOtworzUstawieniaSferyExecute); }
        }
        public bool CanOtworzUstawieniaSferyExecute()
        {
            return true;
        }
        public void OtworzUstawieniaSferyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SubiektNexoMagazynUstawieniaSfery);
            // The user list is fetched through the current service before the window opens, so
            // this step needs the connection to work.
            List<string> list = _subiekt.PobierzUzytkownikow();
            // The library copying helper is rooted at the folder that holds the running assembly.
            IKopiowanieBibliotekSubiektNexo kopiowanieBibliotek = new KopiowanieBibliotekSubiektNexo(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            KonfiguracjaPolaczeniaDoSubiektNexo konfiguracjaPolaczeniaDoSubiektNexo = KonfiguracjaPolaczeniaDoSubiektNexo.Odczytaj();
            UstawieniaSferyNexoViewModel ustawieniaSferyNexoViewModel = new UstawieniaSferyNexoViewModel(konfiguracjaPolaczeniaDoSubiektNexo.UzytkownikSfery, konfiguracjaPolaczeniaDoSubiektNexo.UstawieniaSfery, list, kopiowanieBibliotek, _messageService);
            _windowService.ShowWindow(ustawieniaSferyNexoViewModel, "SUBIEKT NEXO - SFERA");
            // Only when the window reports a save are the chosen user and settings copied into the
            // configuration read above, written back with Zapisz, and announced; otherwise the
            // stored configuration is left untouched.
            if (ustawieniaSferyNexoViewModel.CzyZapisany)
            {
                konfiguracjaPolaczeniaDoSubiektNexo.UzytkownikSfery = ustawieniaSferyNexoViewModel.WybranyUzytkownik;
                konfiguracjaPolaczeniaDoSubiektNexo.UstawieniaSfery = ustawieniaSferyNexoViewModel.Ustawienia;
                konfiguracjaPolaczeniaDoSubiektNexo.Zapisz();
                OnZapisanoUstawienia(EventArgs.Empty);
            }
        }

        public ICommand PobieraneDokumenty
        {
            get { return new RelayCommand(PobieraneDokumentyExecute, () => { return true; }); }
        }
        public void PobieraneDokumentyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SubiektNexoMagazynUstawieniaPobieranychDokumentow);
            // Warehouses, document types and document statuses are all loaded before the window
            // opens, and the window receives the file settings store rather than the service.
            List<MagazynSubiektNexo> magazyny = _subiekt.PobierzMagazyny2();
            List<string> dokumenty = _subiekt.PobierzTypyDokumentow();
            List<StatusDokumentuSubiektNexo> statusyDokumentu = _subiekt.PobierzStatusyDokumentow();
            var viewModel = new ParametryImportuZSubiektaNexoMagazynViewModel(dokumenty, statusyDokumentu, magazyny, _windowService, _bazaUstawienPlikowych);
            _windowService.ShowWindow(viewModel, "MAGAZYN NEXO - dokumenty");
            // Listeners are notified after the window closes, whether or not anything was saved.
            OnZapisanoUstawienia(EventArgs.Empty);
        }

        public ICommand PobieraneDokumentyDoPodjecia
        {
            get { return new RelayCommand(PobieraneDokumentyDoPodjeciaExecute, () => { return true; }); }
        }
        public void PobieraneDokumentyDoPodjeciaExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SubiektNexoMagazynUstawieniaPodejmowaniaDokumentow);
            // Takes the same document type and status lookups as the downloaded-documents command,
            // but without the warehouse list.
            List<string> dokumenty = _subiekt.PobierzTypyDokumentow();
            List<StatusDokumentuSubiektNexo> statusyDokumentu = _subiekt.PobierzStatusyDokumentow();
            var viewModel = new ParametryPodejmowaniaZSubiektaNexoMagazynViewModel(dokumenty, statusyDokumentu, _windowService, _bazaUstawienPlikowych);
            _windowService.ShowWindow(viewModel, "MAGAZYN NEXO - DOK. POD.");
            OnZapisanoUstawienia(EventArgs.Empty);
        }

        public ICommand PobieraneProdukty
        {
            get { return new RelayCommand(PobieraneProduktyExecute, () => { return true; }); }
        }
        public void PobieraneProduktyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SubiektNexoMagazynUstawieniaPobieranychTowarow);
            // Only the assortment kinds are loaded from the service, and the window gets them
            // together with the file settings store.
            List<RodzajAsortymentuSubiektNexo> rodzajeAsortymentu = _subiekt.PobierzRodzajeAsortymentu();
            var viewModel = new ParametryTowaruSubiektNexoMagazynViewModel(_bazaUstawienPlikowych, rodzajeAsortymentu);
            _windowService.ShowWindow(viewModel, "Magazyn NEXO - produkty");
            OnZapisanoUstawienia(EventArgs.Empty);
        }

        public ICommand KonfigurujPriorytetyzacje
        {
            get { return new RelayCommand(KonfigurujPriorytetyzacjeExecute, CanKonfigurujPriorytetyzacjeExecute); }
        }
        public bool CanKonfigurujPriorytetyzacjeExecute()
        {
            return true;
        }
        public void KonfigurujPriorytetyzacjeExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SubiektNexoMagazynUstawieniaPriorytetyzacji);
            // Flags are loaded up front and handed to the scoring window together with the
            // database settings store.
            List<FlagaSubiektNexo> flagi= _subiekt.PobierzFlagi();
            var viewModel = new UstawieniaPunktacjiSubiektNexoViewModel(_bazaUstawien, _messageService, _windowService, flagi);
            _windowService.ShowWindow(viewModel, "Magazyn NEXO - priorytetyzacja");
            // Unlike the document and product commands, this one notifies listeners only when the
            // window reports a save.
            if (viewModel.CzyZapisany)
            {
                OnZapisanoUstawienia(EventArgs.Empty);
            }
        }

        public ICommand KonfigurujAkcjePoStatusieDokumentu
        {
            get { return new RelayCommand(KonfigurujAkcjePoStatusieDokumentuExecute, () => { return true; }); }
        }
        public void KonfigurujAkcjePoStatusieDokumentuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SubiektNexoMagazynUstawieniaAkcjiPoZmianieStanu);
            // This window receives the service itself instead of prefetched lists, so it reads
            // whatever it needs from the current connection.
            var viewModel = new UstawieniaAkcjiSubiektNexoDlaStatusowMagazynowychViewModel(_bazaUstawien, _messageService, _subiekt);
            _windowService.ShowWindow(viewModel, "Magazyn NEXO - akcje po statusie");
            if (viewModel.CzyZapisany)
            {
                OnZapisanoUstawienia(EventArgs.Empty);
            }
            // This notification is raised whether or not the window reports a save.
            OnZapisanoUstawienia(EventArgs.Empty);
        }

        /// <summary>
        /// Each call creates a new view instance and passes this view model to it.
        /// </summary>
        public override UserControl GetPanelUstawien()
        {
            return new UstawieniaZrodlaKompletacjiZMagazynuSubiektNexoView(this);
        }

        /// <summary>
        /// Uses the null-conditional invoke, so raising the event with no subscribers does nothing.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

    }
}
