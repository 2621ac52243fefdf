/*
 * Edits the InPost parcel locker settings used when handing Allegro orders to InPost. The
 * constructor loads them from the file store by
 * AllegroDoAllegroPaczkomatyInPostUstawienia.NAZWA_PLIKU. Weight, reference and insurance are
 * edited through base-class Konfiguruj* helpers. The parcel size (Gabaryt) is edited in a separate
 * GabarytUstawieniaViewModel window, and its result is accepted only when that window reports it
 * was saved. PrzedZapisem writes the settings back to the store and always returns true.
 */
using DorvaTor.Model.ALLEGRO.DO_LISTU.INPOST;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.ALLEGRO.DO_LISTU.COMMON;
using DorvaTor.View.COMMON;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using static DorvaTor.ModelSTD.ROZSZEZENIA.EnumExtension;

namespace DorvaTor.View.ALLEGRO.DO_LISTU.INPOST
{
    public class AllegroDoAllegroPaczkomatyInPostUstawieniaViewModel : UstawieniaPrzetwarzaniaAllegroViewModelBase
    {
        /// <summary>
        /// Kept here because the Gabaryt command opens its own window, beyond what is passed to the
        /// base class.
        /// </summary>
        IWindowService _windowService;
        IBazaUstawienPlikowych _bazaUstawien;

        AllegroDoAllegroPaczkomatyInPostUstawienia _ustawienia;
        public AllegroDoAllegroPaczkomatyInPostUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // Assigning the same instance again raises no notifications.
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                // Raising the command names makes bindings re-read the getters, each of which
                // builds a new RelayCommand.
                OnPropertyChanged(nameof(UstawieniaWagi));
                OnPropertyChanged(nameof(UstawieniaReferencji));
                OnPropertyChanged(nameof(UstawieniaUbezpieczenia));
                OnPropertyChanged(nameof(UstawieniaGabarytu));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        ObservableCollection<SposobNadaniaPrzesylki> _dostepneSposobyNadaniaPrzesylki;
        public ObservableCollection<SposobNadaniaPrzesylki> DostepneSposobyNadaniaPrzesylki
        {
            get { return _dostepneSposobyNadaniaPrzesylki; }
            set
            {
                if (Equals(_dostepneSposobyNadaniaPrzesylki, value)) return;
                _dostepneSposobyNadaniaPrzesylki = value;
                OnPropertyChanged(nameof(DostepneSposobyNadaniaPrzesylki));
            }
        }

        public AllegroDoAllegroPaczkomatyInPostUstawieniaViewModel(IBazaUstawienPlikowych bazaUstawien, IWindowService windowService) : base(windowService)
        {
            _windowService = windowService;
            _bazaUstawien = bazaUstawien;

            // Loaded through the setter, so notifications fire as soon as the object is
            // constructed.
            Ustawienia = _bazaUstawien.ZPliku<AllegroDoAllegroPaczkomatyInPostUstawienia>(AllegroDoAllegroPaczkomatyInPostUstawienia.NAZWA_PLIKU);

            DostepneSposobyNadaniaPrzesylki = GetObservableCollection<SposobNadaniaPrzesylki>();
        }

        public ICommand UstawieniaWagi => new RelayCommand(UstawieniaWagiExecute, () => true);
        public void UstawieniaWagiExecute()
        {
            Ustawienia.Waga = KonfigurujWage(Ustawienia.Waga);
        }
        public ICommand UstawieniaReferencji => new RelayCommand(UstawieniaReferencjiExecute, () => true);
        public void UstawieniaReferencjiExecute()
        {
            Ustawienia.Referencja = KonfigurujOpis(Ustawienia.Referencja);
        }
        public ICommand UstawieniaUbezpieczenia => new RelayCommand(UstawieniaUbezpieczeniaExecute, () => true);
        public void UstawieniaUbezpieczeniaExecute()
        {
            Ustawienia.Ubezpieczenie = KonfigurujUbezpieczenie(Ustawienia.Ubezpieczenie);
        }
        /// <summary>
        /// The parcel size is not edited through a base helper. It goes through its own dialog with
        /// an explicit save flag.
        /// </summary>
        public ICommand UstawieniaGabarytu => new RelayCommand(UstawieniaGabarytuExecute, () => true);
        public void UstawieniaGabarytuExecute()
        {
            // The dialog view model works on its own clone of Gabaryt, or on a new default when
            // Gabaryt is null, so edits do not reach Ustawienia while the window is open.
            GabarytUstawieniaViewModel vm = new GabarytUstawieniaViewModel(Ustawienia.Gabaryt);
            _windowService.ShowWindow(vm, "Gabaryt");

            // CzyZapisany is read right after ShowWindow, so this relies on the call returning
            // only once the window has closed. If the window is cancelled, the previous Gabaryt
            // stays in place.
            if (vm.CzyZapisany)
            {
                Ustawienia.Gabaryt = vm.Ustawienia;
            }
        }

        /// <summary>
        /// Writes the settings, including any accepted Gabaryt, to the file store and always
        /// returns true.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawien.DoPliku(Ustawienia);
            return true;
        }
    }
}
