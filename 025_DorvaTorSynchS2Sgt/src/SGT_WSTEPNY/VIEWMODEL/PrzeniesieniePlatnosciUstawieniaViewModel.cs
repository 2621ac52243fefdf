/*
 * Edits payment-transfer settings: a list of supplier-to-credit-item mappings, a list of
 * payment-intermediary-to-credit-item mappings, and a card item. The constructor fills observable
 * collections for display from the settings' lists and from the supplied choices. Each add or
 * remove command changes a displayed collection first, then writes a new list built from it back
 * to Ustawienia, so after every command the settings hold the same entries the user sees. Setters
 * of selections and collections raise change notifications for the command properties whose
 * ability to run depends on them, so bound controls read a new command and re-check whether it can
 * run.
 */
namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEWMODEL
{
    using DorvaTor.ModelSTD.ROZSZEZENIA;
    using DorvaTor.SELLO.ENUMS;
    using DorvaTor.SELLO.MODEL;
    using DorvaTor.SUBIEKT_GT.INTERFEJSY;
    using DorvaTor.Synch.S2Sgt.MODEL;
    using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE;
    using DorvaTor.View.COMMON;
    using DorvaTor.View.COMMON.BASE;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Input;

    [Serializable]
    public class PrzeniesieniePlatnosciUstawieniaViewModel : UstawieniaViewModelBase
    {
        private ISubiektGtPobierzeniePozycjiKredytu _pozycjeKredytu;
        private ObservableCollection<TypTransakcjiSello> _dostepneTypyPlatnosci;
        private PrzeniesieniePlatnosciUstawienia _ustawienia;
        private ObservableCollection<RekordSlownikaSubiektGT> _dostepnePozycjeKredytu;
        private ObservableCollection<RekordSlownikaSubiektGT> _dostepnePozycjeKarty;
        private ObservableCollection<DostawcaSello> _dostepniDostawcy;
        private ObservableCollection<PosrednikPlatnosciSello> _dostepniPosrednicyPlatnosci;
        private RekordSlownikaSubiektGT _wybranaPozycjaKredytu;
        private DostawcaSello _wybranyDostawca;
        private PosrednikPlatnosciSello _wybranyPosrednikPlatnosci;
        private ObservableCollection<MapowanieDostawcyNaPozycjeKredytu> _wyswietloneMapowaniaDostawcyNaKredyt;
        private MapowanieDostawcyNaPozycjeKredytu _wybraneMapowanieDostawcyNaPozycjeKredytu;
        private ObservableCollection<MapowaniePlatnosciNaPozycjeKredytu> _wyswietloneMapowaniaPlatnosciNaKredyt;
        private MapowaniePlatnosciNaPozycjeKredytu _wybraneMapowaniePlatnosciNaKredyt;

        /// <summary>
        /// Ustawienia must be assigned first, because every following line except the lists of
        /// choices reads from it. The two displayed mapping collections are built from the
        /// settings' current lists, and the intermediary and payment-type choices come from their
        /// enums through the EnumExtension helper.
        /// </summary>
        public PrzeniesieniePlatnosciUstawieniaViewModel(PrzeniesieniePlatnosciUstawienia ustawienia, List<DostawcaSello> dostepniDostawcy, List<RekordSlownikaSubiektGT> dostepnePozycjeKredytu, List<RekordSlownikaSubiektGT> dostepnePozycjeKarty)
        {
            Ustawienia = ustawienia;
            WyswietloneMapowaniaDostawcyNaKredyt = Ustawienia.JakoKredytMapowania.ToObservableCollection();
            WyswietloneMapowaniaPlatnosciNaKredyt = Ustawienia.JakoKredytPoPlatnosciMapowania.ToObservableCollection();
            DostepneTypyPlatnosci = EnumExtension.GetObservableCollection<TypTransakcjiSello>();
            DostepniDostawcy = dostepniDostawcy.ToObservableCollection();
            DostepnePozycjeKredytu = dostepnePozycjeKredytu.ToObservableCollection();
            DostepniPosrednicyPlatnosci = EnumExtension.GetObservableCollection<PosrednikPlatnosciSello>();
            DostepnePozycjeKarty = dostepnePozycjeKarty.ToObservableCollection();
            // The stored card item is replaced by the entry of DostepnePozycjeKarty with the same
            // ID, so the setting refers to one of the offered items. If no entry has that ID,
            // FirstOrDefault yields null and the card item is cleared.
            if (Ustawienia.JakoKartaPozycja != null)
            {
                Ustawienia.JakoKartaPozycja = DostepnePozycjeKarty.FirstOrDefault(x => x.ID == Ustawienia.JakoKartaPozycja.ID);
            }
        }

        public ObservableCollection<TypTransakcjiSello> DostepneTypyPlatnosci { get => _dostepneTypyPlatnosci; set { if (Equals(_dostepneTypyPlatnosci, value)) return; _dostepneTypyPlatnosci = value; OnPropertyChanged(() => DostepneTypyPlatnosci); } }

        /// <summary>
        /// Replacing the settings object raises notifications for all four command properties as
        /// well as for itself, since every command reads or writes Ustawienia.
        /// </summary>
        public PrzeniesieniePlatnosciUstawienia Ustawienia { get => _ustawienia; set { if (Equals(_ustawienia, value)) return; _ustawienia = value; OnPropertyChanged(() => DodajMapowanieDostawcyNaPozycjeKredytu); OnPropertyChanged(() => UsunWybraneMapowanieDostawcyNaPozycjeKredytu); OnPropertyChanged(() => DodajMapowaniePosrednikaPlatnosciNaPozycjeKredytu); OnPropertyChanged(() => UsunWybraneMapowaniePlatnosciNaPozycjeKredytu); OnPropertyChanged(() => Ustawienia); } }

        public ObservableCollection<RekordSlownikaSubiektGT> DostepnePozycjeKredytu { get => _dostepnePozycjeKredytu; set { if (Equals(_dostepnePozycjeKredytu, value)) return; _dostepnePozycjeKredytu = value; OnPropertyChanged(() => DostepnePozycjeKredytu); } }

        public ObservableCollection<RekordSlownikaSubiektGT> DostepnePozycjeKarty { get => _dostepnePozycjeKarty; set { if (Equals(_dostepnePozycjeKarty, value)) return; _dostepnePozycjeKarty = value; OnPropertyChanged(() => DostepnePozycjeKarty); } }

        public ObservableCollection<DostawcaSello> DostepniDostawcy { get => _dostepniDostawcy; set { if (Equals(_dostepniDostawcy, value)) return; _dostepniDostawcy = value; OnPropertyChanged(() => DostepniDostawcy); } }

        public ObservableCollection<PosrednikPlatnosciSello> DostepniPosrednicyPlatnosci { get => _dostepniPosrednicyPlatnosci; set { if (Equals(_dostepniPosrednicyPlatnosci, value)) return; _dostepniPosrednicyPlatnosci = value; OnPropertyChanged(() => DostepniPosrednicyPlatnosci); } }

        /// <summary>
        /// Both add commands depend on a chosen credit item, so both are re-announced when it
        /// changes.
        /// </summary>
        public RekordSlownikaSubiektGT WybranaPozycjaKredytu { get => _wybranaPozycjaKredytu; set { if (Equals(_wybranaPozycjaKredytu, value)) return; _wybranaPozycjaKredytu = value; OnPropertyChanged(() => DodajMapowanieDostawcyNaPozycjeKredytu); OnPropertyChanged(() => DodajMapowaniePosrednikaPlatnosciNaPozycjeKredytu); OnPropertyChanged(() => WybranaPozycjaKredytu); } }

        /// <summary>
        /// Only the supplier mapping command needs a supplier, so only that command is re-announced
        /// here.
        /// </summary>
        public DostawcaSello WybranyDostawca { get => _wybranyDostawca; set { if (Equals(_wybranyDostawca, value)) return; _wybranyDostawca = value; OnPropertyChanged(() => DodajMapowanieDostawcyNaPozycjeKredytu); OnPropertyChanged(() => WybranyDostawca); } }

        public PosrednikPlatnosciSello WybranyPosrednikPlatnosci { get => _wybranyPosrednikPlatnosci; set { if (_wybranyPosrednikPlatnosci == value) return; _wybranyPosrednikPlatnosci = value; OnPropertyChanged(() => DodajMapowaniePosrednikaPlatnosciNaPozycjeKredytu); OnPropertyChanged(() => WybranyPosrednikPlatnosci); } }

        /// <summary>
        /// Swapping the whole displayed collection re-announces the add and remove commands that
        /// work on it.
        /// </summary>
        public ObservableCollection<MapowanieDostawcyNaPozycjeKredytu> WyswietloneMapowaniaDostawcyNaKredyt { get => _wyswietloneMapowaniaDostawcyNaKredyt; set { if (Equals(_wyswietloneMapowaniaDostawcyNaKredyt, value)) return; _wyswietloneMapowaniaDostawcyNaKredyt = value; OnPropertyChanged(() => DodajMapowanieDostawcyNaPozycjeKredytu); OnPropertyChanged(() => UsunWybraneMapowanieDostawcyNaPozycjeKredytu); OnPropertyChanged(() => WyswietloneMapowaniaDostawcyNaKredyt); } }

        public MapowanieDostawcyNaPozycjeKredytu WybraneMapowanieDostawcyNaPozycjeKredytu { get => _wybraneMapowanieDostawcyNaPozycjeKredytu; set { if (Equals(_wybraneMapowanieDostawcyNaPozycjeKredytu, value)) return; _wybraneMapowanieDostawcyNaPozycjeKredytu = value; OnPropertyChanged(() => UsunWybraneMapowanieDostawcyNaPozycjeKredytu); OnPropertyChanged(() => WybraneMapowanieDostawcyNaPozycjeKredytu); } }

        public ObservableCollection<MapowaniePlatnosciNaPozycjeKredytu> WyswietloneMapowaniaPlatnosciNaKredyt { get => _wyswietloneMapowaniaPlatnosciNaKredyt; set { if (Equals(_wyswietloneMapowaniaPlatnosciNaKredyt, value)) return; _wyswietloneMapowaniaPlatnosciNaKredyt = value; OnPropertyChanged(() => DodajMapowaniePosrednikaPlatnosciNaPozycjeKredytu); OnPropertyChanged(() => UsunWybraneMapowaniePlatnosciNaPozycjeKredytu); OnPropertyChanged(() => WyswietloneMapowaniaPlatnosciNaKredyt); } }

        public MapowaniePlatnosciNaPozycjeKredytu WybraneMapowaniePlatnosciNaKredyt { get => _wybraneMapowaniePlatnosciNaKredyt; set { if (Equals(_wybraneMapowaniePlatnosciNaKredyt, value)) return; _wybraneMapowaniePlatnosciNaKredyt = value; OnPropertyChanged(() => UsunWybraneMapowaniePlatnosciNaPozycjeKredytu); OnPropertyChanged(() => WybraneMapowaniePlatnosciNaKredyt); } }

        /// <summary>
        /// The getter builds a new RelayCommand on every read, pairing the execute method with its
        /// can-execute check. A notification for this property therefore makes a binding pick up a
        /// fresh command.
        /// </summary>
        public ICommand DodajMapowanieDostawcyNaPozycjeKredytu => new RelayCommand(DodajMapowanieDostawcyNaPozycjeKredytuExecute, CanDodajMapowanieDostawcyNaPozycjeKredytuExecute);

        /// <summary>
        /// A supplier and a credit item must both be chosen, or the pair cannot be built.
        /// </summary>
        public bool CanDodajMapowanieDostawcyNaPozycjeKredytuExecute() => WybranyDostawca != null && WybranaPozycjaKredytu != null;

        public void DodajMapowanieDostawcyNaPozycjeKredytuExecute()
        {
            // The new pair is appended to the displayed list, and then the whole list is copied
            // into a new List and assigned to the settings. The settings' previous list is
            // replaced, not edited in place.
            WyswietloneMapowaniaDostawcyNaKredyt.Add(new MapowanieDostawcyNaPozycjeKredytu(WybranyDostawca, WybranaPozycjaKredytu));
            Ustawienia.JakoKredytMapowania = WyswietloneMapowaniaDostawcyNaKredyt.ToList();
        }

        public ICommand UsunWybraneMapowanieDostawcyNaPozycjeKredytu => new RelayCommand(UsunWybraneMapowanieDostawcyNaPozycjeKredytuExecute, CanUsunWybraneMapowanieDostawcyNaPozycjeKredytuExecute);

        public bool CanUsunWybraneMapowanieDostawcyNaPozycjeKredytuExecute() => WybraneMapowanieDostawcyNaPozycjeKredytu != null;

        public void UsunWybraneMapowanieDostawcyNaPozycjeKredytuExecute()
        {
            // The null check repeats the can-execute rule, because the method is public and can be
            // called without going through the command.
            if (WybraneMapowanieDostawcyNaPozycjeKredytu != null)
            {
                WyswietloneMapowaniaDostawcyNaKredyt.Remove(WybraneMapowanieDostawcyNaPozycjeKredytu);
                // After removal the settings receive a new list built from the remaining displayed
                // entries.
                Ustawienia.JakoKredytMapowania = WyswietloneMapowaniaDostawcyNaKredyt.ToList();
            }
        }

        public ICommand DodajMapowaniePosrednikaPlatnosciNaPozycjeKredytu => new RelayCommand(DodajMapowaniePosrednikaPlatnosciNaPozycjeKredytuExecute, CanDodajMapowaniePosrednikaPlatnosciNaPozycjeKredytuExecute);

        /// <summary>
        /// Only a credit item is required here; the intermediary is taken as it stands in
        /// WybranyPosrednikPlatnosci.
        /// </summary>
        public bool CanDodajMapowaniePosrednikaPlatnosciNaPozycjeKredytuExecute() => WybranaPozycjaKredytu != null;

        public void DodajMapowaniePosrednikaPlatnosciNaPozycjeKredytuExecute()
        {
            if (WyswietloneMapowaniaPlatnosciNaKredyt.FirstOrDefault(x => x.Posrednik == WybranyPosrednikPlatnosci) != null)
            {
                DevExpress.Xpf.Core.DXMessageBox.Show($"Dla podanego pośrednika płatności {WybranyPosrednikPlatnosci} istnieje już mapowanie.", "Dodawanie", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                return;
            }

            // The settings list is rebuilt only after the duplicate check passes, so a rejected
            // add leaves both lists as they were.
            WyswietloneMapowaniaPlatnosciNaKredyt.Add(new MapowaniePlatnosciNaPozycjeKredytu(WybranyPosrednikPlatnosci, WybranaPozycjaKredytu));
            Ustawienia.JakoKredytPoPlatnosciMapowania = WyswietloneMapowaniaPlatnosciNaKredyt.ToList();
        }

        public ICommand UsunWybraneMapowaniePlatnosciNaPozycjeKredytu => new RelayCommand(UsunWybraneMapowaniePlatnosciNaPozycjeKredytuExecute, CanUsunWybraneMapowaniePlatnosciNaPozycjeKredytuExecute);

        public bool CanUsunWybraneMapowaniePlatnosciNaPozycjeKredytuExecute() => WybraneMapowaniePlatnosciNaKredyt != null;

        public void UsunWybraneMapowaniePlatnosciNaPozycjeKredytuExecute()
        {
            // If nothing is selected, a warning is shown instead of doing nothing silently. The
            // can-execute check normally stops this case, but the method can also be called
            // directly.
            if (WybraneMapowaniePlatnosciNaKredyt == null)
            {
                DevExpress.Xpf.Core.DXMessageBox.Show("Najpierw wybierz mapowanie do usunięcia", "Usuwanie", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                return;
            }

            // Removal needs explicit confirmation. Any answer other than Yes, including closing
            // the box, leaves both the displayed list and the settings unchanged.
            var wynik = DevExpress.Xpf.Core.DXMessageBox.Show("Czy na pewno chcesz usunąć to mapowanie?", "Usuwanie", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question);
            if (wynik != System.Windows.MessageBoxResult.Yes)
            {
                return;
            }

            WyswietloneMapowaniaPlatnosciNaKredyt.Remove(WybraneMapowaniePlatnosciNaKredyt);
            // The settings list is replaced with the remaining entries, so it matches the display
            // again after the removal.
            Ustawienia.JakoKredytPoPlatnosciMapowania = WyswietloneMapowaniaPlatnosciNaKredyt.ToList();
        }

        /// <summary>
        /// Always returns true, so this view model never blocks saving, and no extra check runs
        /// before the settings are stored.
        /// </summary>
        public override bool PrzedZapisem() => true;
    }
}
