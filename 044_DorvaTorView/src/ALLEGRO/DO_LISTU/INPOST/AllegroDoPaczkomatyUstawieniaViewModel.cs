/*
 * Edits the parcel locker settings for Allegro orders stored as AllegroDoPaczkomatyUstawienia,
 * loaded in the constructor from the file store under AllegroDoPaczkomatyUstawienia.NAZWA_PLIKU.
 * Weight, reference and insurance go through base-class Konfiguruj* helpers that return the new
 * value. The parcel size opens a GabarytUstawieniaViewModel dialog, and its copy replaces Gabaryt
 * only when the dialog was saved. PrzedZapisem persists the object back to the store and always
 * returns true.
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
    public class AllegroDoPaczkomatyUstawieniaViewModel : UstawieniaPrzetwarzaniaAllegroViewModelBase
    {
        /// <summary>
        /// Needed directly by the Gabaryt command, which shows its own window.
        /// </summary>
        IWindowService _windowService;
        IBazaUstawienPlikowych _bazaUstawien;

        AllegroDoPaczkomatyUstawienia _ustawienia;
        public AllegroDoPaczkomatyUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // Assigning the same instance again raises no notifications.
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                // The command getters build a new RelayCommand on each read, so these
                // notifications refresh the command bindings for the new settings.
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

        public AllegroDoPaczkomatyUstawieniaViewModel(IBazaUstawienPlikowych bazaUstawien, IWindowService windowService) : base(windowService)
        {
            _windowService = windowService;
            _bazaUstawien = bazaUstawien;

            // Assigned through the setter, so the binding notifications are raised during
            // construction.
            Ustawienia = _bazaUstawien.ZPliku<AllegroDoPaczkomatyUstawienia>(AllegroDoPaczkomatyUstawienia.NAZWA_PLIKU);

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
        public ICommand UstawieniaGabarytu => new RelayCommand(UstawieniaGabarytuExecute, () => true);
        public void UstawieniaGabarytuExecute()
        {
            // The dialog edits a clone of Gabaryt, or a new default when Gabaryt is null, so the
            // current value is untouched until acceptance.
            GabarytUstawieniaViewModel vm = new GabarytUstawieniaViewModel(Ustawienia.Gabaryt);
            _windowService.ShowWindow(vm, "Gabaryt");

            // Only a saved dialog replaces Gabaryt. Closing it any other way keeps the old value.
            if (vm.CzyZapisany)
            {
                Ustawienia.Gabaryt = vm.Ustawienia;
            }
        }

        /// <summary>
        /// Persists the settings to the file store and always returns true.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawien.DoPliku(Ustawienia);
            return true;
        }
    }
}
