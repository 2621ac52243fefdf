/*
 * View model for the InPost ShipX print settings form. It exposes the settings object as passed,
 * along with the installed printers and every label-format value as bindable collections, and
 * allows saving without checks.
 */
using System.Collections.ObjectModel;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX.VIEWMODEL
{
    public class UstawieniaWydrukuInPostShipXViewModel : UstawieniaViewModelBase
    {
        private UstawieniaWydrukuInPostShipX _ustawienia;
        private ObservableCollection<string> _zainstalowaneDrukarki;
        private ObservableCollection<FormatEtykietyShipXEnum> _dostepneFormatyEtykiet;
        /// <summary>
        /// The passed settings instance is bound directly, without cloning, so edits made through
        /// bindings change the caller's object.
        /// </summary>
        public UstawieniaWydrukuInPostShipXViewModel(UstawieniaWydrukuInPostShipX ustawienia)
        {
            Ustawienia = ustawienia;
            // The printer list is read once, at construction; printers installed later appear only
            // in a new view model.
            ZainstalowaneDrukarki = new ObservableCollection<string>(DrukarkiService.GetZainstalowaneZPustym());
            // The options are filled from the FormatEtykietyShipXEnum values through the enum
            // helper.
            DostepneFormatyEtykiet = EnumExtension.GetObservableCollection<FormatEtykietyShipXEnum>();

        }

        public UstawieniaWydrukuInPostShipX Ustawienia
        {
            get
            {
                return _ustawienia;
            }
            set
            {
                // Assigning an equal value raises no PropertyChanged.
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                RaisePropertyChanged(NazwyWlasciwosci.Ustawienia);
            }
        }

        public ObservableCollection<string> ZainstalowaneDrukarki
        {
            get
            {
                return _zainstalowaneDrukarki;
            }
            set
            {
                if (Equals(_zainstalowaneDrukarki, value)) return;
                _zainstalowaneDrukarki = value;
                RaisePropertyChanged(NazwyWlasciwosci.ZainstalowaneDrukarki);
            }
        }

        public ObservableCollection<FormatEtykietyShipXEnum> DostepneFormatyEtykiet
        {
            get
            {
                return _dostepneFormatyEtykiet;
            }
            set
            {
                if (Equals(_dostepneFormatyEtykiet, value)) return;
                _dostepneFormatyEtykiet = value;
                RaisePropertyChanged(NazwyWlasciwosci.DostepneFormatyEtykiet);
            }
        }

        /// <summary>
        /// Saving is always allowed; no settings are validated.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
