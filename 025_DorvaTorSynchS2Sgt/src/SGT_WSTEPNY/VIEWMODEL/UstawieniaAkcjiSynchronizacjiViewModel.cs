/*
 * Edits the ordered list of synchronization action definitions stored for the current profile
 * under the S2SgtUstawieniaSynchronizacjiSgtWstepny settings kind. The constructor loads the
 * UstawieniaSynchronizacji object from the settings base and copies its DefinicjeAkcji into
 * WyswietloneAkcje. The add, remove and move commands then work on that list: adding and removing
 * also go through Ustawienia, while moves change only the displayed order. PrzedZapisem writes
 * that order back and serializes the whole object into the base. GetWidokUstawien builds the
 * settings view for WybranaAkcja, choosing a view model and view by the action's type and giving
 * it data fetched from the injected services.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SELLO.INTERFEJSY;
using DorvaTor.SUBIEKT_GT;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.ENUMS;
using DorvaTor.Synch.S2Sgt.MODEL;
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL;
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE;
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEW;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEWMODEL
{
    /// <summary>
    /// Okno ustawień akcji synchronizacji.
    /// </summary>
    public class UstawieniaAkcjiSynchronizacjiViewModel : UstawieniaZBazyViewModelBase
    {
        /// <summary>
        /// Serwis odpowiedzialny za prezenetację okien.
        /// </summary>
        private readonly IWindowService _windowService;

        /// <summary>
        /// Serwis do wyświetlania powiadomień do użytkownika.
        /// </summary>
        private readonly IMessageBoxService _messageService;

        /// <summary>
        /// Interfejs pobierania dostawców Sello
        /// </summary>
        private readonly ISelloPobierzDostawcow _dostawcySello;

        /// <summary>
        /// Definicje informacji o polach własnych Subiekta 
        /// </summary>
        private readonly IDefinicjePolWlasnychSubiektGt PolaWlasne;

        /// <summary>
        /// Pozycje kredytu
        /// </summary>
        private readonly ISubiektGtPobierzeniePozycjiKredytu _pozycjeKredytu;

        /// <summary>
        /// Pozycje karty
        /// </summary>
        private readonly ISubiektGtPobieraniePozycjiKarty _pobieraniePozycjiKarty;

        /// <summary>
        /// Settings object loaded in the constructor. GetWidokUstawien hands the per-action views
        /// the settings returned by its Get method, and PrzedZapisem serializes it as a whole.
        /// </summary>
        public UstawieniaSynchronizacji Ustawienia;

        /// <summary>
        /// Klasa pobierająca kategorie
        /// </summary>
        private readonly ISubiektGtPobieranieKategorii _pobieranieKategorii;

        /// <summary>
        /// The current profile's settings are loaded before the display list is built, because
        /// WyswietloneAkcje is derived from Ustawienia.DefinicjeAkcji. With no stored actions,
        /// WybranaAkcja stays null, which keeps the remove, settings and move commands disabled.
        /// </summary>
        public UstawieniaAkcjiSynchronizacjiViewModel(IBazaUstawien bazaUstawien, IWindowService windowService, IMessageBoxService messageService, IDefinicjePolWlasnychSubiektGt polaWlasne, ISelloPobierzDostawcow dostawcySello, ISubiektGtPobieranieKategorii pobieranieKategorii, ISubiektGtPobierzeniePozycjiKredytu pozycjeKredytu, ISubiektGtPobieraniePozycjiKarty pobieraniePozycjiKarty)
        {
            Baza = bazaUstawien;
            _windowService = windowService;
            _messageService = messageService;
            PolaWlasne = polaWlasne;
            _dostawcySello = dostawcySello;
            _pobieranieKategorii = pobieranieKategorii;
            _pozycjeKredytu = pozycjeKredytu;
            _pobieraniePozycjiKarty = pobieraniePozycjiKarty;

            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<UstawieniaSynchronizacji>(RodzajUstawienia.S2SgtUstawieniaSynchronizacjiSgtWstepny);

            // PrzedZapisem copies this collection back into DefinicjeAkcji, so the order shown
            // here is the order that gets saved.
            WyswietloneAkcje = Ustawienia.DefinicjeAkcji.ToObservableCollection();
            
            // Choices for WybranyTyp, taken from the TypAkcjiSynchronizacji enum and used by the
            // add command.
            DostepneTypy = EnumExtension.GetObservableCollection<TypAkcjiSynchronizacji>();

            if(WyswietloneAkcje.Any())
            {
                // Preselects the first action so the list opens with a selection. The Any guard
                // avoids an index error on an empty list.
                WybranaAkcja = WyswietloneAkcje[0];
            }            
        }
        #region Pole DostepneTypy
        private ObservableCollection<TypAkcjiSynchronizacji> _dostepneTypy;
        /// <summary>
        /// Kolekcja dostępnych typów akcji, do wyboru przy dodawaniu.
        /// </summary>
        public ObservableCollection<TypAkcjiSynchronizacji> DostepneTypy
        {
            get { return _dostepneTypy; }
            set
            {
                // Assigning the same collection again returns early and raises no notification.
                if (Equals(_dostepneTypy, value))
                    return;

                _dostepneTypy = value;
                OnPropertyChanged(() => DostepneTypy);
            }
        }
        #endregion

        #region Pole WybranyTyp
        private TypAkcjiSynchronizacji _wybranyTyp;
        /// <summary>
        /// Wybrany typ akcji wybraiernaia do dodania.
        /// </summary>
        public TypAkcjiSynchronizacji WybranyTyp
        {
            get { return _wybranyTyp; }
            set
            {
                if (_wybranyTyp == value)
                    return;

                _wybranyTyp = value;
                // Raising a change for the command property makes bindings read it again. This
                // creates a fresh RelayCommand and asks again whether adding is allowed.
                OnPropertyChanged(() => DodajNowaAkcje);
                OnPropertyChanged(() => WybranyTyp);
            }
        }
        #endregion

        #region Pole WyswietloneAkcje
        private ObservableCollection<DefinicjaAkcjiSynchronizacji> _wyswietloneAkcje;
        /// <summary>
        /// Kolekcja wyświetlonych akcji. 
        /// </summary>
        public ObservableCollection<DefinicjaAkcjiSynchronizacji> WyswietloneAkcje
        {
            get { return _wyswietloneAkcje; }
            set
            {
                if (Equals(_wyswietloneAkcje, value))
                    return;

                _wyswietloneAkcje = value;
                // Replacing the list can change which commands apply, so each command property is
                // announced again before the list itself.
                OnPropertyChanged(() => DodajNowaAkcje);
                OnPropertyChanged(() => UsunWybranaAkcje);
                OnPropertyChanged(() => PrzeniesAkcjeWyzej);
                OnPropertyChanged(() => PrzeniesAkcjeNizej);
                OnPropertyChanged(() => WyswietloneAkcje);
            }
        }
        #endregion

        #region Pole WybranaAkcja
        private DefinicjaAkcjiSynchronizacji _wybranaAkcja;
        /// <summary>
        /// Wybrana akcja na liście akcji do uruchomienia.
        /// </summary>
        public DefinicjaAkcjiSynchronizacji WybranaAkcja
        {
            get { return _wybranaAkcja; }
            set
            {
                if (Equals(_wybranaAkcja, value))
                    return;

                _wybranaAkcja = value;
                // The selection decides whether remove, settings and both move commands are
                // enabled. For example, selecting the first of three actions disables
                // PrzeniesAkcjeWyzej, because its index 0 is not above 0.
                OnPropertyChanged(() => UsunWybranaAkcje);
                OnPropertyChanged(() => WyswietlUstawieniaAkcji);
                OnPropertyChanged(() => PrzeniesAkcjeWyzej);
                OnPropertyChanged(() => PrzeniesAkcjeNizej);
                OnPropertyChanged(() => WybranaAkcja);
            }
        }
        #endregion

        #region CmdDodajNowaAkcje
        /// <summary>
        /// Each read returns a new RelayCommand bound to the two methods below. The change
        /// notifications in the setters rely on this to refresh CanExecute.
        /// </summary>
        public ICommand DodajNowaAkcje
        {
            get
            {
                return new RelayCommand(
                    DodajNowaAkcjeExecute,
                    CanDodajNowaAkcjeExecute);
            }
        }

        public bool CanDodajNowaAkcjeExecute()
        {
            var typ = WybranyTyp;

            return true;
        }

        public void DodajNowaAkcjeExecute()
        {
            // Ustawienia creates the new definition first, and it is then appended to the end of
            // the display list, so it appears last unless moved.
            var nowaAkcja = Ustawienia.DodajAkcje(WybranyTyp);

            WyswietloneAkcje.Add(nowaAkcja);
        }
        #endregion

        #region CmdUsunWybranaAkcje
        public ICommand UsunWybranaAkcje
        {
            get
            {
                return new RelayCommand(
                    UsunWybranaAkcjeExecute,
                    CanUsunWybranaAkcjeExecute);
            }
        }

        public bool CanUsunWybranaAkcjeExecute()
        {
            return WybranaAkcja != null;
        }

        public void UsunWybranaAkcjeExecute()
        {
            // The null check is repeated because Execute can be called without CanExecute being
            // checked first.
            if (WybranaAkcja != null)
            {
                // The definition is removed through Ustawienia as well as from the displayed list,
                // so both hold the same actions.
                Ustawienia.UsunAkcje(WybranaAkcja);
                WyswietloneAkcje.Remove(WybranaAkcja);
            }
        }
        #endregion

        #region CmdWyswietlUstawieniaAkcji
        public ICommand WyswietlUstawieniaAkcji
        {
            get
            {
                return new RelayCommand(
                    WyswietlUstawieniaAkcjiExecute,
                    CanWyswietlUstawieniaAkcjiExecute);
            }
        }

        public bool CanWyswietlUstawieniaAkcjiExecute()
        {
            return WybranaAkcja != null;
        }

        public void WyswietlUstawieniaAkcjiExecute()
        {
        }
        #endregion

        #region CmdPrzeniesAkcjeWyzej
        public ICommand PrzeniesAkcjeWyzej
        {
            get
            {
                return new RelayCommand(
                    PrzeniesAkcjeWyzejExecute,
                    CanPrzeniesAkcjeWyzejExecute);
            }
        }

        public bool CanPrzeniesAkcjeWyzejExecute()
        {
            // IndexOf returns -1 when the selection is not in the list, and that value also fails
            // the > 0 test.
            return WybranaAkcja != null && WyswietloneAkcje.IndexOf(WybranaAkcja) > 0;
        }

        public void PrzeniesAkcjeWyzejExecute()
        {
            var index = WyswietloneAkcje.IndexOf(WybranaAkcja);

            // Example: with actions A, B, C and B selected, index 1 moves to 0, giving B, A, C.
            // ObservableCollection.Move raises a move change, so the view reorders its items in
            // place.
            if(index > 0)
            {
                WyswietloneAkcje.Move(index, index-1);
            }
        }
        #endregion
        
        #region CmdPrzeniesAkcjeNizej
        public ICommand PrzeniesAkcjeNizej
        {
            get
            {
                return new RelayCommand(
                    PrzeniesAkcjeNizejExecute,
                    CanPrzeniesAkcjeNizejExecute);
            }
        }

        public bool CanPrzeniesAkcjeNizejExecute()
        {
            // Example: with three actions the last index is 2, so selecting index 2 gives 2 < 2
            // and disables the command. A selection missing from the list gives -1 and passes this
            // test.
            return WybranaAkcja != null && WyswietloneAkcje.IndexOf(WybranaAkcja) < WyswietloneAkcje.Count - 1;
        }

        public void PrzeniesAkcjeNizejExecute()
        {
            var index = WyswietloneAkcje.IndexOf(WybranaAkcja);

            // The index >= 0 check covers the -1 case, so nothing moves when the selection is not
            // in the list.
            if (index >= 0 && index < WyswietloneAkcje.Count - 1)
            {
                WyswietloneAkcje.Move(index, index + 1);
            }
        }
        #endregion

        public override bool PrzedZapisem()
        {
            // Copies the current display order into DefinicjeAkcji before serializing, so reorders
            // made with the move commands are saved.
            Ustawienia.DefinicjeAkcji = WyswietloneAkcje.ToList();

            // Saves the whole settings object as one serialized string under the same kind the
            // constructor read. The base's result is returned as the success flag.
            return Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.S2SgtUstawieniaSynchronizacjiSgtWstepny, Serializacja.SerializeObjectToString(Ustawienia));
        }

        /// <summary>
        /// Reads WybranaAkcja's type and returns its settings view. Each case takes the action's
        /// own settings from Ustawienia through Get, loads any lookup data it needs from the
        /// services at call time, and wraps both in a view model passed to the view's constructor.
        /// </summary>
        public UIElement GetWidokUstawien()
        {
            var definicja = WybranaAkcja;

            switch (definicja.Typ)
            {
                case TypAkcjiSynchronizacji.SkopiowanieNotatek:

                    // Only the definitions of text-type custom fields on ZK documents are passed
                    // to the notes settings.
                    var definicjePolWlasnychTransakcji = PolaWlasne.PobierzDefinicjePolWlasnych(TypDokumentuSubiektGT.ZK, TypPolaWlasnegoSubiektGT.Tekstowe);

                    var ustawieniaCzesciTransakcjiViewModel = new PrzeniesienieNotatekUstawieniaViewModel(Ustawienia.Get<PrzeniesienieNotatekUstawienia>(definicja), definicjePolWlasnychTransakcji, _windowService, _messageService);

                    return new PrzeniesienieNotatekUstawieniaView(ustawieniaCzesciTransakcjiViewModel);


                case TypAkcjiSynchronizacji.SkopiowanieDanychTransakcji:

                    // Uses the same ZK text-field definitions as the notes action.
                    var definicjePolWlasnychDlaDanychTransakcji = PolaWlasne.PobierzDefinicjePolWlasnych(TypDokumentuSubiektGT.ZK, TypPolaWlasnegoSubiektGT.Tekstowe);

                    var ustawieniaTransakcjiViewModel = new PrzeniesienieDanychTransakcjiUstawieniaViewModel(Ustawienia.Get<PrzeniesienieDanychTransakcjiUstawienia>(definicja), definicjePolWlasnychDlaDanychTransakcji);

                    return new PrzeniesienieDanychTransakcjiUstawieniaView(ustawieniaTransakcjiViewModel);

                case TypAkcjiSynchronizacji.UstalenieSposobuDostawy:

                    var ustawieniaUstalenieSposobuDostawy = Ustawienia.Get<UstalenieSposobuDostawyUstawienia>(definicja);

                    // The Sello supplier records are fetched on every call, so the view gets the
                    // list as it is at that moment.
                    var rekordyDostawcow = _dostawcySello.PobierzDostawcow();

                    // This view model gets the whole custom field definitions service instead of a
                    // prefetched list.
                    var ustawieniaUstalenieSposobuDostawyViewModel = new UstalenieSposobuDostawyUstawieniaViewModel(ustawieniaUstalenieSposobuDostawy, PolaWlasne, rekordyDostawcow);

                    return new UstalenieSposobuDostawyUstawieniaView(ustawieniaUstalenieSposobuDostawyViewModel);
                case TypAkcjiSynchronizacji.ZmianaKategorii:

                    var ustawieniaZmianyKategorii = Ustawienia.Get<ZmianaKategoriiUstawienia>(definicja);

                    // Each of the three category actions loads the category list from Subiekt GT
                    // at this point.
                    var kategorie = _pobieranieKategorii.PobierzKategorie();

                    var ustawieniaZmianaKatViewModel = new ZmianaKategoriiUstawieniaViewModel(ustawieniaZmianyKategorii, kategorie);

                    return new ZmianaKategoriiUstawieniaView(ustawieniaZmianaKatViewModel);




                case TypAkcjiSynchronizacji.ZmianaKategoriiDlaWiadomosci:

                    var ustawieniaZmianaKategoriiDlaWiadomsci = Ustawienia.Get<ZmianaKategoriiDlaWiadomosciUstawienia>(definicja);

                    var ZmianaKategoriiDlaWiadomsci= _pobieranieKategorii.PobierzKategorie();

                    var ustawieniaZmianaKatDlaWiadViewModel = new ZmianaKategoriiDlaWiadomosciUstawieniaViewModel(ustawieniaZmianaKategoriiDlaWiadomsci, ZmianaKategoriiDlaWiadomsci);

                    return new ZmianaKategoriiDlaWiadomosciUstawieniaView(ustawieniaZmianaKatDlaWiadViewModel);




                    case TypAkcjiSynchronizacji.ZmianaKategoriiValrelioBlad:

                    var ustawieniaZmianaKategoriiValrelioBlad = Ustawienia.Get<ZmianaKategoriiValrelioBladUstawienia>(definicja);

                    var ZmianaKategoriiValrelioBlad = _pobieranieKategorii.PobierzKategorie();

                    var ustawieniaZmianaKategoriiValrelioBladtViewModel = new ZmianaKategoriiValrelioBladUstawieniaViewModel(ustawieniaZmianaKategoriiValrelioBlad, ZmianaKategoriiValrelioBlad);

                    return new ZmianaKategoriiValrelioBladUstawieniaView(ustawieniaZmianaKategoriiValrelioBladtViewModel);

                case TypAkcjiSynchronizacji.WyznaczenieTypuDokumentuKoncowego:

                    var ustawieniaWyznaczTypDok = Ustawienia.Get<WyznaczenieTypuDokumentuKoncowegoUstawienia>(definicja);

                    var ustawieniaWyznaczTypDokViewModel = new WyznaczenieTypuDokumentuKoncowegoUstawieniaViewModel(ustawieniaWyznaczTypDok, PolaWlasne);
                    
                    return new WyznaczenieTypuDokumentuKoncowegoUstawieniaView(ustawieniaWyznaczTypDokViewModel);

                case TypAkcjiSynchronizacji.WyznaczenieTypuDokumentuKoncowegoTekst:

                    var ustawieniaWyznaczTypDokTekst = Ustawienia.Get<WyznaczenieTypuDokumentuKoncowegoTekstUstawienia>(definicja);

                    var ustawieniaWyznaczTypDokTekstViewModel = new WyznaczenieTypuDokumentuKoncowegoTekstUstawieniaViewModel(ustawieniaWyznaczTypDokTekst);

                    return new WyznaczenieTypuDokumentuKoncowegoTekstUstawieniaView(ustawieniaWyznaczTypDokTekstViewModel);

                case TypAkcjiSynchronizacji.PrzeniesieniePlatnosci:

                    var ustawieniaPrzeniesieniePlatnos = Ustawienia.Get<PrzeniesieniePlatnosciUstawienia>(definicja);

                    // The payment view model gets the supplier list without delivery methods, plus
                    // the credit and card positions as dictionaries.
                    var dostawcy = _dostawcySello.PobierzDostawcowBezSposobow();

                    var pozycjeKredytu = _pozycjeKredytu.GetPozycjeKredytuJakoSlownik();

                    var pozycjeKarty = _pobieraniePozycjiKarty.GetPozycjeKartyJakoSlownik();


                    var ustawieniaPrzeniesieniePlatnosViewModel = new  PrzeniesieniePlatnosciUstawieniaViewModel(ustawieniaPrzeniesieniePlatnos, dostawcy, pozycjeKredytu, pozycjeKarty);

                    return new PrzeniesieniePlatnosciUstawieniaView(ustawieniaPrzeniesieniePlatnosViewModel);

                case TypAkcjiSynchronizacji.UstawienieTerminuRealizacji:

                    // Actions with no lookup data need only their own settings object.
                    var ustawieniaTerminuRealizacji = Ustawienia.Get<UstawienieTerminuRealizacjUstawienia>(definicja);

                    var ustawieniaPrzeniesieniaTerminuRealizacjiViewModel = new UstawienieTerminuRealizacjUstawieniaViewModel(ustawieniaTerminuRealizacji);

                    return new UstawienieTerminuRealizacjUstawieniaView(ustawieniaPrzeniesieniaTerminuRealizacjiViewModel);

                case TypAkcjiSynchronizacji.SprawdzStanMontuj:

                    var ustawieniaSprawdzStanMontuj = Ustawienia.Get<SprawdzStanMontujUstawienia>(definicja);

                    var ustawieniaSprawdzStanMontujViewModel = new SprawdzStanMontujUstawieniaViewModel(ustawieniaSprawdzStanMontuj);

                    return new SprawdzStanMontujUstawieniaView(ustawieniaSprawdzStanMontujViewModel);

                case TypAkcjiSynchronizacji.WydrukDokumentu:
                    
                    var ustawieniaWydrukDokumentu = Ustawienia.Get<WydrukDokumentuUstawienia>(definicja);

                    var ustawieniaWydrukDokumentuViewModel = new WydrukDokumentuUstawieniaViewModel(ustawieniaWydrukDokumentu);

                    return new WydrukDokumentuUstawieniaView(ustawieniaWydrukDokumentuViewModel);
            }

            // Any type without a case above ends here, with an exception that names the type.
            throw new NotImplementedException($"Brak możliwości wyświetlania ustawień dla akcji: {definicja.Typ}");
        }


    }
}
