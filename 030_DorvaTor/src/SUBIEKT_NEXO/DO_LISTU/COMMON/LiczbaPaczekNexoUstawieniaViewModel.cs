/*
 * View model for editing parcel-count settings in a window. The constructor works on an
 * XML-serialized copy of the given settings, so edits reach the caller only when it reads
 * Ustawienia back. Two commands open the custom-field configuration dialog, one limited to integer
 * fields and one to text fields. Each command is enabled only while its source option is on.
 * PrzedZapisem performs no checks before saving.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON
{
    public class LiczbaPaczekNexoUstawieniaViewModel : UstawieniaViewModelBase
    {
        #region FIELDS

        private IWindowService _windowService;
        private ISubiektNexoDefinicjePolWlasnych _subiekt;
        /// <summary>
        /// Backing field for Ustawienia; set through the property so the command and settings
        /// change notifications fire.
        /// </summary>
        private LiczbaPaczekNexoUstawienia _ustawienia;

        #endregion

        #region CTOR

        public LiczbaPaczekNexoUstawieniaViewModel(LiczbaPaczekNexoUstawienia ustawienia, IWindowService windowService, ISubiektNexoDefinicjePolWlasnych subiekt)
        {
            this._windowService = windowService;
            this._subiekt = subiekt;

            // A null argument is replaced by default settings before cloning.
            if (ustawienia == null)
                ustawienia = new LiczbaPaczekNexoUstawienia();

            //klonujemy, aby móc anulować, a nie zmieniając instancji pobranej z zewnątrz
            this.Ustawienia = SerializacjaXml.KlonujSerializujac(ustawienia);
        }

        #endregion

        #region PROPERTIES

        public LiczbaPaczekNexoUstawienia Ustawienia
        {
            get { return this._ustawienia; }
            set
            {
                // Skips all notifications when the new value equals the current one.
                if (Equals(this._ustawienia, value))
                    return;

                this._ustawienia = value;

                // Both command properties are re-raised because their CanExecute lambdas read the
                // flags of the new settings instance.
                this.OnPropertyChanged(nameof(KonfigurujPolaLiczbowe));
                this.OnPropertyChanged(nameof(KonfigurujPolaTekstowe));

                this.OnPropertyChanged(nameof(Ustawienia));
            }
        }

        #endregion

        #region COMMANDS

        /// <summary>
        /// Konfiguracja pól liczbowych
        /// </summary>
        public System.Windows.Input.ICommand KonfigurujPolaLiczbowe
        {
            get
            {
                // A new RelayCommand is built on every get; CanExecute follows CzyZPolaLiczbowego
                // of whichever Ustawienia is current.
                return new RelayCommand(
                    this.KonfigurujPolaLiczboweExecute,
                    () => { return this.Ustawienia.CzyZPolaLiczbowego; }
                    );
            }
        }
        public void KonfigurujPolaLiczboweExecute()
        {
            // The dialog receives a serialized copy of the list, and whatever UruchomKonfiguracje
            // returns replaces the list in the settings.
            var wejscioweKopiaSerializacja = SerializacjaXml.KlonujSerializujac(this.Ustawienia.CzyZPolaLiczbowegoPola);

            //konfigurujemy
            this.Ustawienia.CzyZPolaLiczbowegoPola = KonfiguracjaPolSubiektNexo2.UruchomKonfiguracje(wejscioweKopiaSerializacja, this._subiekt,
                this._windowService, new System.Collections.Generic.List<Model.SubiektNexo.ENUMS.TypPola2NexoEnum>()
                {
                    Model.SubiektNexo.ENUMS.TypPola2NexoEnum.LiczbaCalkowita
                });
        }

        /// <summary>
        /// Konfiguracja pól tekstowych
        /// </summary>
        public System.Windows.Input.ICommand KonfigurujPolaTekstowe
        {
            get
            {
                return new RelayCommand(
                    this.KonfigurujPolaTekstoweExecute,
                    () => { return this.Ustawienia.CzyZPolaTekstowego; }
                    );
            }
        }
        public void KonfigurujPolaTekstoweExecute()
        {
            // Same flow as the integer command, but the dialog is given a one-element type list
            // with Tekst instead of LiczbaCalkowita.
            var wejscioweKopiaSerializacja = SerializacjaXml.KlonujSerializujac(this.Ustawienia.CzyZPolaTekstowegoPola);

            //konfigurujemy
            this.Ustawienia.CzyZPolaTekstowegoPola = KonfiguracjaPolSubiektNexo2.UruchomKonfiguracje(wejscioweKopiaSerializacja, this._subiekt,
                this._windowService, new System.Collections.Generic.List<Model.SubiektNexo.ENUMS.TypPola2NexoEnum>()
                {
                    Model.SubiektNexo.ENUMS.TypPola2NexoEnum.Tekst
                });
        }


        #endregion

        #region METHODS

        /// <summary>
        /// Always allows saving; no validation of the chosen sources happens here.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
        #endregion
    }
}
