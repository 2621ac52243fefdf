/*
 * Lets the user map a Sello final document type and a flag for whether a NIP is present to a
 * record of a Subiekt GT dictionary custom field, keeping the list in the given settings object.
 * The constructor copies the stored mappings and loads the FS custom fields of dictionary or SQL
 * type. When a loaded field matches the stored target field by Nazwa, it reattaches that field and
 * loads its dictionary at once. Adding or removing a mapping updates the bound collection and then
 * replaces Ustawienia.Mapowania with a copy of it.
 */
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.SELLO.ENUMS;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.MODEL;
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEWMODEL
{
    public class WyznaczenieTypuDokumentuKoncowegoUstawieniaViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// Source of the custom field definitions and of the records of a field's dictionary.
        /// </summary>
        private readonly IDefinicjePolWlasnychSubiektGt _polaWlasne;
        private bool czyJestNIP;
        private ObservableCollection<RekordSlownikaSubiektGT> dostepnePozycjeSlownika;
        private RekordSlownikaSubiektGT wybranaPozycjaSlownika;
        private ObservableCollection<TypDokumentuKoncowegoSello> dostepneTypyDokumentuKoncowego;
        private TypDokumentuKoncowegoSello wybranyTypDokumentuKoncowego;
        private ObservableCollection<PoleWlasneSubiektGT> dostepnePolaWlasne;
        private ObservableCollection<MapowanieDokumentuKoncowego> wyswietloneMapowania;
        private MapowanieDokumentuKoncowego wybraneMapowanie;
        private DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE.WyznaczenieTypuDokumentuKoncowegoUstawienia ustawienia;

        /// <summary>
        /// Ustawienia is assigned before _polaWlasne; this order works only because the Ustawienia
        /// setter does nothing but raise notifications.
        /// </summary>
        public WyznaczenieTypuDokumentuKoncowegoUstawieniaViewModel(WyznaczenieTypuDokumentuKoncowegoUstawienia ustawieia, IDefinicjePolWlasnychSubiektGt polaWlasne)
        {
            Ustawienia = ustawieia;
            _polaWlasne = polaWlasne;
            WyswietloneMapowania = Ustawienia.Mapowania.ToObservableCollection();
            DostepnePolaWlasne = _polaWlasne.PobierzDefinicjePolWlasnych(TypDokumentuSubiektGT.FS, TypPolaWlasnegoSubiektGT.Dowolne)
                .Where(x => x.Typ == TypPolaWlasnegoSubiektGT.Slownikowe || x.Typ == TypPolaWlasnegoSubiektGT.SQL).ToList().ToObservableCollection();
            // With no loaded fields or no stored field, nothing is reattached and the dictionary
            // list stays null until the command runs.
            if (DostepnePolaWlasne.Any() && Ustawienia.PoleDoZapisu != null)
            {
                // If no loaded field has the stored Nazwa, PoleDoZapisu becomes null and no
                // dictionary is loaded.
                Ustawienia.PoleDoZapisu = DostepnePolaWlasne.FirstOrDefault(x => x.Nazwa == Ustawienia.PoleDoZapisu.Nazwa);
                if (Ustawienia.PoleDoZapisu != null)
                    DostepnePozycjeSlownika = _polaWlasne.PobierzSlownikPolaWlasnego(Ustawienia.PoleDoZapisu.Zapytanie).ToObservableCollection();
            }
            // The choice of document types is filled from the TypDokumentuKoncowegoSello enum
            // through EnumExtension, not from any query.
            DostepneTypyDokumentuKoncowego = EnumExtension.GetObservableCollection<TypDokumentuKoncowegoSello>();
        }

        public bool CzyJestNIP
        {
            get => czyJestNIP;
            set
            {
                // Plain value comparison, so only a real change notifies.
                if (czyJestNIP == value)
                    return;
                czyJestNIP = value;
                // Re-raises DodajMapowanie, although that command's can-execute rule reads only
                // the dictionary position.
                OnPropertyChanged(nameof(DodajMapowanie));
                OnPropertyChanged(nameof(CzyJestNIP));
            }
        }

        public ObservableCollection<RekordSlownikaSubiektGT> DostepnePozycjeSlownika
        {
            get => dostepnePozycjeSlownika;
            set
            {
                if (Equals(dostepnePozycjeSlownika, value))
                    return;
                dostepnePozycjeSlownika = value;
                OnPropertyChanged(nameof(DostepnePozycjeSlownika));
            }
        }

        public RekordSlownikaSubiektGT WybranaPozycjaSlownika
        {
            get => wybranaPozycjaSlownika;
            set
            {
                if (Equals(wybranaPozycjaSlownika, value))
                    return;
                wybranaPozycjaSlownika = value;
                OnPropertyChanged(nameof(DodajMapowanie));
                OnPropertyChanged(nameof(WybranaPozycjaSlownika));
            }
        }

        public ObservableCollection<TypDokumentuKoncowegoSello> DostepneTypyDokumentuKoncowego
        {
            get => dostepneTypyDokumentuKoncowego;
            set
            {
                if (Equals(dostepneTypyDokumentuKoncowego, value))
                    return;
                dostepneTypyDokumentuKoncowego = value;
                OnPropertyChanged(nameof(DostepneTypyDokumentuKoncowego));
            }
        }

        public TypDokumentuKoncowegoSello WybranyTypDokumentuKoncowego
        {
            get => wybranyTypDokumentuKoncowego;
            set
            {
                // Compared with ==, so assigning the current type again raises nothing.
                if (wybranyTypDokumentuKoncowego == value)
                    return;
                wybranyTypDokumentuKoncowego = value;
                OnPropertyChanged(nameof(DodajMapowanie));
                OnPropertyChanged(nameof(WybranyTypDokumentuKoncowego));
            }
        }

        public ObservableCollection<PoleWlasneSubiektGT> DostepnePolaWlasne
        {
            get => dostepnePolaWlasne;
            set
            {
                if (Equals(dostepnePolaWlasne, value))
                    return;
                dostepnePolaWlasne = value;
                OnPropertyChanged(nameof(DostepnePolaWlasne));
            }
        }
        public ObservableCollection<MapowanieDokumentuKoncowego> WyswietloneMapowania
        {
            get => wyswietloneMapowania;
            set
            {
                if (Equals(wyswietloneMapowania, value))
                    return;
                wyswietloneMapowania = value;
                // Replacing the whole collection re-raises both commands that act on it.
                OnPropertyChanged(nameof(DodajMapowanie));
                OnPropertyChanged(nameof(UsunMapowanie));
                OnPropertyChanged(nameof(WyswietloneMapowania));
            }
        }
        public MapowanieDokumentuKoncowego WybraneMapowanie
        {
            get => wybraneMapowanie;
            set
            {
                if (Equals(wybraneMapowanie, value))
                    return;
                wybraneMapowanie = value;
                OnPropertyChanged(nameof(UsunMapowanie));
                OnPropertyChanged(nameof(WybraneMapowanie));
            }
        }
        public DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE.WyznaczenieTypuDokumentuKoncowegoUstawienia Ustawienia
        {
            get => ustawienia;
            set
            {
                if (Equals(ustawienia, value))
                    return;
                ustawienia = value;
                // Re-raising the commands that read Ustawienia makes bindings fetch fresh
                // RelayCommand instances and check can-execute again.
                OnPropertyChanged(nameof(WyswietlPozycjeSlownika));
                OnPropertyChanged(nameof(DodajMapowanie));
                OnPropertyChanged(nameof(UsunMapowanie));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        #region Komendy

        /// <summary>
        /// Each get creates a new RelayCommand; change notifications for this name are what refresh
        /// whether it is enabled.
        /// </summary>
        public ICommand WyswietlPozycjeSlownika => new RelayCommand(WyswietlPozycjeSlownikaExecute, CanWyswietlPozycjeSlownikaExecute);
        public bool CanWyswietlPozycjeSlownikaExecute()
        {
            return Ustawienia.PoleDoZapisu != null;
        }
        public void WyswietlPozycjeSlownikaExecute()
        {
            // With no field chosen, the current list is left as it is rather than emptied.
            if (Ustawienia.PoleDoZapisu != null)
                DostepnePozycjeSlownika = _polaWlasne.PobierzSlownikPolaWlasnego(Ustawienia.PoleDoZapisu.Zapytanie).ToObservableCollection();
        }

        public ICommand DodajMapowanie => new RelayCommand(DodajMapowanieExecute, CanDodajMapowanieExecute);
        public bool CanDodajMapowanieExecute()
        {
            // Only the dictionary position is required; the type and the NIP flag are taken as
            // currently set.
            return WybranaPozycjaSlownika != null;
        }
        public void DodajMapowanieExecute()
        {
            // Unlike removal, this does not repeat the can-execute check; nor does it check for an
            // equal mapping, so the same combination can be added more than once.
            var noweMapowanie = new MapowanieDokumentuKoncowego(WybranyTypDokumentuKoncowego, CzyJestNIP, WybranaPozycjaSlownika);
            WyswietloneMapowania.Add(noweMapowanie);
            // Replaces the settings list with a copy of the collection after each add.
            Ustawienia.Mapowania = WyswietloneMapowania.ToList();
        }

        public ICommand UsunMapowanie => new RelayCommand(UsunMapowanieExecute, CanUsunMapowanieExecute);
        public bool CanUsunMapowanieExecute()
        {
            return WybraneMapowanie != null;
        }
        public void UsunMapowanieExecute()
        {
            if (WybraneMapowanie != null)
            {
                // Removes the first entry equal to the selection and leaves the selection itself
                // in place.
                WyswietloneMapowania.Remove(WybraneMapowanie);
                Ustawienia.Mapowania = WyswietloneMapowania.ToList();
            }
        }
        #endregion Komendy

        /// <summary>
        /// Performs no validation, so saving is always allowed from this view.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
