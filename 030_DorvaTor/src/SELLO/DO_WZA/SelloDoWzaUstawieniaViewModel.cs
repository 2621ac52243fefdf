/*
 * A view model for editing Sello-to-WZA processing settings. It holds one settings object and
 * exposes commands that pass a single field to the base class's configuration dialogs and write
 * the result back. PrzedZapisem persists the settings to file. Swapping the settings object raises
 * change notifications for every command property and for Ustawienia, so the view re-reads them.
 * The settings object must also implement IUstawienieZapisywalneDoPliku, because PrzedZapisem
 * casts it to that interface.
 */
namespace DorvaTor.SELLO.DO_WZA
{
    using System.Collections.ObjectModel;
    using System.Windows.Input;

    using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;
    using DorvaTor.SELLO.DO_LISTU_COMMON;
    using DorvaTor.View.COMMON;

    public class SelloDoWzaUstawieniaViewModel : UstawieniaPrzetwarzaniaSelloViewModelBase
    {
        /// <summary>
        /// A file-based settings store, used only when saving.
        /// </summary>
        private readonly DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych _bazaUstawienPlikowych;

        private SelloDoWzaUstawieniaBase ustawienia;

        /// <summary>
        /// The package types offered in the view.
        /// </summary>
        private ObservableCollection<TypPaczkiWza> dostepneTypyPaczek;

        /// <summary>
        /// Controls whether the pickup-point part of the view is shown. The constructor sets it to
        /// false, and nothing else in this class changes it.
        /// </summary>
        private bool czyUstawieniaPunktuWidoczne;

        public SelloDoWzaUstawieniaViewModel(SelloDoWzaUstawieniaBase ustawienia,
            DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych bazaUstawienPlikowych,
            DorvaTor.Model.INTERFEJSY.IWindowService windowService, 
            DorvaTor.Model.INTERFEJSY.IMessageBoxService messageServcie)
            : base(windowService, messageServcie) 
        {
            this.Ustawienia = ustawienia;
            _bazaUstawienPlikowych = bazaUstawienPlikowych;

            // Filled through EnumExtension.GetObservableCollection for the TypPaczkiWza enum.
            this.DostepneTypyPaczek = DorvaTor.ModelSTD.ROZSZEZENIA.EnumExtension.GetObservableCollection<TypPaczkiWza>();

            this.CzyUstawieniaPunktuWidoczne = false;
        }

        public SelloDoWzaUstawieniaBase Ustawienia
        {
            get
            {
                return this.ustawienia;
            }

            set
            {
                // Assigning the same reference, an equal object, or null over null returns early,
                // so no notifications are raised.
                if (object.Equals(this.ustawienia, value))
                {
                    return;
                }

                this.ustawienia = value;
                // Every command reads this.Ustawienia when it runs, and these notifications make
                // bindings re-fetch each command together with the new settings.
                this.OnPropertyChanged(PropertyChangedArgsCache.UstawieniaWagi);
                this.OnPropertyChanged(PropertyChangedArgsCache.UstawieniaLiczbyPaczek);
                this.OnPropertyChanged(PropertyChangedArgsCache.UstawieniaWymiarow);
                this.OnPropertyChanged(PropertyChangedArgsCache.UstawieniaWartosciPaczki);
                this.OnPropertyChanged(PropertyChangedArgsCache.UstawieniaWalutyWartosciPaczki);
                this.OnPropertyChanged(PropertyChangedArgsCache.UstawieniaOpisu);
                this.OnPropertyChanged(PropertyChangedArgsCache.UstawieniaReferencji);
                this.OnPropertyChanged(PropertyChangedArgsCache.Ustawienia);
            }
        }

        public ObservableCollection<TypPaczkiWza> DostepneTypyPaczek
        {
            get
            {
                return this.dostepneTypyPaczek;
            }

            set
            {
                if (object.Equals(this.dostepneTypyPaczek, value))
                {
                    return;
                }

                this.dostepneTypyPaczek = value;
                this.OnPropertyChanged(PropertyChangedArgsCache.DostepneTypyPaczek);
            }
        }

        public bool CzyUstawieniaPunktuWidoczne
        {
            get
            {
                return this.czyUstawieniaPunktuWidoczne;
            }

            set
            {
                if (this.czyUstawieniaPunktuWidoczne == value)
                {
                    return;
                }

                this.czyUstawieniaPunktuWidoczne = value;
                this.OnPropertyChanged(PropertyChangedArgsCache.CzyUstawieniaPunktuWidoczne);
            }
        }

        public ICommand UstawieniaWagi
        {
            get
            {
                // Each get creates a new RelayCommand whose can-execute is always true. The action
                // passes the current weight to the base dialog and stores whatever value comes
                // back. The other six commands follow the same pattern.
                return new RelayCommand(
                    () =>
                    {
                        this.Ustawienia.Waga = KonfigurujWage(this.Ustawienia.Waga);
                    },
                    () =>
                    {
                        return true;
                    });
            }
        }

        public ICommand UstawieniaLiczbyPaczek
        {
            get
            {
                return new RelayCommand(
                    () =>
                    {
                        this.Ustawienia.LiczbaPaczek = KonfigurujLiczbePaczek(this.Ustawienia.LiczbaPaczek);
                    },
                    () =>
                    {
                        return true;
                    });
            }
        }

        public ICommand UstawieniaWymiarow
        {
            get
            {
                return new RelayCommand(
                    () =>
                    {
                        this.Ustawienia.Wymiary = KonfigurujWymiary(this.Ustawienia.Wymiary);
                    },
                    () =>
                    {
                        return true;
                    });
            }
        }

        public ICommand UstawieniaWartosciPaczki
        {
            get
            {
                return new RelayCommand(
                    () =>
                    {
                        this.Ustawienia.WartoscPaczki = KonfiguracjaUbezpieczenia(this.Ustawienia.WartoscPaczki);
                    },
                    () =>
                    {
                        return true;
                    });
            }
        }

        public ICommand UstawieniaWalutyWartosciPaczki
        {
            get
            {
                return new RelayCommand(
                    () =>
                    {
                        // The currency is edited with the same text dialog, KonfiguracjaOpisu,
                        // that the description and reference use.
                        this.Ustawienia.WalutaWartosciPaczki = this.KonfiguracjaOpisu(this.Ustawienia.WalutaWartosciPaczki);
                    },
                    () =>
                    {
                        return true;
                    });
            }
        }

        public ICommand UstawieniaOpisu
        {
            get
            {
                return new RelayCommand(
                    () =>
                    {
                        this.Ustawienia.OpisPaczki = this.KonfiguracjaOpisu(this.Ustawienia.OpisPaczki);
                    },
                    () =>
                    {
                        return true;
                    });
            }
        }

        public ICommand UstawieniaReferencji
        {
            get
            {
                return new RelayCommand(
                    () =>
                    {
                        this.Ustawienia.Referencja = this.KonfiguracjaOpisu(this.Ustawienia.Referencja);
                    },
                    () =>
                    {
                        return true;
                    });
            }
        }

        public override bool PrzedZapisem()
        {
            // The explicit cast throws InvalidCastException if the assigned settings do not
            // implement IUstawienieZapisywalneDoPliku. The file name comes from the object's own
            // GetNazwaPliku.
            _bazaUstawienPlikowych.DoPliku((DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IUstawienieZapisywalneDoPliku)this.Ustawienia);

            // Returns true unconditionally once the write call returns.
            return true;
        }
    }
}
