/*
 * A view model that edits document scoring settings for Subiekt GT. The constructor loads those
 * settings from the current profile of the settings store. Three commands each open a dialog for
 * one part of the settings: flags, completion deadlines, or conditions on document columns. A
 * dialog's result replaces that part of the settings only when the dialog reports it was saved.
 * PrzedZapisem serializes the whole settings object to a string and writes it back to the same
 * profile entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.MAGAZYN;
using DorvaTor.SUBIEKT_GT.INTERFEJSY.MAGAZYN;
using DorvaTor.SUBIEKT_GT.MODEL.FLAGI;
using DorvaTor.SUBIEKT_GT.MODEL.MAGAZYN;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.MAGAZYN;
using DorvaTor.View.MAGAZYN.PODJECIE;
using DorvaTor.View.MAGAZYN.PRIORYTET;
using DorvaTor.ModelSTD.MAGAZYN;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    [Serializable]
    public class UstawieniaPunktacjiSubiektGtViewModel : UstawieniaZBazyViewModelBase
    {
        /// <summary>
        /// The message box and window services are passed on to each dialog view model, so the
        /// dialogs use the same services as this one.
        /// </summary>
        private IMessageBoxService _messageService;
        private IWindowService _windowService;
        private List<FlagaSubiektGt> _dostepneFlagi;
        private List<string> _dostepneKolumnyDokumentow;

        #region Konstruktor

        public UstawieniaPunktacjiSubiektGtViewModel(IMessageBoxService messageService,
            IWindowService windowService,
            IBazaUstawien bazaUstawien,
            List<FlagaSubiektGt> dostepneFlagi,
            List<string> kolumnyDokumentow)
        {
            _messageService = messageService;
            _windowService = windowService;
            // Baza must be assigned before the next lines, because loading Ustawienia reads from
            // it.
            Baza = bazaUstawien;
            _dostepneKolumnyDokumentow = kolumnyDokumentow;
            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<UstawieniaPunktacjiSubiektGt>(RodzajUstawienia.SubiektGtPunktacjaDokumentu);
            _dostepneFlagi = dostepneFlagi;
        }

        #endregion // Konstruktor

        #region Właściwości

        private UstawieniaPunktacjiSubiektGt _ustawienia;

        public UstawieniaPunktacjiSubiektGt Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // The Equals check skips change notifications when the same settings object is
                // assigned again.
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                // The command properties build a new RelayCommand on every read. Re-raising their
                // change notifications makes bindings fetch commands whose can-execute checks read
                // the new settings.
                OnPropertyChanged(() => KonfigurujPunktacjeFlag);
                OnPropertyChanged(() => KonfigurujPunktacjeTerminow);
                OnPropertyChanged(() => KonfigurujPunktacjePoKolumnach);
                OnPropertyChanged(() => Ustawienia);
            }
        }

        #endregion // Właściwości

        #region Komendy

        #region KonfigurujPunktacjeFlag

        public ICommand KonfigurujPunktacjeFlag
        {
            get { return new RelayCommand(KonfigurujPunktacjeFlagExecute, CanKonfigurujPunktacjeFlagExecute); }
        }

        public bool CanKonfigurujPunktacjeFlagExecute()
        {
            return Ustawienia.CzyNaliczanieDlaFlag;
        }

        public void KonfigurujPunktacjeFlagExecute()
        {
            // GetRange(0, Count) gives the dialog a new list holding the same flag objects. If the
            // dialog is cancelled, Ustawienia.Flagi keeps its previous membership.
            var vm = new PunktacjaFlagSubiektGtViewModel(Ustawienia.Flagi.GetRange(0, Ustawienia.Flagi.Count), _dostepneFlagi, _messageService);
            _windowService.ShowWindow(vm, "Subiekt GT - punktacja flag");
            if (vm.CzyZapisany)
            {
                // The saved list replaces the stored one as a new list copied from the dialog's
                // collection.
                Ustawienia.Flagi = vm.DostepnePunktacje.ToList();
            }
        }

        #endregion // KonfigurujPunktacjeFlag

        #region KonfigurujPunktacjeTerminow

        public ICommand KonfigurujPunktacjeTerminow
        {
            get { return new RelayCommand(KonfigurujPunktacjeTerminowExecute, CanKonfigurujPunktacjeTerminowExecute); }
        }

        public bool CanKonfigurujPunktacjeTerminowExecute()
        {
            return Ustawienia.CzyNaliczanieDlaTerminow;
        }

        public void KonfigurujPunktacjeTerminowExecute()
        {
            // Each stored deadline entry is cast to the general PunktacjaTerminuRealizacji type
            // that the shared dialog works with.
            var terminy = Ustawienia.TerminRealizacji.GetRange(0, Ustawienia.TerminRealizacji.Count).Select(x => (PunktacjaTerminuRealizacji)x).ToList();
            var vm = new PunktacjaTerminuRealizacjiViewModel(_messageService, terminy);
            _windowService.ShowWindow(vm, "Subiekt GT - punktacja terminów");
            if (vm.CzyZapisany)
            {
                // On save, each entry the dialog shows is wrapped back into the Subiekt GT type
                // through that type's constructor.
                Ustawienia.TerminRealizacji = vm.WyswietlonePunktacje.Select(x => new PunktacjaTerminuRealizacjiSubiektGt(x)).ToList();
            }
        }

        #endregion // KonfigurujPunktacjeTerminow

        #region KonfigurujPunktacjePoKolumnach

        public ICommand KonfigurujPunktacjePoKolumnach
        {
            // This command is enabled only while NaliczaniePoZawartosci is set in the current
            // settings.
            get { return new RelayCommand(KonfigurujPunktacjePoKolumnachExecute, () => Ustawienia.NaliczaniePoZawartosci); }
        }

        public void KonfigurujPunktacjePoKolumnachExecute()
        {
            // An empty column list stops the configuration with an error, because the conditions
            // are set up against the names of document columns.
            if (_dostepneKolumnyDokumentow != null && !_dostepneKolumnyDokumentow.Any())
            {
                _messageService.Show("Aby uruchomić konfigurację musisz mieć pobraną listę dokumentów", "Lista kolumn", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            // Unlike the other two dialogs, this one receives the stored PunktacjaZawartosci list
            // itself, not a copy.
            var vm = new UstawieniaPriorytetuPoKolumnachViewModel(Ustawienia.PunktacjaZawartosci, _dostepneKolumnyDokumentow, _messageService);
            _windowService.ShowWindow(vm, "Konfiguracja");
            if (vm.CzyZapisany)
            {
                Ustawienia.PunktacjaZawartosci = vm.WyswietloneWarunki.ToList();
            }
        }

        #endregion // KonfigurujPunktacjePoKolumnach

        #endregion //Komendy

        #region Metody

        public override bool PrzedZapisem()
        {
            // The returned flag from the store update is passed straight back to the base class as
            // the result of the pre-save step.
            return Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.SubiektGtPunktacjaDokumentu, Serializacja.SerializeObjectToString(Ustawienia));
        }

        #endregion // Metody
    }
}
