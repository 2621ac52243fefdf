/*
 * Backs a settings screen for pickup-point parcels. The constructor loads the saved settings
 * object through the settings store and fills the option lists the view binds to. Two commands let
 * the user choose which custom document fields hold the pickup point ID, and PrzedZapisem writes
 * the edited object back through the same store. Both commands read flags on Ustawienia, so
 * whether they are available follows the loaded settings object, and replacing that object
 * re-announces both command properties.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY_ALLEGRO
{
    public class SubiektNexoDoAllegroPocztaOdbiorWPunkcieUstawieniaViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// Settings store used to load Ustawienia in the constructor and to save it again in
        /// PrzedZapisem.
        /// </summary>
        private IBazaUstawienPlikowych _baza;
        /// <summary>
        /// Custom field definitions, passed to both field configuration calls.
        /// </summary>
        private ISubiektNexoDefinicjePolWlasnych _subiekt;
        /// <summary>
        /// Passed on to both field configuration calls.
        /// </summary>
        private IWindowService _windowService;

        public SubiektNexoDoAllegroPocztaOdbiorWPunkcieUstawieniaViewModel(
                IBazaUstawienPlikowych baza,
                 List<string> dostepneSposobyDostawy,
                ISubiektNexoDefinicjePolWlasnych subiekt,
                        IWindowService windowService)
        {
            _baza = baza;
            _subiekt = subiekt;
            _windowService = windowService;
            // Settings are loaded before the lists are filled. Assigning through the property
            // raises notifications for Ustawienia and both commands, unless the loaded value and
            // the current field are both null.
            Ustawienia = _baza.ZPliku<SubiektNexoDoAllegroPocztaOdbiorWPunkcieUstawienia>(SubiektNexoDoAllegroPocztaOdbiorWPunkcieUstawienia.NAZWA_PLIKU);

            // The caller's list of delivery methods is turned into an observable collection so the
            // view can bind to it.
            DostepneSposobyDostawy = dostepneSposobyDostawy.ToObservableCollection();
            // Size class and insurance kind choices come from
            // EnumExtension.GetObservableCollection for the given enum type.
            RodzajeGabarytow = EnumExtension.GetObservableCollection<GabarytBiznesowaType>();
            RodzajeUbezpieczen = EnumExtension.GetObservableCollection<RodzajUbezpieczeniaType>();
        }

        private System.Collections.ObjectModel.ObservableCollection<string> _dostepneSposobyDostawy;

        public System.Collections.ObjectModel.ObservableCollection<string> DostepneSposobyDostawy
        {
            get { return _dostepneSposobyDostawy; }
            set
            {
                // The same reference, or two nulls, counts as no change and raises no
                // notification. Every property here uses this guard.
                if (object.Equals(_dostepneSposobyDostawy, value)) return;
                _dostepneSposobyDostawy = value;
                OnPropertyChanged(() => this.DostepneSposobyDostawy);
            }
        }

        private SubiektNexoDoAllegroPocztaOdbiorWPunkcieUstawienia _ustawienia;

        public SubiektNexoDoAllegroPocztaOdbiorWPunkcieUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (object.Equals(_ustawienia, value)) return;
                _ustawienia = value;
                // Both command properties are announced because their getters build new commands
                // whose CanExecute reads flags on the new settings object. Without this, the
                // buttons would keep reflecting the old object.
                OnPropertyChanged(() => this.KonfigurujPoleIdPunktu);
                OnPropertyChanged(() => this.KonfigurujPole2IdPunktu);
                OnPropertyChanged(() => this.Ustawienia);
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<GabarytBiznesowaType> _rodzajeGabarytow;

        public System.Collections.ObjectModel.ObservableCollection<GabarytBiznesowaType> RodzajeGabarytow
        {
            get { return _rodzajeGabarytow; }
            set
            {
                if (object.Equals(_rodzajeGabarytow, value)) return;
                _rodzajeGabarytow = value;
                OnPropertyChanged(() => this.RodzajeGabarytow);
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<RodzajUbezpieczeniaType> _rodzajeUbezpieczen;

        public System.Collections.ObjectModel.ObservableCollection<RodzajUbezpieczeniaType> RodzajeUbezpieczen
        {
            get { return _rodzajeUbezpieczen; }
            set
            {
                if (object.Equals(_rodzajeUbezpieczen, value)) return;
                _rodzajeUbezpieczen = value;
                OnPropertyChanged(() => this.RodzajeUbezpieczen);
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<string> _dostepneFormyPlatnosci;

        public System.Collections.ObjectModel.ObservableCollection<string> DostepneFormyPlatnosci
        {
            get { return _dostepneFormyPlatnosci; }
            set
            {
                if (object.Equals(_dostepneFormyPlatnosci, value)) return;
                _dostepneFormyPlatnosci = value;
                OnPropertyChanged(() => this.DostepneFormyPlatnosci);
            }
        }
        public ICommand KonfigurujPoleIdPunktu
        {
            // Each read creates a fresh RelayCommand, so announcing the property is what makes the
            // binding pick up a new CanExecute.
            get { return new RelayCommand(KonfigurujPoleIdPunktuExecute, CanKonfigurujPoleIdPunktuExecute); }
        }

        public bool CanKonfigurujPoleIdPunktuExecute()
        {
            // Enabled only when the loaded settings take the pickup point ID from a custom field.
            // A missing settings object counts as disabled.
            return Ustawienia?.IdPunktuOdbioruZPolaWlasnego ?? false;
        }

        public void KonfigurujPoleIdPunktuExecute()
        {
            // Starts the field configuration from the currently chosen field and stores whatever
            // it returns, replacing the previous choice. This relies on CanExecute having already
            // confirmed that Ustawienia is not null.
            Ustawienia.IdPunktuOdbioruZPolaWlasnegoPola = KonfiguracjaPolSubiektNexo.UruchomKonfiguracje(
                                                                Ustawienia.IdPunktuOdbioruZPolaWlasnegoPola,
                                                                _subiekt,
                                                                _windowService);
        }

        public ICommand KonfigurujPole2IdPunktu
        {
            get { return new RelayCommand(KonfigurujPole2IdPunktuExecute, CanKonfigurujPole2IdPunktuExecute); }
        }

        public bool CanKonfigurujPole2IdPunktuExecute()
        {
            // Same rule as the first command, keyed on the second custom-field flag.
            return Ustawienia?.IdPunktuOdbioruZPolaWlasnego2 ?? false;
        }

        public void KonfigurujPole2IdPunktuExecute()
        {
            // Uses the second configurator, which also takes a list of expected field types. Here
            // that list holds two Tekst entries.
            Ustawienia.IdPunktuOdbioruZPolaWlasnego2Pola = KonfiguracjaPolSubiektNexo2.UruchomKonfiguracje(
                                                                Ustawienia.IdPunktuOdbioruZPolaWlasnego2Pola,
                                                                _subiekt,
                                                                _windowService,
                                new List<TypPola2NexoEnum>
                                {
                                    TypPola2NexoEnum.Tekst,
                                    TypPola2NexoEnum.Tekst
                                });
        }

        public override bool PrzedZapisem()
        {
            // Writes the whole settings object back to its file and always returns true.
            _baza.DoPliku(Ustawienia);
            return true;
        }
    }
}
