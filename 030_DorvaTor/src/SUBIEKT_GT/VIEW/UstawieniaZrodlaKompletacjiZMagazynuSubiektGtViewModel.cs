/*
 * Holds the commands of the settings panel for the Subiekt GT warehouse picking source. Each
 * command opens one settings dialog, built from data queried through the held SubiektGTService or
 * from stored settings, and then tells the host through OnZapisanoUstawienia that settings may
 * have changed. The connection command replaces that service, so every command run afterwards
 * queries through the new connection. Some commands raise the change event whatever their dialog's
 * outcome; the Sfera, priority and status-action commands raise it only when their dialog view
 * model reports CzyZapisany. GetPanelUstawien hands out a view bound to this same instance.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.MAGAZYN;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.MAGAZYN;
using DorvaTor.View.COMMON;
using DorvaTor.VIEWMODEL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// Settings panel for picking from a Subiekt GT warehouse. Each command runs the permission
    /// check for its own function before any query or dialog, then announces changes to the host
    /// through OnZapisanoUstawienia (the module then reloads the source's settings).
    /// </summary>
    public class UstawieniaZrodlaKompletacjiZMagazynuSubiektGtViewModel : UstawieniaZrodlaKompletacjiZMagazynuBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Not readonly: WyswietlUstawieniaPolaczeniaExecute swaps in a new service, and the other
        /// commands read this field at call time.
        /// </summary>
        private SubiektGTService _subiekt;
        private IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private IBazaUstawien _bazaUstawien;
        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        /// <summary>
        /// The source whose document columns the priority settings offer.
        /// </summary>
        private ZrodloPozycjiDoMagazynuSubiektGt _zrodlo;

        /// <summary>
        /// Raised only through OnPropertyChanged below.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public UstawieniaZrodlaKompletacjiZMagazynuSubiektGtViewModel(
            SubiektGTService subiekt,
            IBazaUstawienPlikowych bazaUstawienPlikowych,
            IBazaUstawien bazaUstawien,
            IWindowService windowService,
            IMessageBoxService messageService,
            ZrodloPozycjiDoMagazynuSubiektGt zrodlo
        )
        {
            _subiekt = subiekt;
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            _bazaUstawien = bazaUstawien;
            _windowService = windowService;
            _messageService = messageService;
            _zrodlo = zrodlo;
        }

        public ICommand WyswietlUstawieniaPolaczenia
        {
            // Every get builds a new RelayCommand whose can-execute is always true, so the button
            // is never disabled; access is decided only by the permission check inside the Execute
            // method.
            get { return new RelayCommand(WyswietlUstawieniaPolaczeniaExecute, () => { return true; }); }
        }
        public void WyswietlUstawieniaPolaczeniaExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SubiektGtMagazynUstawieniaPolaczenia);
            // The dialog edits a database configuration read fresh from KonfiguracjaBazySubiektGT,
            // not the one the current _subiekt was built from; the help id ties the dialog to its
            // help topic.
            new DorvaTor.VIEW.UstawieniaBazyVIEW(new UstawieniaBazyVIEWModel(new BazaSybiektGT(KonfiguracjaBazySubiektGT.Odczytaj()))
            {
                CzyIdPomocy = true,
                IdPomocy = "SubiektGT-ust-polaczenie"
            }).ShowDialog();
            // Rebuilt from the configuration read back, whether or not the dialog saved, so every
            // later command queries Subiekt GT through the current connection settings.
            _subiekt = new SubiektGTService(KonfiguracjaBazySubiektGT.Odczytaj());
            // Raised without checking whether the dialog saved anything.
            OnZapisanoUstawienia(EventArgs.Empty);
        }

        public ICommand OtworzUstawieniaSfery
        {
            get { return new RelayCommand(OtworzUstawieniaSferyExecute, () => { return true; }); }
        }
        public void OtworzUstawieniaSferyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SubiektGtMagazynUstawieniaSfery);
            // Logins come through the current connection, so after a connection change they are
            // read from the new database.
            List<string> loginy = _subiekt.PobierzLoginyUzytkownikow();
            // The Sfera user is kept in the Subiekt GT settings; only its Sfera part changes here.
            UstawieniaSubiektGT ustawienia = UstawieniaSubiektGT.Odczytaj() ?? new UstawieniaSubiektGT();
            // A profile with no Sfera part yet starts from a new default UstawieniaSfery rather
            // than null.
            var viewModel = new UstawieniaSferyViewModel(ustawienia.Sfera ?? new UstawieniaSfery(), loginy);
            new UstawieniaSferyView(viewModel).ShowDialog();
            // On cancel nothing is written and no change is announced; the Sfera part is written
            // back together with the rest of the settings read above.
            if (viewModel.CzyZapisany)
            {
                ustawienia.Sfera = viewModel.Ustawienia;
                ustawienia.Zapisz();
                OnZapisanoUstawienia(EventArgs.Empty);
            }
        }

        public ICommand PobieraneDokumenty
        {
            get { return new RelayCommand(PobieraneDokumentyExecute, () => { return true; }); }
        }
        public void PobieraneDokumentyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SubiektGtMagazynUstawieniaPobieranychDokumentow);
            // Warehouses, flags and categories are read before the dialog opens.
            var viewModel = new UstawieniaPobieraniaDokDoMagazynuSubiektGtViewModel(_subiekt.GetMagazyny2(), _subiekt.GetFlagi(), _subiekt.PobierzKategorie(), _bazaUstawienPlikowych);
            _windowService.ShowWindow(viewModel, "MAGAZYN GT - dokumenty");
            // Raised after ShowWindow returns, whatever the window's outcome; the same holds for
            // the two commands below.
            OnZapisanoUstawienia(EventArgs.Empty);
        }

        public ICommand PobieraneDokumentyDoPodjecia
        {
            get { return new RelayCommand(PobieraneDokumentyDoPodjeciaExecute, () => { return true; }); }
        }
        public void PobieraneDokumentyDoPodjeciaExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SubiektGtMagazynUstawieniaPodejmowanychDokumentow);
            // Unlike the documents window, this one takes no warehouse list: only flags and
            // categories.
            var viewModel = new UstawieniaPodejmowaniaDokDoMagazynuSubiektGtViewModel(_subiekt.GetFlagi(), _subiekt.PobierzKategorie(), _bazaUstawienPlikowych);
            _windowService.ShowWindow(viewModel, "MAGAZYN GT - DOK. POD.");
            OnZapisanoUstawienia(EventArgs.Empty);
        }

        public ICommand PobieraneProdukty
        {
            get { return new RelayCommand(PobieraneProduktyExecute, () => { return true; }); }
        }
        public void PobieraneProduktyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SubiektGtMagazynUstawieniaPobieranychTowarow);
            // Needs no Subiekt GT query; it works on the file-based settings and can show
            // messages.
            var viewModel = new UstawieniaPobieraniaProduktowDoMagazynuViewModel(_bazaUstawienPlikowych, _messageService);
            _windowService.ShowWindow(viewModel, "MAGAZYN GT - produkty");
            OnZapisanoUstawienia(EventArgs.Empty);
        }

        public ICommand KonfigurujPriorytetyzacje
        {
            get { return new RelayCommand(KonfigurujPriorytetyzacjeExecute, () => { return true; }); }
        }
        public void KonfigurujPriorytetyzacjeExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SubiektGtMagazynUstawieniaPriorytetyzacji);
            // Flags come from GetFlagi2, not GetFlagi, and the document columns come from the
            // source held in _zrodlo.
            var viewModel = new UstawieniaPunktacjiSubiektGtViewModel(_messageService, _windowService, _bazaUstawien, _subiekt.GetFlagi2(), _zrodlo.GetKolumnyDokumentow());
            _windowService.ShowWindow(viewModel, "MAGAZYN GT - priorytetyzacja");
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
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SubiektGtMagazynUstawieniaAkcjiPoZmianieStanu);
            // The same service instance is passed as both of the last two arguments.
            var viewModel = new UstawieniaAkcjiSubiektGtDlaStatusowMagazynowychViewModel(_bazaUstawien, _messageService, _subiekt, _subiekt);
            _windowService.ShowWindow(viewModel, "MAGAZYN GT - akcje po statusie");
            if (viewModel.CzyZapisany)
            {
                OnZapisanoUstawienia(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Each call builds a new view bound to this instance, so all panels made from it share its
        /// state and its current _subiekt.
        /// </summary>
        public override UserControl GetPanelUstawien()
        {
            return new UstawieniaZrodlaKompletacjiZMagazynuSubiektGtView(this);
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
