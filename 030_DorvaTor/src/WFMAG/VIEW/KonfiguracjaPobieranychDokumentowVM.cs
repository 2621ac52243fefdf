/*
 * Holds the settings for which documents are fetched, loaded by PobieraneDokumenty.Odczytaj in the
 * full constructor and written back with Zapisz when PrzedZapisem runs. The view binds to two
 * option lists: the payment forms passed in by the caller, and the descriptions of the
 * PoleKwotyPobraniaWfMag values. Two commands edit the workstation e-mail lists inside
 * Ustawienia.UstawieniaAdresu through KonfiguracjaListyStringow and the held window service.
 */
using System.Collections.Generic;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.WFMAG.ENUMS;
using DorvaTor.WFMAG.MODEL.USTAWIENIA;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvaTor.View.COMMON;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.WFMAG.VIEW
{
    public class KonfiguracjaPobieranychDokumentowVM : UstawieniaViewModelBase
    {
        private readonly IWindowService _windowService;

        #region Konstruktor

        /// <summary>
        /// Only the two empty lists are created here, so Ustawienia and the window service stay
        /// unset.
        /// </summary>
        public KonfiguracjaPobieranychDokumentowVM()
        {
            Inicjalizacja();
        }

        public KonfiguracjaPobieranychDokumentowVM(List<string> dostepneFormyPlatnosci, IWindowService windowService)
        {
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
            // Inicjalizacja runs first and its empty lists are then replaced, so the option
            // properties raise change notifications with the real contents.
            Inicjalizacja();
            Ustawienia = PobieraneDokumenty.Odczytaj();
            DostepneFormyPlatnosci = new ObservableCollection<string>(dostepneFormyPlatnosci);
            // The options are descriptions taken from the enum values, not the enum values
            // themselves.
            DostepnePolaKwotyPobrania = EnumExtension.GetOpisy<PoleKwotyPobraniaWfMag>().ToObservableCollection();
        }

        /// <summary>
        /// Starts both option properties as empty collections so bindings never see a null list.
        /// </summary>
        private void Inicjalizacja()
        {
            DostepneFormyPlatnosci = new ObservableCollection<string>();
            DostepnePolaKwotyPobrania = new ObservableCollection<string>();
        }
       

        #endregion

        #region Pola

        private ObservableCollection<string> _dostepneFormyPlatnosci;
        public ObservableCollection<string> DostepneFormyPlatnosci
        {
            get { return _dostepneFormyPlatnosci; }
            set
            {
                // Equals on collections compares references, so assigning the same instance raises
                // no notification.
                if (Equals(_dostepneFormyPlatnosci, value))
                    return;

                _dostepneFormyPlatnosci = value;
                OnPropertyChanged(nameof(DostepneFormyPlatnosci));
            }
        }

        private ObservableCollection<string> _dostepnePolaKwotyPobrania;
        public ObservableCollection<string> DostepnePolaKwotyPobrania
        {
            get { return _dostepnePolaKwotyPobrania; }
            set
            {
                if (Equals(_dostepnePolaKwotyPobrania, value))
                    return;

                _dostepnePolaKwotyPobrania = value;
                OnPropertyChanged(nameof(DostepnePolaKwotyPobrania));
            }
        }


        private PobieraneDokumenty _ustawienia;
        public PobieraneDokumenty Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value))
                    return;

                _ustawienia = value;
                // Both command properties are announced along with Ustawienia, so bound controls
                // read the command getters again after the settings object is swapped.
                OnPropertyChanged(nameof(UstawieniaStanowiskEmailOdbiorcy));
                OnPropertyChanged(nameof(UstawieniaStanowiskEmailPowiadomien));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        #endregion

        #region Komendy

        public ICommand UstawieniaStanowiskEmailOdbiorcy
        {
            get
            {
                // Each read of the property builds a new RelayCommand, and its can-execute always
                // returns true.
                return new RelayCommand(() =>
                {
                    // The current list, the label "Stanowiska" and the window service go to
                    // KonfiguracjaListyStringow, and whatever it returns overwrites the property.
                    Ustawienia.UstawieniaAdresu.AdresEmailOsKontaktStanowiska = KonfiguracjaListyStringow(Ustawienia.UstawieniaAdresu.AdresEmailOsKontaktStanowiska, "Stanowiska", _windowService);
                }, () =>
                {
                    return true;
                });
            }
        }

        public ICommand UstawieniaStanowiskEmailPowiadomien
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // This works the same as the recipient command, but it targets the list of
                    // workstations used for notifications.
                    Ustawienia.UstawieniaAdresu.DoPowiadomienZOsKontaktStanowiska = KonfiguracjaListyStringow(Ustawienia.UstawieniaAdresu.DoPowiadomienZOsKontaktStanowiska, "Stanowiska", _windowService);
                }, () =>
                {
                    return true;
                });
            }
        }

        #endregion Komendy

        #region Metody

        public override bool PrzedZapisem()
        {
            // The settings are written before true is returned, so the save is not blocked here.
            Ustawienia.Zapisz();
            return true;
        }

        #endregion
    }
}
