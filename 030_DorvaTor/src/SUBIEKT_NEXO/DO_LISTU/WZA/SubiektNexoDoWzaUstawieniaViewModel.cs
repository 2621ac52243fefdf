/*
 * View model for the dialog that edits the settings for WZA export from Subiekt nexo. It holds the
 * SubiektNexoDoWzaUstawienia object being edited. Each ICommand property runs one of the base
 * class's Konfiguruj helpers and writes the returned value back into that object. If the settings
 * object's runtime type is exactly SubiektNexoDoWzaPunktyUstawienia, the pickup point is switched
 * on. Its description is then edited in the separate PunktOdbioru property and copied into the
 * settings only in PrzedZapisem. PrzedZapisem then writes the settings to file through
 * IBazaUstawienPlikowych.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvaTor.View.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.WZA
{
    public class SubiektNexoDoWzaUstawieniaViewModel : UstawieniaPrzetwarzaniaNexoViewModelBase
    {
        /// <summary>
        /// The file-backed settings store; it is used only when saving in PrzedZapisem.
        /// </summary>
        private IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private SubiektNexoDoWzaUstawienia _ustawienia;
        /// <summary>
        /// In this class the flag is set to true only by the constructor, after the exact type
        /// check. PrzedZapisem relies on it when it casts.
        /// </summary>
        private bool _czyPunktOdbioruWlaczony;
        /// <summary>
        /// Working copy of the pickup point description, kept apart from Ustawienia until
        /// PrzedZapisem copies it back.
        /// </summary>
        private OpisNexoUstawienia _punktOdbioru;
        private ObservableCollection<TypPaczkiWza> _dostepneTypyPaczek;

        public SubiektNexoDoWzaUstawieniaViewModel(IWindowService windowService, IMessageBoxService messageService, ISubiektNexoDefinicjePolWlasnych polaWlasne, IBazaUstawienPlikowych bazaUstawienPlikowych, SubiektNexoDoWzaUstawienia ustawienia)
            : base(windowService, messageService, polaWlasne, null)
        {
            // Null settings are rejected at once, because every command and PrzedZapisem
            // dereference Ustawienia.
            if (ustawienia == null)
            {
                throw new ArgumentException("Muszą być przekazane ustawienia do edycji: ustawienia");
            }
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            Ustawienia = ustawienia;
            DostepneTypyPaczek = EnumExtension.GetObservableCollection<TypPaczkiWza>();

            // This compares exact types, so a class derived from SubiektNexoDoWzaPunktyUstawienia
            // would not match and the pickup point would stay off.
            if (Ustawienia.GetType() == typeof(SubiektNexoDoWzaPunktyUstawienia))
            {
                CzyPunktOdbioruWlaczony = true;
                var ustawieniaPn = (SubiektNexoDoWzaPunktyUstawienia)Ustawienia;
                PunktOdbioru = ustawieniaPn.PunktOdbioru;
            }
        }

        public SubiektNexoDoWzaUstawienia Ustawienia
        {
            get
            {
                return _ustawienia;
            }
            set
            {
                // Replacing the settings also raises change notifications for every command
                // property. Each getter builds a new RelayCommand, so bound controls pick up fresh
                // commands.
                if (object.Equals(_ustawienia, value))
                {
                    return;
                }
                _ustawienia = value;
                OnPropertyChanged(() => UstawieniaReferencja);
                OnPropertyChanged(() => UstawieniaOpisPaczki);
                OnPropertyChanged(() => UstawieniaLiczbyPaczek);
                OnPropertyChanged(() => UstawieniaWagi);
                OnPropertyChanged(() => UstawieniaWymiarow);
                OnPropertyChanged(() => UstawieniaWartosci);
                OnPropertyChanged(() => UstawieniaWalutaWartosciPaczki);
                OnPropertyChanged(() => Ustawienia);
            }
        }

        public bool CzyPunktOdbioruWlaczony
        {
            get
            {
                return _czyPunktOdbioruWlaczony;
            }
            set
            {
                if (_czyPunktOdbioruWlaczony == value)
                {
                    return;
                }
                _czyPunktOdbioruWlaczony = value;
                OnPropertyChanged(() => CzyPunktOdbioruWlaczony);
            }
        }

        public OpisNexoUstawienia PunktOdbioru
        {
            get
            {
                return _punktOdbioru;
            }
            set
            {
                // UstawieniaPunktOdbioru is also notified, so its binding is refreshed together
                // with the value.
                if (object.Equals(_punktOdbioru, value))
                {
                    return;
                }
                _punktOdbioru = value;
                OnPropertyChanged(() => UstawieniaPunktOdbioru);
                OnPropertyChanged(() => PunktOdbioru);
            }
        }

        public ObservableCollection<TypPaczkiWza> DostepneTypyPaczek
        {
            get
            {
                return _dostepneTypyPaczek;
            }
            set
            {
                if (object.Equals(_dostepneTypyPaczek, value))
                {
                    return;
                }
                _dostepneTypyPaczek = value;
                OnPropertyChanged(() => DostepneTypyPaczek);
            }
        }

        public ICommand UstawieniaReferencja
        {
            get
            {
                // Every get returns a new command whose CanExecute is always true. Running it
                // replaces Referencja with whatever KonfigurujOpis returns for the current value.
                return new RelayCommand(() =>
                {
                    Ustawienia.Referencja = KonfigurujOpis(Ustawienia.Referencja);
                }, () => { return true; });
            }
        }

        public ICommand UstawieniaPunktOdbioru
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // The result goes into the PunktOdbioru working copy, not into Ustawienia, and
                    // reaches the settings object only on save.
                    PunktOdbioru = KonfigurujOpis(PunktOdbioru);
                }, () => { return true; });
            }
        }

        public ICommand UstawieniaOpisPaczki
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.OpisPaczki = KonfigurujOpis(Ustawienia.OpisPaczki);
                }, () => { return true; });
            }
        }

        public ICommand UstawieniaLiczbyPaczek
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // The parcel count, weight, dimensions and value commands below follow the
                    // same pattern, each with its own Konfiguruj helper.
                    Ustawienia.LiczbaPaczek = KonfigurujLiczbePaczek(Ustawienia.LiczbaPaczek);
                }, () => { return true; });
            }
        }

        public ICommand UstawieniaWagi
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.DomyslnaWaga = KonfigurujWage(Ustawienia.DomyslnaWaga);
                }, () => { return true; });
            }
        }

        public ICommand UstawieniaWymiarow
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.DomyslneWymiary = KonfigurujWymiary(Ustawienia.DomyslneWymiary);
                }, () => { return true; });
            }
        }

        public ICommand UstawieniaWartosci
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.WartoscPaczki = KonfigurujUbezpieczenie(Ustawienia.WartoscPaczki);
                }, () => { return true; });
            }
        }

        public ICommand UstawieniaWalutaWartosciPaczki
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // The currency of the parcel value is configured as a description through
                    // KonfigurujOpis, like the reference.
                    Ustawienia.WalutaWartosciPaczki = KonfigurujOpis(Ustawienia.WalutaWartosciPaczki);
                }, () => { return true; });
            }
        }

        public override bool PrzedZapisem()
        {
            // The cast depends on the flag having been set only when Ustawienia is a
            // SubiektNexoDoWzaPunktyUstawienia. The working copy of PunktOdbioru is written into
            // it before the file is saved.
            if (CzyPunktOdbioruWlaczony)
            {
                var ustawieniaPn = (SubiektNexoDoWzaPunktyUstawienia)Ustawienia;
                ustawieniaPn.PunktOdbioru = PunktOdbioru;
                // Both branches save through DoPliku and return true; this method never reports
                // false itself.
                _bazaUstawienPlikowych.DoPliku(ustawieniaPn);
                return true;
            }
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
