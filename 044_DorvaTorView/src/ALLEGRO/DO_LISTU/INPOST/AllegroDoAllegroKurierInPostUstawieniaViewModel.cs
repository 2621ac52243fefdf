/*
 * Edits the InPost courier settings used when handing Allegro orders to InPost. The constructor
 * loads the settings from the file store, by the file name in
 * AllegroDoAllegroKurierInPostUstawienia.NAZWA_PLIKU, and fills the list of ways to post a parcel.
 * Four commands edit weight, dimensions, reference and insurance. Each one calls a public Execute
 * method, which runs a base-class Konfiguruj* helper on one field and writes the result back.
 * PrzedZapisem saves the same object back through the store and always returns true.
 */
using DorvaTor.Model.ALLEGRO.DO_LISTU.INPOST;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.ALLEGRO.DO_LISTU.COMMON;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Input;
using static DorvaTor.ModelSTD.ROZSZEZENIA.EnumExtension;

namespace DorvaTor.View.ALLEGRO.DO_LISTU.INPOST
{
    public class AllegroDoAllegroKurierInPostUstawieniaViewModel : UstawieniaPrzetwarzaniaAllegroViewModelBase
    {
        IWindowService _windowService;
        IBazaUstawienPlikowych _bazaUstawien;

        AllegroDoAllegroKurierInPostUstawienia _ustawienia;
        public AllegroDoAllegroKurierInPostUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // Assigning the same instance again raises no notifications.
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                // Command getters create a new RelayCommand each time, so raising their names
                // makes bound controls pick up commands tied to the replaced settings.
                OnPropertyChanged(nameof(UstawieniaWagi));
                OnPropertyChanged(nameof(UstawieniaWymiarow));
                OnPropertyChanged(nameof(UstawieniaReferencji));
                OnPropertyChanged(nameof(UstawieniaUbezpieczenia));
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

        public AllegroDoAllegroKurierInPostUstawieniaViewModel(IBazaUstawienPlikowych bazaUstawien, IWindowService windowService) : base(windowService)
        {
            _windowService = windowService;
            _bazaUstawien = bazaUstawien;

            // The settings are loaded through the Ustawienia setter, so change notifications fire
            // before any view binds.
            Ustawienia = _bazaUstawien.ZPliku<AllegroDoAllegroKurierInPostUstawienia>(AllegroDoAllegroKurierInPostUstawienia.NAZWA_PLIKU);

            // The posting methods list is filled from the SposobNadaniaPrzesylki type through the
            // EnumExtension helper.
            DostepneSposobyNadaniaPrzesylki = GetObservableCollection<SposobNadaniaPrzesylki>();
        }

        /// <summary>
        /// Each command wraps a public Execute method, so the same edit can also be started from
        /// code without the command.
        /// </summary>
        public ICommand UstawieniaWagi => new RelayCommand(UstawieniaWagiExecute, () => true);
        public void UstawieniaWagiExecute()
        {
            Ustawienia.Waga = KonfigurujWage(Ustawienia.Waga);
        }
        public ICommand UstawieniaWymiarow => new RelayCommand(UstawieniaWymiarowExecute, () => true);
        public void UstawieniaWymiarowExecute()
        {
            Ustawienia.Wymiary = KonfigurujWymiary(Ustawienia.Wymiary);
        }
        public ICommand UstawieniaReferencji => new RelayCommand(UstawieniaReferencjiExecute, () => true);
        public void UstawieniaReferencjiExecute()
        {
            // The reference is edited with the same text helper used for descriptions elsewhere.
            Ustawienia.Referencja = KonfigurujOpis(Ustawienia.Referencja);
        }
        public ICommand UstawieniaUbezpieczenia => new RelayCommand(UstawieniaUbezpieczeniaExecute, () => true);
        public void UstawieniaUbezpieczeniaExecute()
        {
            Ustawienia.Ubezpieczenie = KonfigurujUbezpieczenie(Ustawienia.Ubezpieczenie);
        }

        /// <summary>
        /// Writes the current settings object back to the file store and always returns true.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawien.DoPliku(Ustawienia);
            return true;
        }
    }
}
