/*
 * View model for the UPS print settings window. On construction it reads the stored
 * UstawieniaWydrukuUps and fills a printer list from DrukarkiService.GetZainstalowaneZPustym. The
 * view edits that same settings object through bindings, and PrzedZapisem writes it back.
 */
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;

namespace DorvaTor.View.PRZEWOZNIK.UPS.VIEWMODEL
{
    public class UstawieniaWydrukuUpsViewModel : UstawieniaViewModelBase
    {
        #region Pola prywatne
        private UstawieniaWydrukuUps _ustawienia;
        private ObservableCollection<string> _zaintalowaneDrukarki;
        #endregion
        #region Konstruktor
        public UstawieniaWydrukuUpsViewModel()
        {
            // Settings are read once here; later edits change this object in place, so saving
            // writes whatever the view changed.
            Ustawienia = UstawieniaWydrukuUps.Odczytaj();
            // The printer list is taken once at construction; printers added afterwards appear
            // only when the view model is created again.
            ZaintalowaneDrukarki = new ObservableCollection<string>(DrukarkiService.GetZainstalowaneZPustym());
        }
        #endregion
        #region Właściwości

        public UstawieniaWydrukuUps Ustawienia
        {
            get
            {
                return _ustawienia;
            }
            set
            {
                if (object.Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        public ObservableCollection<string> ZaintalowaneDrukarki
        {
            get
            {
                return _zaintalowaneDrukarki;
            }

            set
            {
                if (object.Equals(_zaintalowaneDrukarki, value)) return;

                _zaintalowaneDrukarki = value;
                OnPropertyChanged(nameof(ZaintalowaneDrukarki));
            }
        }

        #endregion

        public override bool PrzedZapisem()
        {
            // Writes the current settings and always returns true, so this step never stops a
            // save; an exception from Zapisz goes to the caller.
            this.Ustawienia.Zapisz();
            return true;
        }

    }
}
