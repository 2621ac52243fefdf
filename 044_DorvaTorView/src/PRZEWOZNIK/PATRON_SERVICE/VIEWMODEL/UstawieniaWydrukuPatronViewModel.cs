/*
 * Edits the Patron Service print settings. The settings object is read when the view model is
 * created, together with a list of installed printers to choose from, and PrzedZapisem writes it
 * back through its own Zapisz method.
 */
using System.Collections.ObjectModel;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.PRZEWOZNIK.PATRON_SERVICE.VIEWMODEL
{
    public class UstawieniaWydrukuPatronViewModel : UstawieniaViewModelBase
    {
        public UstawieniaWydrukuPatronViewModel()
        {
            Ustawienia = UstawieniaWydrukuPatronService.Odczytaj();
            ZainstalowaneDrukarki = new ObservableCollection<string>(DrukarkiService.GetZainstalowaneZPustym());
        }

        private UstawieniaWydrukuPatronService _ustawienia;

        public UstawieniaWydrukuPatronService Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value))
                    return;
                _ustawienia = value;
                RaisePropertyChanged(nameof(Ustawienia));
            }
        }

        private ObservableCollection<string> _zainstalowaneDrukarki;

        public ObservableCollection<string> ZainstalowaneDrukarki
        {
            get { return _zainstalowaneDrukarki; }
            set
            {
                if (Equals(_zainstalowaneDrukarki, value))
                    return;
                _zainstalowaneDrukarki = value;
                RaisePropertyChanged(nameof(ZainstalowaneDrukarki));
            }
        }

        /// <summary>
        /// Returns true once Zapisz returns; an exception from Zapisz propagates to the caller.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
