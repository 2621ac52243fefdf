/*
 * Holds an editable clone of OpisNexoUstawienia for a settings view, plus commands that open
 * configuration dialogs for its two custom-field lists and its attributes. The constructor
 * replaces null input with a fresh settings object and stores an XML-serialization clone, so edits
 * never touch the caller's instance. Replacing the clone through Ustawienia also notifies the
 * three command properties, so bindings re-read them.
 */
using DorvaTor.ModelSTD;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.SubiektNexo.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.VIEW;
using System.Collections.Generic;
using System.Windows.Input;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.View.COMMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON
{
    public class OpisNexoUstawieniaViewModel: UstawieniaSubiektNexoViewModelBase
    {
        /// <summary>
        /// Stored here as well as passed to the base, because the field-configuration dialogs
        /// opened below need the window service and the field definitions.
        /// </summary>
        private IWindowService _windowService = null;
        private ISubiektNexoDefinicjePolWlasnych _subiekt = null;
        public OpisNexoUstawieniaViewModel(OpisNexoUstawienia ustawienia, IWindowService windowService, IMessageBoxService messageService, ISubiektNexoDefinicjePolWlasnych subiekt)
            :base(windowService, messageService, subiekt)
        {
            this._windowService = windowService;
            this._subiekt = subiekt;

            if (ustawienia == null) ustawienia = new OpisNexoUstawienia();
            Ustawienia = SerializacjaXml.KlonujSerializujac<OpisNexoUstawienia>(ustawienia);
        }

        private OpisNexoUstawienia _Ustawienia;
        public OpisNexoUstawienia Ustawienia
        {
            get
            {
                return _Ustawienia;
            }
            set
            {
                // Skips notification when the same instance, or one equal by object.Equals, is
                // assigned again.
                if (object.Equals(_Ustawienia, value)) return;
                _Ustawienia = value;
                OnPropertyChanged(nameof(KonfigurujPolaWlasne));
                OnPropertyChanged(nameof(KonfigurujPolaWlasne2));
                OnPropertyChanged(nameof(KonfigurujAtrybuty));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        /// <summary>
        /// A new RelayCommand is built on each read; it can run only while the ZawartoscPolWlasnych
        /// flag is set.
        /// </summary>
        public ICommand KonfigurujPolaWlasne => new RelayCommand(KonfigurujPolaWlasneExecute, CanKonfigurujPolaWlasneExecute);
        public bool CanKonfigurujPolaWlasneExecute()
        {
            return this.Ustawienia.ZawartoscPolWlasnych;
        }
        public void KonfigurujPolaWlasneExecute()
        {
            // The dialog gets a clone rather than the live list, and whatever it returns replaces
            // the stored list.
            var wlasneKlonuj = SerializacjaXml.KlonujSerializujac(this.Ustawienia.ZawartoscPolWlasnychPola);
            this.Ustawienia.ZawartoscPolWlasnychPola = KonfiguracjaPolSubiektNexo.UruchomKonfiguracje(wlasneKlonuj, this._subiekt, this._windowService, new List<TypPolaNexo>());
        }

        public ICommand KonfigurujPolaWlasne2 => new RelayCommand(KonfigurujPolaWlasne2Execute, CanKonfigurujPolaWlasne2Execute);
        public bool CanKonfigurujPolaWlasne2Execute()
        {
            return this.Ustawienia.ZawartoscPolWlasnych2;
        }
        public void KonfigurujPolaWlasne2Execute()
        {
            var wlasneKlonuj = SerializacjaXml.KlonujSerializujac(this.Ustawienia.ZawartoscPolWlasnych2Pola);
            this.Ustawienia.ZawartoscPolWlasnych2Pola = KonfiguracjaPolSubiektNexo2.UruchomKonfiguracje(wlasneKlonuj, this._subiekt, this._windowService, new List<TypPola2NexoEnum>());
        }

        /// <summary>
        /// Always executable; the current attributes go to the base dialog with the Tekst kind, and
        /// the result replaces them.
        /// </summary>
        public ICommand KonfigurujAtrybuty => new RelayCommand(() => { this.Ustawienia.Atrybuty = KonfiguracjaAtrybutowDokumentut(this.Ustawienia.Atrybuty, ModelSTD.ATRYBUTY.ENUMS.RodzajAtrybutu.Tekst); }, () => { return true; });


        /// <summary>
        /// No checks are made, so saving always proceeds.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
