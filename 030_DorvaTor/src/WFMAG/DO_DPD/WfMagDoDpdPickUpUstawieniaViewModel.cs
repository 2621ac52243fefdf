/*
 * Backs the settings screen for the DPD pickup conversion. The constructor loads the pickup
 * settings from their named file, and PrzedZapisem writes the same object back. Each command opens
 * an editor for one field of those settings and stores the edited value straight back into the
 * loaded object. Replacing Ustawienia raises change notifications for every command property, so
 * bindings fetch commands that act on the new object.
 */
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.WFMAG.VIEW;
using System;
using System.Windows.Input;

namespace DorvaTor.WFMAG.DO_DPD
{
    public class WfMagDoDpdPickUpUstawieniaViewModel : UstawieniaWfMagViewModelBase
    {

        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;

        public WfMagDoDpdPickUpUstawieniaViewModel(Model.INTERFEJSY.IWindowService windowService, Model.INTERFEJSY.IMessageBoxService messageService,IBazaUstawienPlikowych bazaUstawienPlikowych) : base(windowService, messageService)
        {
            // A missing settings store fails at construction rather than later, when loading or
            // saving.
            _bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));
            // The file name comes from the settings type itself, so loading here and saving in
            // PrzedZapisem use the same file.
            Ustawienia = _bazaUstawienPlikowych.ZPliku<WfMagDoDpdPickUpUstawienia>(WfMagDoDpdPickUpUstawienia.NAZWA_PLIKU);
        }

        private WfMagDoDpdPickUpUstawienia _ustawienia;
        public WfMagDoDpdPickUpUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // Assigning the same object again raises no notifications.
                if (Equals(_ustawienia, value))
                    return;
                _ustawienia = value;
                // The commands are listed here because each getter builds a fresh RelayCommand
                // tied to the current Ustawienia.
                OnPropertyChanged(nameof(UstawieniaNumerReferencyjny1));
                OnPropertyChanged(nameof(UstawieniaKodPunktu));
                OnPropertyChanged(nameof(UstawieniaUbezpieczenie));
                OnPropertyChanged(nameof(UstawieniaWaga));
                OnPropertyChanged(nameof(UstawieniaOpisPaczki));
                OnPropertyChanged(nameof(UstawieniaWymiary));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }
        public ICommand UstawieniaNumerReferencyjny1
        {
            get
            {
                // Passes the current value to the attribute configuration dialog as text and
                // stores what the dialog returns. The can-execute check always returns true.
                return new RelayCommand(() =>
                {
                    Ustawienia.NumerReferencyjny1 = KonfiguracjaAtrybutowDokumentow(Ustawienia.NumerReferencyjny1, RodzajAtrybutu.Tekst);
                }, () =>
                {
                    return true;
                });
            }
        }
        public ICommand UstawieniaKodPunktu
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.KodPunktu = KonfiguracjaAtrybutowDokumentow(Ustawienia.KodPunktu, RodzajAtrybutu.Tekst);
                }, () =>
                {
                    return true;
                });
            }
        }
        public ICommand UstawieniaUbezpieczenie
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Insurance and weight are configured as real-number attributes; the other
                    // fields use text.
                    Ustawienia.Ubezpieczenie = KonfiguracjaAtrybutowDokumentow(Ustawienia.Ubezpieczenie, RodzajAtrybutu.LiczbaRzeczywista);
                }, () =>
                {
                    return true;
                });
            }
        }
        public ICommand UstawieniaWaga
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.Waga = KonfiguracjaAtrybutowDokumentow(Ustawienia.Waga, RodzajAtrybutu.LiczbaRzeczywista);
                }, () =>
                {
                    return true;
                });
            }
        }
        public ICommand UstawieniaOpisPaczki
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.OpisPaczki = KonfiguracjaAtrybutowDokumentow(Ustawienia.OpisPaczki, RodzajAtrybutu.Tekst);
                }, () =>
                {
                    return true;
                });
            }
        }
        public ICommand UstawieniaWymiary
        {
            get
            {
                return new RelayCommand(() => {
                    // Dimensions are edited through the generic window instead of the attribute
                    // dialog. The returned object is cast back to WymiaryCalkowitae, so a result
                    // of any other type throws InvalidCastException.
                    Ustawienia.DomyslneWymiary = (ModelSTD.COMMON.WymiaryCalkowitae)KonfiguracjaOknoGeneryczne(Ustawienia.DomyslneWymiary, "Wymiary", WindowService);
                }, () =>
                {
                    return true;
                });
            }

        }

        /// <summary>
        /// Saves without any validation and always reports success, so the save continues.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
