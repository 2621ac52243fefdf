/*
 * Edits a settings object that holds one configuration entry per document state. The constructor
 * copies the object's Statusy list into an observable working collection, and fills the choice
 * lists for flags, states, document kinds and shortage handling. The add and remove commands
 * change only that working collection, and a third command edits the field-saving mapping of the
 * selected entry. PrzedZapisem must run before the settings are stored: it writes the working
 * collection back to Ustawienia.Statusy and then validates the result.
 */
using Newtonsoft.Json;
using DorvaTor.Model.Baza;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.FLAGI;
using DorvaTor.Model.SubiektNexo.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using DorvaTor.SUBIEKT_NEXO.VIEW;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_NEXO.WYDANIA
{
    public class StatusWydaniaDoSubiektaNexoUstawieniaViewModel: UstawieniaSubiektNexoViewModelBase
    {        
        #region Konstruktor  

        public StatusWydaniaDoSubiektaNexoUstawieniaViewModel(
            IWindowService windowService,
            IMessageBoxService messageService,
            ISubiektNexoDefinicjePolWlasnych polaWlasne,
            List<FlagaSubiektNexo> flagi,
            StatusyWydaniaDoSubiektaNexoUstawienia ustawienia
            ) : base(windowService, messageService, polaWlasne)
        {
            // Only the settings object is checked for null here; the other arguments are passed on
            // or used as given.
            Ustawienia = ustawienia ?? throw new ArgumentNullException(nameof(ustawienia)); 

            // This is a working copy, so adding or removing entries does not touch
            // Ustawienia.Statusy until PrzedZapisem copies it back.
            UstawieniaDlaStatusu = ustawienia.Statusy.ToObservableCollection();
            DostepneFlagi = flagi.ToObservableCollection();
            DostepneStatusy = EnumExtension.GetObservableCollection<StanDokumentu>();
            DostepneRodzajeDokumentu = EnumExtension.GetObservableCollection<RodzajDokumentu>();
            // Only these two values are offered, not the whole enum the way the state and
            // document-kind lists are built.
            DostepneSposobyRealizacjiBraku = new ObservableCollection<RealizujBrakiJako>()
            {
                RealizujBrakiJako.RW,
                RealizujBrakiJako.MM,
            };
        }

        #endregion

        #region WŁAŚCIWOŚCI  

        StatusyWydaniaDoSubiektaNexoUstawienia ustawienia;
        public StatusyWydaniaDoSubiektaNexoUstawienia Ustawienia
        {
            get => ustawienia;
            set
            {
                // Assigning the same reference again exits early and raises no notification.
                if (Equals(ustawienia, value)) return;

                ustawienia = value;
                RaisePropertyChanged(() => Ustawienia);                
            }
        }

        ObservableCollection<StatusWydaniaDoSubiektaNexoUstawienia> ustawieniaDlaStatusu;
        public ObservableCollection<StatusWydaniaDoSubiektaNexoUstawienia> UstawieniaDlaStatusu
        {
            get => ustawieniaDlaStatusu;
            set
            {
                if (Equals(ustawieniaDlaStatusu, value)) return;

                ustawieniaDlaStatusu = value;
                // DodajStatus and UsunKonfiguracje build a new command on every read, so raising
                // them makes the bindings fetch fresh instances tied to the new collection.
                RaisePropertyChanged(() => DodajStatus);
                RaisePropertyChanged(() => UsunKonfiguracje);
                RaisePropertyChanged(() => UstawieniaDlaStatusu);
            }
        }

        StatusWydaniaDoSubiektaNexoUstawienia wybraneUstawienieDlaStatusu;
        public StatusWydaniaDoSubiektaNexoUstawienia WybraneUstawienieDlaStatusu
        {
            get => wybraneUstawienieDlaStatusu;
            set
            {
                if (Equals(wybraneUstawienieDlaStatusu, value)) return;

                wybraneUstawienieDlaStatusu = value;
                // Each of these members depends on the selection, so raising them lets the view
                // re-read CzyWybranyStan and pick up commands whose can-execute checks reflect the
                // new selection.
                RaisePropertyChanged(() => CzyWybranyStan);
                RaisePropertyChanged(() => UsunKonfiguracje);
                RaisePropertyChanged(() => UstawieniaZapisuDoPol);
                RaisePropertyChanged(() => WybraneUstawienieDlaStatusu);
            }
        }

        ObservableCollection<FlagaSubiektNexo> dostepneFlagi;
        public ObservableCollection<FlagaSubiektNexo> DostepneFlagi
        {
            get => dostepneFlagi;
            set
            {
                if (Equals(dostepneFlagi, value)) return;

                dostepneFlagi = value;
                RaisePropertyChanged(() => DostepneFlagi);
            }
        }

        ObservableCollection<StanDokumentu> dostepneStatusy;
        public ObservableCollection<StanDokumentu> DostepneStatusy
        {
            get => dostepneStatusy;
            set
            {
                if (Equals(dostepneStatusy, value)) return;

                dostepneStatusy = value;
                RaisePropertyChanged(() => DostepneStatusy);
            }
        }

        StanDokumentu wybranyStatus;
        public StanDokumentu WybranyStatus
        {
            get => wybranyStatus;
            set
            {
                // StanDokumentu is a value type, so a plain == comparison is enough here.
                if (wybranyStatus == value) return;

                wybranyStatus = value;                
                // CzyUstawieniaRealizacjiBrakow is computed from WybranyStatus, so it is raised
                // whenever the status changes.
                RaisePropertyChanged(() => CzyUstawieniaRealizacjiBrakow);
                RaisePropertyChanged(() => DodajStatus);
                RaisePropertyChanged(() => WybranyStatus);
            }
        }

        ObservableCollection<RodzajDokumentu> dostepneRodzajeDokumentu;
        public ObservableCollection<RodzajDokumentu> DostepneRodzajeDokumentu
        {
            get => dostepneRodzajeDokumentu;
            set
            {
                if (Equals(dostepneRodzajeDokumentu, value)) return;

                dostepneRodzajeDokumentu = value;
                RaisePropertyChanged(() => DostepneRodzajeDokumentu);
            }
        }
              
        public bool CzyWybranyStan => WybraneUstawienieDlaStatusu != null;
        /// <summary>
        /// True only for Skompletowane; every other state gives false.
        /// </summary>
        public bool CzyUstawieniaRealizacjiBrakow => WybranyStatus == StanDokumentu.Skompletowane;

        ObservableCollection<RealizujBrakiJako> dostepneSposobyRealizacjiBraku;
        public ObservableCollection<RealizujBrakiJako> DostepneSposobyRealizacjiBraku
        {
            get => dostepneSposobyRealizacjiBraku;
            set
            {
                if (Equals(dostepneSposobyRealizacjiBraku, value)) return;

                dostepneSposobyRealizacjiBraku = value;
                RaisePropertyChanged(() => DostepneSposobyRealizacjiBraku);
            }
        }

        #endregion

        #region KOMENDY  

        /// <summary>
        /// Execution is always allowed; duplicate states are rejected inside DodajStatusExecute
        /// instead.
        /// </summary>
        public ICommand DodajStatus => new View.COMMON.RelayCommand(DodajStatusExecute, () => true);
        private void DodajStatusExecute()
        {
            // Each state may have at most one entry. For example, if an entry for Skompletowane
            // already exists and Skompletowane is selected again, an error is shown and nothing is
            // added.
            if (UstawieniaDlaStatusu.Any(x => x.DlaStanu == WybranyStatus))
            {
                MessageService.ShowError("Istnieje już konfiguracja dla tego statusu");
                return;
            }

            // The new entry gets only DlaStanu; all its other members keep their default values
            // until edited.
            StatusWydaniaDoSubiektaNexoUstawienia statusWydaniaDoSubiektaNexoUstawienia = new StatusWydaniaDoSubiektaNexoUstawienia();
            statusWydaniaDoSubiektaNexoUstawienia.DlaStanu = WybranyStatus;

            UstawieniaDlaStatusu.Add(statusWydaniaDoSubiektaNexoUstawienia);
        }

        public ICommand UsunKonfiguracje => new View.COMMON.RelayCommand(UsunKonfiguracjeExecute, () => WybraneUstawienieDlaStatusu != null);
        private void UsunKonfiguracjeExecute()
        {
            // The prompt names the state through GetOpis, and any answer other than Yes cancels
            // the removal.
            if (MessageService.ShowQuestion($"Czy na pewno chcesz usunąć konfigurację dla statusu: { WybraneUstawienieDlaStatusu.DlaStanu.GetOpis()}") != MessageBoxResult.Yes) return;

            UstawieniaDlaStatusu.Remove(WybraneUstawienieDlaStatusu);
            // Clearing the selection raises the dependent notifications, so removal is disabled
            // until another entry is chosen.
            WybraneUstawienieDlaStatusu = null;
        }

        public ICommand UstawieniaZapisuDoPol
        {
            get
            {
                return new View.COMMON.RelayCommand(() =>
                {
                    // The base helper receives the current mapping, the custom field definitions
                    // and the definition from WydanieZapisywaneDoNexo. Its return value replaces
                    // ZapisWPolach on the selected entry.
                    WybraneUstawienieDlaStatusu.ZapisWPolach = UstawieniaZapisywania2(WybraneUstawienieDlaStatusu.ZapisWPolach, PolaWlasne, WydanieZapisywaneDoNexo.GetDefinicja());

                }, () => WybraneUstawienieDlaStatusu != null);
            }
        }

        #endregion

        /// <summary>
        /// Returns false after showing an error for the first rule that fails: a blank source
        /// identifier is checked first, then an empty status list.
        /// </summary>
        public override bool PrzedZapisem()
        {
            // The copy happens before validation so that the emptiness check below sees the edited
            // entries. As a result, Statusy is overwritten even when the method returns false.
            Ustawienia.Statusy = UstawieniaDlaStatusu.ToList();

            if (String.IsNullOrWhiteSpace(Ustawienia.IdZrodla))
            {
                MessageService.ShowError("Nie wprowadzono identyfikatora źródła");
                return false;
            }

            if (!Ustawienia.Statusy.Any())
            {
                MessageService.ShowError("Nie dodano żadnego statusu");
                return false;
            }
            
            return true;
        }
    }
}
