/*
 * Drives the synchronization-actions settings screen. It loads the current profile's settings from
 * the settings store and exposes its action definitions as an ordered list that can be edited.
 * Commands add an action of the chosen type, and remove or reorder the selected one.
 * GetWidokUstawien builds the per-action editor that the view places in its panel. The Ustawienia
 * object is shared with the view, which writes an editor's settings into it before a layout
 * refresh. PrzedZapisem then copies the displayed order into it and stores it back as a serialized
 * string.
 */
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.ENUMS;
using DorvaTor.Synch.S2Sgt.MODEL;
using DorvaTor.Synch.S2Sgt.SGT_KONCOWY.MODEL;
using DorvaTor.Synch.S2Sgt.SGT_KONCOWY.MODEL.AKCJE;
using DorvaTor.Synch.S2Sgt.SGT_KONCOWY.VIEW;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.SELLO.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;
using DorvaTor.Synch.S2Sgt.SGT_KONCOWY.VIEWMODEL;

namespace DorvaTor.Synch.S2Sgt.SGT_KONCOWY.VIEWMODEL
{
    public class UstawieniaAkcjiSynchronizacjiSgtKoncowyViewModel : UstawieniaZBazyViewModelBase
    {
        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        private readonly ISelloPobierzDostawcow _dostawcySello;
        private readonly IDefinicjePolWlasnychSubiektGt PolaWlasne;
        private readonly ISubiektGtPobierzeniePozycjiKredytu _pozycjeKredytu;
        private readonly ISubiektGtPobieranieKategorii _pobieranieKategorii;
        /// <summary>
        /// Public so that the view can write an editor's settings into it directly.
        /// </summary>
        public UstawieniaSynchronizacjiSgtKoncowy Ustawienia;

        public UstawieniaAkcjiSynchronizacjiSgtKoncowyViewModel(
              IBazaUstawien bazaUstawien,
              IWindowService windowService,
              IMessageBoxService messageService,
              IDefinicjePolWlasnychSubiektGt polaWlasne,
              ISelloPobierzDostawcow dostawcySello,
              ISubiektGtPobieranieKategorii pobieranieKategorii,
              ISubiektGtPobierzeniePozycjiKredytu pozycjeKredytu
           )
        {
            Baza = bazaUstawien;
            _windowService = windowService;
            _messageService = messageService;
            PolaWlasne = polaWlasne;
            _dostawcySello = dostawcySello;
            _pobieranieKategorii = pobieranieKategorii;
            _pozycjeKredytu = pozycjeKredytu;
            // Ustawienai
            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<UstawieniaSynchronizacjiSgtKoncowy>(
               RodzajUstawienia.S2SgtUstawieniaSynchronizacjiSgtKoncowy);
            // WyswietloneAkcje is a separate collection. Adding and removing are applied to both
            // it and Ustawienia, but reordering changes only this list until PrzedZapisem copies
            // it back.
            WyswietloneAkcje = Ustawienia.DefinicjeAkcji.ToObservableCollection();
            // The copy action is the only type offered for new actions.
            DostepneTypy = new ObservableCollection<TypAkcjiSynchronizacji>
            {
               TypAkcjiSynchronizacji.SkopiowanieDanychTransakcji
            };
            if (WyswietloneAkcje.Any())
            {
                // Selecting the first action up front lets the view show its editor without a
                // click. An empty list leaves the selection null.
                WybranaAkcja = WyswietloneAkcje[0];
            }
        }

        private ObservableCollection<TypAkcjiSynchronizacji> _dostepneTypy;
        public ObservableCollection<TypAkcjiSynchronizacji> DostepneTypy
        {
            get { return _dostepneTypy; }
            set
            {
                if (Equals(_dostepneTypy, value))
                    return;
                _dostepneTypy = value;
                OnPropertyChanged(nameof(DostepneTypy));
            }
        }

        private TypAkcjiSynchronizacji _wybranyTyp;
        public TypAkcjiSynchronizacji WybranyTyp
        {
            get { return _wybranyTyp; }
            set
            {
                if (_wybranyTyp == value)
                    return;
                _wybranyTyp = value;
                // Command properties are rebuilt on each read. Raising a change for them makes
                // bindings pick up a command whose CanExecute sees the new state.
                OnPropertyChanged(nameof(DodajNowaAkcje));
                OnPropertyChanged(nameof(WybranyTyp));
            }
        }

        private ObservableCollection<DefinicjaAkcjiSynchronizacji> _wyswietloneAkcje;
        public ObservableCollection<DefinicjaAkcjiSynchronizacji> WyswietloneAkcje
        {
            get { return _wyswietloneAkcje; }
            set
            {
                if (Equals(_wyswietloneAkcje, value))
                    return;
                _wyswietloneAkcje = value;
                // A new list changes which actions can be removed or moved, so every command that
                // depends on it is refreshed.
                OnPropertyChanged(nameof(DodajNowaAkcje));
                OnPropertyChanged(nameof(UsunWybranaAkcje));
                OnPropertyChanged(nameof(PrzeniesAkcjeWyzej));
                OnPropertyChanged(nameof(PrzeniesAkcjeNizej));
                OnPropertyChanged(nameof(WyswietloneAkcje));
            }
        }

        private DefinicjaAkcjiSynchronizacji _wybranaAkcja;
        public DefinicjaAkcjiSynchronizacji WybranaAkcja
        {
            get { return _wybranaAkcja; }
            set
            {
                if (Equals(_wybranaAkcja, value))
                    return;
                _wybranaAkcja = value;
                // The selection decides whether remove, settings and move are enabled, so their
                // commands are refreshed here.
                OnPropertyChanged(nameof(UsunWybranaAkcje));
                OnPropertyChanged(nameof(WyswietlUstawieniaAkcji));
                OnPropertyChanged(nameof(PrzeniesAkcjeWyzej));
                OnPropertyChanged(nameof(PrzeniesAkcjeNizej));
                OnPropertyChanged(nameof(WybranaAkcja));
                
            }
        }

        // --- Polecenia --- //
        public ICommand DodajNowaAkcje => new RelayCommand(DodajNowaAkcjeExecute, CanDodajNowaAkcjeExecute);
        public bool CanDodajNowaAkcjeExecute()
        {
            return true;
        }
        public void DodajNowaAkcjeExecute()
        {
            // Ustawienia creates and registers the new action. It is then appended to the
            // displayed list, which keeps the two in step. WybranyTyp holds the enum's zero value
            // until the user picks a type.
            var nowaAkcja = Ustawienia.DodajAkcje(WybranyTyp);
            WyswietloneAkcje.Add(nowaAkcja);
        }

        public ICommand UsunWybranaAkcje => new RelayCommand(UsunWybranaAkcjeExecute, CanUsunWybranaAkcjeExecute);
        public bool CanUsunWybranaAkcjeExecute()
        {
            return WybranaAkcja != null;
        }
        public void UsunWybranaAkcjeExecute()
        {
            // Execute can be called without CanExecute being checked, so the null guard is
            // repeated here.
            if (WybranaAkcja != null)
            {
                // The action is removed from the settings and from the displayed list, the same
                // way adding updates both.
                Ustawienia.UsunAkcje(WybranaAkcja);
                WyswietloneAkcje.Remove(WybranaAkcja);
            }
        }

        public ICommand WyswietlUstawieniaAkcji => new RelayCommand(WyswietlUstawieniaAkcjiExecute, CanWyswietlUstawieniaAkcjiExecute);
        public bool CanWyswietlUstawieniaAkcjiExecute()
        {
            return WybranaAkcja != null;
        }
        public void WyswietlUstawieniaAkcjiExecute()
        {
        }

        public ICommand PrzeniesAkcjeWyzej => new RelayCommand(PrzeniesAkcjeWyzejExecute, CanPrzeniesAkcjeWyzejExecute);
        public bool CanPrzeniesAkcjeWyzejExecute()
        {
            // Enabled unless the selection is first. For example, with three actions, index 0 is
            // disabled and index 2 moves to index 1.
            return WybranaAkcja != null && WyswietloneAkcje.IndexOf(WybranaAkcja) > 0;
        }
        public void PrzeniesAkcjeWyzejExecute()
        {
            var indeks = WyswietloneAkcje.IndexOf(WybranaAkcja);
            if (indeks > 0)
            {
                // Move reorders the list in place and raises a single change notification, which
                // keeps the selected item selected.
                WyswietloneAkcje.Move(indeks, indeks - 1);
            }
        }

        public ICommand PrzeniesAkcjeNizej => new RelayCommand(PrzeniesAkcjeNizejExecute, CanPrzeniesAkcjeNizejExecute);
        public bool CanPrzeniesAkcjeNizejExecute()
        {
            // For example, with three actions, index 2 gives 2 < 2, which disables the command. A
            // selection missing from the list gives IndexOf = -1, which passes this check, so
            // Execute checks again.
            return WybranaAkcja != null && WyswietloneAkcje.IndexOf(WybranaAkcja) < WyswietloneAkcje.Count - 1;
        }
        public void PrzeniesAkcjeNizejExecute()
        {
            var indeks = WyswietloneAkcje.IndexOf(WybranaAkcja);
            // The indeks >= 0 check stops a selection that is missing from the list (-1) from
            // reaching Move.
            if (indeks >= 0 && indeks < WyswietloneAkcje.Count - 1)
            {
                WyswietloneAkcje.Move(indeks, indeks + 1);
            }
        }

        // --- Metody --- //
        public override bool PrzedZapisem()
        {
            // The displayed order is copied back because the move commands change only
            // WyswietloneAkcje.
            Ustawienia.DefinicjeAkcji = WyswietloneAkcje.ToList();
            // The whole settings object is serialized and stored for the current profile, and the
            // store's result decides whether the save succeeded.
            var retVal = Baza.AktualizujUstawieniaAktualnegoProfilu(
                RodzajUstawienia.S2SgtUstawieniaSynchronizacjiSgtKoncowy,
            Serializacja.SerializeObjectToString(Ustawienia));

            

            return retVal;
        }

        // Widok ustawień dla akcji
        public UIElement GetWidokUstawien()
        {
            // Null tells the view to empty its settings panel.
            if (WybranaAkcja == null)
            {
                return null;
            }

            var akcja = WybranaAkcja;
            if (akcja.Typ == TypAkcjiSynchronizacji.SkopiowanieDanychTransakcji)
            {
                // WIDOK DLA SKOPIOWANIA DANYCH
                var dostępnePola = PolaWlasne.PobierzDefinicjePolWlasnych(TypDokumentuSubiektGT.Other, TypPolaWlasnegoSubiektGT.Tekstowe);
                var edycjaTresciMaila =
                   new PrzeniesienieDanychTransakcjiSgtKoncowyUstawieniaView(
                      new PrzeniesienieDanychTransakcjiSgtKoncowyUstawieniaViewModel(
                            (PrzeniesienieDanychTransakcjiSgtKoncowyUstawienia)Ustawienia.Get(akcja),
                         dostępnePola
                      )
                   );
                return edycjaTresciMaila;
            }

            // Any other action type has no editor and throws, matching the write-back in the view.
            throw new NotImplementedException($"Brak możliwości wyświetlania ustawień dla akcji: {akcja.Typ}");
        }
    }
}
