/*
 * Edits carrier mappings in a collection that holds the same mapping objects as the caller's list,
 * so changes to an existing mapping reach that list at once, while adds and removals appear in
 * Mapowania only after PrzedZapisem succeeds. Choosing a mapping subscribes to its
 * PropertyChanged, so a change of its Metoda refreshes the delivery methods offered through
 * _sposobyDostawy. WybranySposobDostawy is worked out from the chosen mapping's stored code each
 * time it is read.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.MODULY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.Etykietator.USTAWIENIA
{
    /// <summary>
    /// Edits the carrier mappings of the alternative label settings (AlternatywneParametryViewModel):
    /// a value read from the source, the export method it stands for and, for methods whose carrier
    /// has its own delivery methods, one of those. The caller reads Mapowania once CzyZapisany.
    /// </summary>
    public class MapowaniaPrzewoznikaViewModel : UstawieniaViewModelBase
    {
        private readonly IMessageBoxService _messageService;
        private readonly ISposobyDostawyPoMetodzie _sposobyDostawy;
        private ObservableCollection<MapowaniePrzewoznika> _wyswietloneMapowania;
        private MapowaniePrzewoznika _wybraneMapowanie;
        private List<KodNazwa> _dostepneSposobyDostawy;

        public MapowaniaPrzewoznikaViewModel(List<MapowaniePrzewoznika> mapowania, List<MetodaEksportu> dostepneMetody,
            IMessageBoxService messageService, ISposobyDostawyPoMetodzie sposobyDostawy, IWindowService windowService)
        {
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            _sposobyDostawy = sposobyDostawy ?? throw new ArgumentNullException(nameof(sposobyDostawy));
            DostepneMetody = dostepneMetody ?? new List<MetodaEksportu>();
            Mapowania = mapowania ?? new List<MapowaniePrzewoznika>();
            // The collection copies references only, so the mapping objects themselves are shared
            // with Mapowania.
            WyswietloneMapowania = new ObservableCollection<MapowaniePrzewoznika>(Mapowania);
            DostepneSposobyDostawy = new List<KodNazwa>();
        }

        /// <summary>
        /// The mappings as edited, set from WyswietloneMapowania when the window saves.
        /// </summary>
        public List<MapowaniePrzewoznika> Mapowania { get; private set; }

        public List<MetodaEksportu> DostepneMetody { get; }

        public ObservableCollection<MapowaniePrzewoznika> WyswietloneMapowania
        {
            get => _wyswietloneMapowania;
            set => SetProperty(ref _wyswietloneMapowania, value, nameof(WyswietloneMapowania));
        }

        /// <summary>
        /// The delivery methods offered follow the chosen mapping's export method.
        /// </summary>
        public MapowaniePrzewoznika WybraneMapowanie
        {
            get => _wybraneMapowanie;
            set
            {
                // Setting the same mapping again changes nothing, so subscriptions and lists are
                // left as they are.
                if (Equals(_wybraneMapowanie, value))
                    return;
                // Unsubscribing first keeps a deselected mapping from refreshing the lists when
                // its Metoda changes later, and stops a reselected one from being subscribed
                // twice.
                if (_wybraneMapowanie != null)
                    _wybraneMapowanie.PropertyChanged -= WybraneMapowanie_PropertyChanged;
                _wybraneMapowanie = value;
                if (_wybraneMapowanie != null)
                    _wybraneMapowanie.PropertyChanged += WybraneMapowanie_PropertyChanged;
                // WybranySposobDostawy depends on the selection, so it is raised here and again
                // once OdswiezSposobyDostawy has replaced the list.
                OnPropertyChanged(nameof(WybraneMapowanie), nameof(WybranySposobDostawy));
                OdswiezSposobyDostawy();
            }
        }

        public List<KodNazwa> DostepneSposobyDostawy
        {
            get => _dostepneSposobyDostawy;
            private set => SetProperty(ref _dostepneSposobyDostawy, value, nameof(DostepneSposobyDostawy));
        }

        /// <summary>
        /// The chosen mapping's delivery method, picked by its code from DostepneSposobyDostawy.
        /// </summary>
        public KodNazwa WybranySposobDostawy
        {
            // Matched by Kod: a stored delivery method whose Kod is not in the current list reads
            // as null, for example after Metoda changes to a carrier with other codes.
            get => DostepneSposobyDostawy?.FirstOrDefault(x => x.Kod == WybraneMapowanie?.SposobDostawy?.Kod);
            set
            {
                // A null value is ignored, so the mapping keeps its stored delivery method.
                if (WybraneMapowanie == null || value == null)
                    return;
                WybraneMapowanie.UstawSposobDostawy(value);
                OnPropertyChanged(nameof(WybranySposobDostawy));
            }
        }

        public ICommand Dodaj => new RelayCommand(DodajExecute, () => true);

        public void DodajExecute()
        {
            // A new mapping has an empty value and the first available method, or Brak when none
            // exists; PrzedZapisem rejects both until they are filled in.
            var nowe = new MapowaniePrzewoznika(string.Empty, DostepneMetody.FirstOrDefault()?.Metoda ?? MetodaEksportuEnum.Brak);
            WyswietloneMapowania.Add(nowe);
            WybraneMapowanie = nowe;
        }

        public ICommand Kopiuj => new RelayCommand(KopiujExecute, () => WybraneMapowanie != null);

        public void KopiujExecute()
        {
            var kopia = WybraneMapowanie.Kopiuj();
            WyswietloneMapowania.Add(kopia);
            WybraneMapowanie = kopia;
        }

        public ICommand Usun => new RelayCommand(UsunExecute, () => WybraneMapowanie != null);

        public void UsunExecute()
        {
            WyswietloneMapowania.Remove(WybraneMapowanie);
            // Selection moves to the first remaining mapping, or to null when none are left, which
            // turns off Kopiuj and Usun through their can-execute checks.
            WybraneMapowanie = WyswietloneMapowania.FirstOrDefault();
        }

        /// <summary>
        /// Every mapping needs a value and an export method; where the method's carrier lists
        /// delivery methods, the chosen one must be among them.
        /// </summary>
        public override bool PrzedZapisem()
        {
            var bledy = new List<string>();
            foreach (var mapowanie in WyswietloneMapowania)
            {
                if (string.IsNullOrWhiteSpace(mapowanie.Wartosc))
                {
                    bledy.Add("Mapowanie bez wartości");
                    // Continue keeps each mapping to one message, the first check it fails.
                    continue;
                }
                if (mapowanie.Metoda == MetodaEksportuEnum.Brak)
                {
                    bledy.Add($"Mapowanie '{mapowanie.Wartosc}' bez metody eksportu");
                    continue;
                }
                var sposoby = _sposobyDostawy.DlaMetody(mapowanie.Metoda);
                // The delivery method is checked only when the method's carrier offers some; with
                // an empty GetDostepne any SposobDostawy, or none, passes.
                if (sposoby.GetDostepne().Any() && !sposoby.CzyPrawidlowy(mapowanie.SposobDostawy))
                {
                    bledy.Add($"Mapowanie '{mapowanie.Wartosc}' bez prawidłowego sposobu dostawy");
                }
            }
            if (bledy.Any())
            {
                _messageService.ShowError(string.Join(Environment.NewLine, bledy), "Mapowania");
                return false;
            }
            // Mapowania is replaced only after every mapping passes; on failure the errors are
            // shown together and the list is left as it was.
            Mapowania = WyswietloneMapowania.ToList();
            return true;
        }

        private void WybraneMapowanie_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a Metoda change alters the delivery methods offered; changes to the value or
            // the delivery method do not.
            if (e.PropertyName == nameof(MapowaniePrzewoznika.Metoda))
                OdswiezSposobyDostawy();
        }

        private void OdswiezSposobyDostawy()
        {
            // With no selection the list is empty, so no delivery method can be picked.
            DostepneSposobyDostawy = WybraneMapowanie == null
                ? new List<KodNazwa>()
                : _sposobyDostawy.DlaMetody(WybraneMapowanie.Metoda).GetDostepne();
            OnPropertyChanged(nameof(WybranySposobDostawy));
        }
    }
}
