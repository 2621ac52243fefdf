/*
 * View model of the settings window for the Subiekt GT to Allegro InPost converter. The
 * constructor loads the stored settings through Odczytaj and fills two enum lists the view offers
 * for choice. Each Konfiguracja... command passes the current value of one setting to a base-class
 * helper and stores what the helper returns back into the settings. The custom-field commands are
 * enabled only while the matching option in the settings is switched on. PrzedZapisem writes the
 * settings back to their file.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;
using DorvaTor.View.COMMON;

namespace DorvaTor.SUBIEKT_GT.DO_ALLEGRO_INPOST
{
    /// <summary>
    /// Settings window of the Subiekt GT to Allegro InPost converter. The settings are read from
    /// their file when the window opens and written back on save; the custom fields the locker
    /// symbol, the payment card number, the user id and login and the external number are read from
    /// are chosen from the text fields of Subiekt GT.
    /// </summary>
    public class SubiektGtDoAllegroInPostUstawieniaViewModel : UstawieniaSubiektGtViewModelBase
    {
        public SubiektGtDoAllegroInPostUstawieniaViewModel(IDefinicjePolWlasnychSubiektGt subiekt, IWindowService windowService, IMessageBoxService messageService)
            : base(subiekt, windowService, messageService)
        {
            // The settings are read before the lists are filled. Ustawienia is then non-null for
            // the commands, which read it only when run or checked.
            Ustawienia = SubiektGtDoAllegroInPostUstawienia.Odczytaj();
            DostepneTypyPaczekPaczkomaty = EnumExtension.GetObservableCollection<TypPaczkiPaczkomat>();
            DostepneSposobyNadaniaPrzesylki = EnumExtension.GetObservableCollection<SposobNadaniaPrzesylki>();
        }

        private SubiektGtDoAllegroInPostUstawienia _ustawienia;
        public SubiektGtDoAllegroInPostUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                // Skips the notice when the same object is assigned again. After a new object is
                // assigned, bindings to nested fields such as Ustawienia.LiczbaPaczek read again
                // from the new object.
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                RaisePropertyChanged(nameof(Ustawienia));
            }
        }

        public ObservableCollection<TypPaczkiPaczkomat> DostepneTypyPaczekPaczkomaty { get; }

        public ObservableCollection<SposobNadaniaPrzesylki> DostepneSposobyNadaniaPrzesylki { get; }

        /// <summary>
        /// Each read of the getter returns a new RelayCommand. The lambdas look up Ustawienia only
        /// when they run, so they always act on the current settings object. The CanExecute part
        /// uses ?. and ?? false, so a null Ustawienia disables the button instead of throwing.
        /// </summary>
        public ICommand KonfiguracjaPolZSymbolemPaczkomatu => new RelayCommand(
            () => { Ustawienia.PolaWlasneDoSymboluPaczkomatu = KonfiguracjaPolWlasnych(TypPolaWlasnegoSubiektGT.Tekstowe, Ustawienia.PolaWlasneDoSymboluPaczkomatu); },
            () => Ustawienia?.SymbolPaczkomatuZPolaWlasnego ?? false);

        public ICommand KonfiguracjaPolZNrKartyPlatnosci => new RelayCommand(
            () => { Ustawienia.PolaWlasneDoNumerKartyPlatnosci = KonfiguracjaPolWlasnych(TypPolaWlasnegoSubiektGT.Tekstowe, Ustawienia.PolaWlasneDoNumerKartyPlatnosci); },
            () => Ustawienia?.NumerKartyPlatnosciZPolaWlasnego ?? false);

        public ICommand KonfiguracjaPolZIdUzytkownika => new RelayCommand(
            () => { Ustawienia.PolaWlasneDoIdUzytkownika = KonfiguracjaPolWlasnych(TypPolaWlasnegoSubiektGT.Tekstowe, Ustawienia.PolaWlasneDoIdUzytkownika); },
            () => Ustawienia?.IdUzytkownikaZPolaWlasnego ?? false);

        /// <summary>
        /// Enabled by IdUzytkownikaNaPodstawieLoginuZPolaWlasnego, the flag for taking the user id
        /// from the login.
        /// </summary>
        public ICommand KonfiguracjaPolZLoginemUzytkownika => new RelayCommand(
            () => { Ustawienia.PolaWlasneDoLoginuUzytkownika = KonfiguracjaPolWlasnych(TypPolaWlasnegoSubiektGT.Tekstowe, Ustawienia.PolaWlasneDoLoginuUzytkownika); },
            () => Ustawienia?.IdUzytkownikaNaPodstawieLoginuZPolaWlasnego ?? false);

        public ICommand KonfiguracjaPolDoNrZewn => new RelayCommand(
            () => { Ustawienia.DodajZawartoscPolaDoNrZewnPola = KonfiguracjaPolWlasnych(TypPolaWlasnegoSubiektGT.Tekstowe, Ustawienia.DodajZawartoscPolaDoNrZewnPola); },
            () => Ustawienia?.DodajZawartoscPolaDoNrZewn ?? false);

        /// <summary>
        /// Always enabled. The integer attribute helper receives the current LiczbaPaczek and its
        /// result replaces it.
        /// </summary>
        public ICommand KonfiguracjaLiczbyPaczek => new RelayCommand(
            () => { Ustawienia.LiczbaPaczek = KonfiguracjaAtrybutowLiczbaCalkowita(Ustawienia.LiczbaPaczek); },
            () => true);

        public ICommand KonfiguracjaWstawianiaAdresuGlownego => new RelayCommand(
            () => { Ustawienia.PaczkomatWstawAdresGlownyGdy = KonfigurujWarunkowyBool(Ustawienia.PaczkomatWstawAdresGlownyGdy); },
            () => true);

        /// <summary>
        /// Returns true in every case. An exception thrown by Zapisz is not caught here, so it
        /// reaches the caller.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
