/*
 * Reads the saved print settings and the list of installed printers on construction, exposes both
 * as bindable properties that raise change notifications, and writes the settings back when the
 * base class calls PrzedZapisem.
 */
using System.Collections.ObjectModel;
using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.PRZEWOZNIK.DELTAKURIER.VIEWMODEL
{
    public class UstawieniaWydrukuDeltaViewModel : UstawieniaViewModelBase
    {
        private UstawieniaWydrukuDelta _ustawienia;
        private ObservableCollection<string> _zainstalowaneDrukarki;

        public UstawieniaWydrukuDeltaViewModel()
        {
            Ustawienia = UstawieniaWydrukuDelta.Odczytaj();
            ZainstalowaneDrukarki = new ObservableCollection<string>(DrukarkiService.GetZainstalowaneZPustym());
        }

        public UstawieniaWydrukuDelta Ustawienia
        {
            get => _ustawienia;
            set
            {
                // Assigning the same settings object again raises no change notification.
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                RaisePropertyChanged();
            }
        }

        public ObservableCollection<string> ZainstalowaneDrukarki
        {
            get => _zainstalowaneDrukarki;
            set
            {
                if (Equals(_zainstalowaneDrukarki, value)) return;
                _zainstalowaneDrukarki = value;
                RaisePropertyChanged();
            }
        }

        public override bool PrzedZapisem()
        {
            // Writes the current settings; the method then always returns true, since nothing here
            // checks their values.
            Ustawienia.Zapisz();
            return true;
        }
    }
}
