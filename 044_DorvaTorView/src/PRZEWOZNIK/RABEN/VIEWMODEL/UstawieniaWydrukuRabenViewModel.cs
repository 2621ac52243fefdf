/*
 * Provides the data for the Raben print settings view. The constructor reads the Raben settings
 * and fills `ZainstalowaneDrukarki` from `DrukarkiService.GetZainstalowaneZPustym`, which gives
 * the view the printer names to choose from. The view edits the `Ustawienia` object directly.
 * `PrzedZapisem` then saves that same object.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.ObjectModel;

namespace DorvaTor.View.PRZEWOZNIK.RABEN.VIEWMODEL
{
    public class UstawieniaWydrukuRabenViewModel : UstawieniaViewModelBase
    {
        private ObservableCollection<string> _formatyEtykiet   = null;
        private ObservableCollection<string> _zainstalowaneDrukarki    = null;
        private UstawieniaRaben              _ustawienia       = null;

        public ObservableCollection<string> FormatyEtykiet
        {
            get
            {
                return _formatyEtykiet;
            }
            set
            {
                if (object.Equals(_formatyEtykiet, value)) { return; }
                _formatyEtykiet = value;
                RaisePropertyChanged(() => FormatyEtykiet);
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
                if (object.Equals(_zainstalowaneDrukarki, value)) { return; }
                _zainstalowaneDrukarki = value;
                RaisePropertyChanged(() => ZainstalowaneDrukarki);
            }
        }

        public UstawieniaRaben Ustawienia
        {
            get
            {
                return _ustawienia;
            }
            set
            {
                if (object.Equals(_ustawienia, value)) { return; }
                _ustawienia = value;
                RaisePropertyChanged(() => Ustawienia);
            }
        }



        public UstawieniaWydrukuRabenViewModel()
        {
            Ustawienia = UstawieniaRaben.Odczytaj();
            // The printer list is read once, when the view model is built; printers installed
            // later are not shown until a new instance is created.
            ZainstalowaneDrukarki = new ObservableCollection<string>( DrukarkiService.GetZainstalowaneZPustym() );
        }


        /// <summary>
        /// No copying is needed because the view's bindings change `Ustawienia` in place. Saves and
        /// always returns true.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
