/*
 * View model for a form that edits a DSV shipping list. The constructor builds observable
 * collections from the list's participants, packages and references, and the view edits those
 * collections. They are written back to the list only when the `Zatwierdzone` override runs, so
 * until then the list and the screen can differ. Selecting a package loads its dangerous-goods
 * entries into a separate collection, and `ZmodyfikowanoAdrExecute` stores that collection back on
 * the package. When automatic mode is on, participant or payment changes copy the participants to
 * the list and ask it to recompute the payment location. The remaining overrides give the base
 * form package counts, weight, removal, duplication and dictionary-based overwriting.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using DorvaTor.Model;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.DSV;
using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.View.PRZEWOZNIK.DSV
{
    public class FormularzListuDsvViewModel : FormularzListuViewModelBase
    {
        /// <summary>
        /// The base receives the negation of `czyTrybPodgladu`, so opening in preview mode passes
        /// false to the base.
        /// </summary>
        public FormularzListuDsvViewModel(ListDsv list, string komunikaty, bool czyTrybPodgladu, IHistoriaSlownikPaczek paczki, StanPrzygotowaniaListu stan,
            IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow)
            : base(stan, !czyTrybPodgladu, komunikaty, paczki, windowService, messageService, wyszukiwarkaKontrahentow)
        {
          
            // Assigned first because the next lines read the participants, packages and references
            // from this list.
            WyswietlonyList = list;
            
            WyswietlonePodmioty = WyswietlonyList.PodmiotyUczestniczace.ToObservableCollection();
            WyswietlonePaczki = WyswietlonyList.Paczki.ToObservableCollection();
            // Starts empty because no package is selected yet; `WybranoPaczkeExecute` fills it
            // from the chosen package.
            WyswietloneAdr = new ObservableCollection<AdrDsv>();
            WyswietloneReferencje = WyswietlonyList.Referencje.ToObservableCollection();

            // Every enum-based dropdown source is built once here and never rebuilt afterwards.
            DostepneTypyPodmiotow = EnumExtension.GetObservableCollection<TypPodmiotuDsvEnum>();
            DostepneJednostkiWymiarow = EnumExtension.GetObservableCollection<WymiaryJmDsvEnum>();
            DostepneJednostkiMiejscPaletowych = EnumExtension.GetObservableCollection<MiejscePaletoweJmDsv>();
            DostepneJednostkiTemperatury = EnumExtension.GetObservableCollection<TemperaturaJmDsv>();
            DostepneJednostkiObjetosci = EnumExtension.GetObservableCollection<ObjetoscJmDsv>();
            DostepneJednostkiWagi = EnumExtension.GetObservableCollection<WagaJmDsv>();
            DostepneTypyPlatnosci = EnumExtension.GetObservableCollection<TypPlatnosciDsvEnum>();
            DostepneTypyProduktow = EnumExtension.GetObservableCollection<ProduktDsvEnum>();
            DostepneTypyPaczek = EnumExtension.GetObservableCollection<TypPaczkiDsvEnum>();
            DostepneJednostkiWagiAdr = EnumExtension.GetObservableCollection<WagaAdrJmDsv>();
            DosepneRodzajePaczkiAdr = EnumExtension.GetObservableCollection<RodzajPaczkiAdrDsvEnum>();
            DostepneTypyAdr = EnumExtension.GetObservableCollection<TypAdrDsvEnum>();
            DostepneTypyReferencji = EnumExtension.GetObservableCollection<TypReferencjiDsvEnum>();

            // The backing field starts false, so this assignment passes the equality check and
            // raises notifications for the two recalculation commands.
            WyznaczajLokacjePlatnosciAutomatycznie = true;
        }

        #region ===================================== Properties

        private ListDsv _wyswietlonyList;
        /// <summary>
        /// The command getters below return a new `RelayCommand` on every read. Raising change
        /// notifications for the command names makes bindings fetch fresh instances, which
        /// re-evaluates their CanExecute against the new list.
        /// </summary>
        public ListDsv WyswietlonyList
        {
            get => _wyswietlonyList;
            set
            {
                if (Equals(_wyswietlonyList, value)) return;
                _wyswietlonyList = value;

                OnPropertyChanged(nameof(WybranoPlatnosc));
                OnPropertyChanged(nameof(ZmodyfikowanoPodmioty));
                OnPropertyChanged(nameof(WyszukajOdbiorce));
                OnPropertyChanged(nameof(WyswietlonyList));
            }
        }

        
        private ObservableCollection<PodmiotDsv> _wyswietlonePodmioty;
        /// <summary>
        /// Holds the participants being edited. `SprawdzWyznaczenieLokacjiPlatnosci` and
        /// `Zatwierdzone` copy this collection into the list; until then the list keeps its earlier
        /// participants.
        /// </summary>
        public ObservableCollection<PodmiotDsv> WyswietlonePodmioty 
        {
            get => _wyswietlonePodmioty;
            set
            {
                if (Equals(_wyswietlonePodmioty, value)) return;
                _wyswietlonePodmioty = value;

                OnPropertyChanged(nameof(WybranoPlatnosc));
                OnPropertyChanged(nameof(ZmodyfikowanoPodmioty));
                OnPropertyChanged(nameof(WyszukajOdbiorce));
                OnPropertyChanged(nameof(WyswietlonePodmioty));
            }
        }

        private PodmiotDsv _wybranyPodmiot;
        /// <summary>
        /// Tracks the participant selected in the view; no logic in this class reads it.
        /// </summary>
        public PodmiotDsv WybranyPodmiot 
        {
            get => _wybranyPodmiot;
            set
            {
                if (Equals(_wybranyPodmiot, value)) return;
                _wybranyPodmiot = value;
                OnPropertyChanged(nameof(WybranyPodmiot));
            }
        }

        /// <summary>
        /// `UsunWszystkiePaczki` replaces this collection outright, so the setter's notification is
        /// what makes the view show the new empty collection.
        /// </summary>
        private ObservableCollection<PaczkaDsv> _wyswietlonePaczki;
        public ObservableCollection<PaczkaDsv> WyswietlonePaczki 
        {
            get => _wyswietlonePaczki;
            set
            {
                if (Equals(_wyswietlonePaczki, value)) return;
                _wyswietlonePaczki = value;
                OnPropertyChanged(nameof(WyswietlonePaczki));
            }
        }

        private PaczkaDsv _wybranaPaczka;
        /// <summary>
        /// Notifying `WybranoPaczke` hands the view a new command whose CanExecute sees the new
        /// selection; it becomes executable only while a package is selected.
        /// </summary>
        public PaczkaDsv WybranaPaczka 
        {
            get => _wybranaPaczka;
            set
            {
                if (Equals(_wybranaPaczka, value)) return;
                _wybranaPaczka = value;
                OnPropertyChanged(nameof(WybranoPaczke));
                OnPropertyChanged(nameof(ZmodyfikowanoAdr));
                OnPropertyChanged(nameof(WybranaPaczka));
            }
        }

        private ObservableCollection<AdrDsv> _wyswietloneAdr;
        /// <summary>
        /// Holds only the selected package's dangerous-goods entries. `Zatwierdzone` does not save
        /// it; it reaches the package only through `ZmodyfikowanoAdrExecute`.
        /// </summary>
        public ObservableCollection<AdrDsv> WyswietloneAdr 
        {
            get => _wyswietloneAdr;
            set
            {
                if (Equals(_wyswietloneAdr, value)) return;
                _wyswietloneAdr = value;

                OnPropertyChanged(nameof(ZmodyfikowanoAdr));
                OnPropertyChanged(nameof(WyswietloneAdr));
            }
        }

        /// <summary>
        /// Cleared by `WybranoPaczkeExecute` whenever the package selection is processed, so it
        /// never points into another package's entries.
        /// </summary>
        private AdrDsv _wybranyAdr;
        public AdrDsv WybranyAdr 
        {
            get => _wybranyAdr;
            set
            {
                if (Equals(_wybranyAdr, value)) return;
                _wybranyAdr = value;
                OnPropertyChanged(nameof(WybranyAdr));
            }
        }

        private ObservableCollection<ReferencjaDsv> _wyswietloneReferencje;
        /// <summary>
        /// Copied back to the list's `Referencje` in `Zatwierdzone`.
        /// </summary>
        public ObservableCollection<ReferencjaDsv> WyswietloneReferencje 
        {
            get => _wyswietloneReferencje;
            set
            {
                if (Equals(_wyswietloneReferencje, value)) return;
                _wyswietloneReferencje = value;

                OnPropertyChanged(nameof(WyswietloneReferencje));
            }
        }

        private ReferencjaDsv _wybranaReferencja;
        public ReferencjaDsv WybranaReferencja 
        {
            get => _wybranaReferencja;
            set
            {
                if (Equals(_wybranaReferencja, value)) return;
                _wybranaReferencja = value;
                OnPropertyChanged(nameof(WybranaReferencja));
            }
        }
        #endregion

        #region ===================================== Modyfikatory

        #region --------------------------------------- Lista rozwijana
        /// <summary>
        /// Dropdown sources follow the same pattern: each setter skips equal values and notifies
        /// only its own name.
        /// </summary>
        private ObservableCollection<TypPodmiotuDsvEnum> _dostepneTypyPodmiotow;
        public ObservableCollection<TypPodmiotuDsvEnum> DostepneTypyPodmiotow
        {
            get => _dostepneTypyPodmiotow;
            set
            {
                if (Equals(_dostepneTypyPodmiotow, value)) return;
                _dostepneTypyPodmiotow = value;
                OnPropertyChanged(nameof(DostepneTypyPodmiotow));
            }
        }

        private ObservableCollection<WymiaryJmDsvEnum> _dostepneJednostkiWymiarow;
        public ObservableCollection<WymiaryJmDsvEnum> DostepneJednostkiWymiarow
        {
            get => _dostepneJednostkiWymiarow;
            set
            {
                if (Equals(_dostepneJednostkiWymiarow, value)) return;
                _dostepneJednostkiWymiarow = value;
                OnPropertyChanged(nameof(DostepneJednostkiWymiarow));
            }
        }

        private ObservableCollection<MiejscePaletoweJmDsv> _dostepneJednostkiMiejscPaletowych;
        public ObservableCollection<MiejscePaletoweJmDsv> DostepneJednostkiMiejscPaletowych
        {
            get => _dostepneJednostkiMiejscPaletowych;
            set
            {
                if (Equals(_dostepneJednostkiMiejscPaletowych, value)) return;
                _dostepneJednostkiMiejscPaletowych = value;
                OnPropertyChanged(nameof(DostepneJednostkiMiejscPaletowych));
            }
        }

        private ObservableCollection<TypAdrDsvEnum> _dostepneTypyAdr;
        public ObservableCollection<TypAdrDsvEnum> DostepneTypyAdr
        {
            get => _dostepneTypyAdr;
            set
            {
                if (Equals(_dostepneTypyAdr, value)) return;
                _dostepneTypyAdr = value;
                OnPropertyChanged(nameof(DostepneTypyAdr));
            }
        }

        private ObservableCollection<RodzajPaczkiAdrDsvEnum> _dostepneRodzajePaczkiAdr;
        public ObservableCollection<RodzajPaczkiAdrDsvEnum> DosepneRodzajePaczkiAdr
        {
            get => _dostepneRodzajePaczkiAdr;
            set
            {
                if (Equals(_dostepneRodzajePaczkiAdr, value)) return;
                _dostepneRodzajePaczkiAdr = value;
                OnPropertyChanged(nameof(DosepneRodzajePaczkiAdr));
            }
        }

        private ObservableCollection<WagaAdrJmDsv> _dostepneJednostkiWagiAdr;
        public ObservableCollection<WagaAdrJmDsv> DostepneJednostkiWagiAdr
        {
            get => _dostepneJednostkiWagiAdr;
            set
            {
                if (Equals(_dostepneJednostkiWagiAdr, value)) return;
                _dostepneJednostkiWagiAdr = value;
                OnPropertyChanged(nameof(DostepneJednostkiWagiAdr));
            }
        }

        private ObservableCollection<TypPaczkiDsvEnum> _dostepneTypyPaczek;
        public ObservableCollection<TypPaczkiDsvEnum> DostepneTypyPaczek
        {
            get => _dostepneTypyPaczek;
            set
            {
                if (Equals(_dostepneTypyPaczek, value)) return;
                _dostepneTypyPaczek = value;
                OnPropertyChanged(nameof(DostepneTypyPaczek));
            }
        }
        
        private ObservableCollection<ProduktDsvEnum> _dostepneTypyProduktow;
        public ObservableCollection<ProduktDsvEnum> DostepneTypyProduktow
        {
            get => _dostepneTypyProduktow;
            set
            {
                if (Equals(_dostepneTypyProduktow, value)) return;
                _dostepneTypyProduktow = value;
                OnPropertyChanged(nameof(DostepneTypyProduktow));
            }
        }

        private ObservableCollection<TypPlatnosciDsvEnum> _dostepneTypyPlatnosci;
        public ObservableCollection<TypPlatnosciDsvEnum> DostepneTypyPlatnosci
        {
            get => _dostepneTypyPlatnosci;
            set
            {
                if (Equals(_dostepneTypyPlatnosci, value)) return;
                _dostepneTypyPlatnosci = value;
                OnPropertyChanged(nameof(DostepneTypyPlatnosci));
            }
        }

        private ObservableCollection<WagaJmDsv> _dostepneJednostkiWagi;
        public ObservableCollection<WagaJmDsv> DostepneJednostkiWagi
        {
            get => _dostepneJednostkiWagi;
            set
            {
                if (Equals(_dostepneJednostkiWagi, value)) return;
                _dostepneJednostkiWagi = value;
                OnPropertyChanged(nameof(DostepneJednostkiWagi));
            }
        }

        private ObservableCollection<ObjetoscJmDsv> _dostepneJednostkiObjetosci;
        public ObservableCollection<ObjetoscJmDsv> DostepneJednostkiObjetosci
        {
            get => _dostepneJednostkiObjetosci;
            set
            {
                if (Equals(_dostepneJednostkiObjetosci, value)) return;
                _dostepneJednostkiObjetosci = value;
                OnPropertyChanged(nameof(DostepneJednostkiObjetosci));
            }
        }

        private ObservableCollection<TemperaturaJmDsv> _dostepneJednostkiTemperatury;
        public ObservableCollection<TemperaturaJmDsv> DostepneJednostkiTemperatury
        {
            get => _dostepneJednostkiTemperatury;
            set
            {
                if (Equals(_dostepneJednostkiTemperatury, value)) return;
                _dostepneJednostkiTemperatury = value;
                OnPropertyChanged(nameof(DostepneJednostkiTemperatury));
            }
        }

        private ObservableCollection<TypReferencjiDsvEnum> _dostepneTypyReferencji;
        public ObservableCollection<TypReferencjiDsvEnum> DostepneTypyReferencji
        {
            get => _dostepneTypyReferencji;
            set
            {
                if (Equals(_dostepneTypyReferencji, value)) return;
                _dostepneTypyReferencji = value;
                OnPropertyChanged(nameof(DostepneTypyReferencji));
            }
        }
        #endregion

        #region --------------------------------------- Opcje
        private bool _wyznaczajLokacjePlatnosciAutomatycznie;
        /// <summary>
        /// Gate for `SprawdzWyznaczenieLokacjiPlatnosci`. When it is false, participant and payment
        /// changes leave the list's payment location as it is.
        /// </summary>
        public bool WyznaczajLokacjePlatnosciAutomatycznie
        {
            get => _wyznaczajLokacjePlatnosciAutomatycznie;
            set
            {
                if (_wyznaczajLokacjePlatnosciAutomatycznie == value)
                    return;

                _wyznaczajLokacjePlatnosciAutomatycznie = value;

                OnPropertyChanged(nameof(WybranoPlatnosc));
                OnPropertyChanged(nameof(ZmodyfikowanoPodmioty));
                OnPropertyChanged(nameof(WyznaczajLokacjePlatnosciAutomatycznie));
            }
        }
        #endregion

        #endregion 

        #region ===================================== Automatyzacja
        #region --------------------------------------- Automatyzacja komend 

        /// <summary>
        /// CanExecute requires a selected package, so the view cannot load dangerous-goods entries
        /// without one.
        /// </summary>
        public ICommand WybranoPaczke
        {
            get
            {
                return new RelayCommand(WybranoPaczkeExecute, () => WybranaPaczka != null);
            }
        }

        /// <summary>
        /// Clears first so that a deselection leaves an empty list and no stale selected entry. For
        /// example, moving from package A (two entries) to package B (none) shows B's empty list,
        /// and A's entries vanish from the view.
        /// </summary>
        public void WybranoPaczkeExecute()
        {
            WyswietloneAdr = new ObservableCollection<AdrDsv>();
            WybranyAdr = null;
            if (WybranaPaczka == null)
            {
                return;
            }

            // Selection is reset again after the collection is replaced so that no entry of the
            // new list starts selected.
            WyswietloneAdr = WybranaPaczka.TowarNiebezpieczny.ToObservableCollection();
            WybranyAdr = null;
        }

        public ICommand WybranoPlatnosc
        {
            get
            {
                // Always executable; the automatic-mode check happens inside the recalculation
                // method, not in CanExecute.
                return new RelayCommand(WybranoPlatnoscExecute,() => true);
            }
        }

        public void WybranoPlatnoscExecute()
        {
            SprawdzWyznaczenieLokacjiPlatnosci();            
        }

        public ICommand ZmodyfikowanoPodmioty
        {
            get
            {
                // Always executable; bound to participant edits so the payment location can follow
                // them.
                return new RelayCommand(ZmodyfikowanoPodmiotyExecute, () => true);
            }
        }

        public void ZmodyfikowanoPodmiotyExecute()
        {
            SprawdzWyznaczenieLokacjiPlatnosci();
        }

        public ICommand ZmodyfikowanoAdr
        {
            get
            {
                return new RelayCommand(ZmodyfikowanoAdrExecute, () => true);
            }
        }

        /// <summary>
        /// Without a selected package there is nowhere to store the entries, so the call does
        /// nothing. Otherwise the package's list is replaced by a new list built from the displayed
        /// entries.
        /// </summary>
        public void ZmodyfikowanoAdrExecute()
        {
            if (WybranaPaczka == null)
                return;
            
            WybranaPaczka.TowarNiebezpieczny = WyswietloneAdr.ToList();
        }


        public ICommand WyszukajOdbiorce
        {
            get
            {
                return new RelayCommand(WyszukajOdbiorceExecute, () => true);
            }
        }

        public void WyszukajOdbiorceExecute()
        {
            // The list's export method is passed to the base search so it knows which sources to
            // query. A null result means nothing was chosen and leaves the participants unchanged.
            var wszsokiPodmiot = WyszukajKontrahenta(this.WyswietlonyList.MetodaEksportu);

            if (wszsokiPodmiot != null)
            {
                // The result is cast to `PodmiotDsv` and appended. This does not trigger a
                // payment-location recalculation by itself.
                PodmiotDsv wszystkiPodmiot = (PodmiotDsv) wszsokiPodmiot;
                WyswietlonePodmioty.Add(wszystkiPodmiot);
            }
        }
        #endregion

        #region --------------------------------------- Automatyzacja zmiennych

        /// <summary>
        /// `WyznaczLokacjePlatnosci` runs on the list, not on the displayed collection, so the
        /// current participants must be copied into the list first. Only participants are synced
        /// here; packages and references stay unsaved until `Zatwierdzone`.
        /// </summary>
        private void SprawdzWyznaczenieLokacjiPlatnosci()
        {
            if (!WyznaczajLokacjePlatnosciAutomatycznie)
                return;
            WyswietlonyList.PodmiotyUczestniczace = WyswietlonePodmioty.ToList();
            WyswietlonyList.WyznaczLokacjePlatnosci();
        }
        #endregion

        #region --------------------------------------- Komendy wspolne dla PaczekDSV i AdrDSV

        /// <summary>
        /// Replaces the collection instead of clearing it, and the setter notifies the view.
        /// `WybranaPaczka` is not reset here.
        /// </summary>
        protected override void UsunWszystkiePaczki()
        {
            WyswietlonePaczki = new ObservableCollection<PaczkaDsv>();
        }

        /// <summary>
        /// Removes the last package. With three packages it removes index 2; with none it does
        /// nothing, because the `Any` check prevents an index of -1.
        /// </summary>
        protected override void UsunOstatniaPaczke()
        {
            if (WyswietlonePaczki.Any())
            {
                WyswietlonePaczki.RemoveAt(WyswietlonePaczki.Count - 1);
            }
        }


        protected override void UsunWybranaPaczke()
        {
            // `ObservableCollection.Remove` returns false and changes nothing when the selected
            // package is null or not in the collection.
            WyswietlonePaczki.Remove(WybranaPaczka);
        }

        protected override void DodajPaczkeZOpakowania(List<Opakowanie> opakowania)
        {
        }

        protected override bool CzyMoznaZatwierdzic()
        {
            return true;
        }

        /// <summary>
        /// Writes all three edited collections back to the list. Dangerous-goods entries already
        /// live on their packages through `ZmodyfikowanoAdrExecute`, so they are not handled here.
        /// Clearing `CzyPominiety` marks the list as not skipped.
        /// </summary>
        protected override void Zatwierdzone()
        {
            WyswietlonyList.PodmiotyUczestniczace = WyswietlonePodmioty.ToList();
            WyswietlonyList.Paczki = WyswietlonePaczki.ToList();
            WyswietlonyList.Referencje = WyswietloneReferencje.ToList();
            CzyPominiety = false;
        }

        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            // DSV has no sub-package level, so a selected package counts as a selected
            // sub-package.
            return WybranaPaczka != null;
        }

        protected override int GetLiczbaPaczek()
        {
            // A null collection counts as zero packages.
            return WyswietlonePaczki?.Count ?? 0;
        }

        protected override decimal GetWagaPaczekWKg()
        {
            // Sums `WagaCalkowita` over the packages; an empty collection sums to zero and a null
            // one falls back to zero. For example, packages of 10.5 and 4 give 14.5.
            return WyswietlonePaczki?.Sum(x => x.WagaCalkowita) ?? decimal.Zero;
        }

        /// <summary>
        /// Requires a selected package. Net weight is overwritten only when the dictionary weight
        /// is above zero, so a dictionary entry with weight 0 keeps the current `WagaNetto`.
        /// Length, width and height are always overwritten, even when they are zero.
        /// </summary>
        protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
        {
            if (wartosc.Waga > decimal.Zero)
                WybranaPaczka.WagaNetto = wartosc.Waga; 
            WybranaPaczka.Dlugosc = wartosc.Dlugosc;
            WybranaPaczka.Szerokosc = wartosc.Szerokosc;
            WybranaPaczka.Wysokosc = wartosc.Wysokosc;
        }

        protected override void DuplikujWybranaPodpaczke()
        {
            // Requires a selected package. The clone is appended at the end, and the selection
            // stays on the original package.
            var paczka = WybranaPaczka.KlonujSerializujac<PaczkaDsv>();
            WyswietlonePaczki.Add(paczka);
        }
        

        #endregion

        #endregion
        
    }
}
