/*
 * Backs the Omnisell label print settings dialog. It reads the saved UstawieniaWydrukuOmnisell and
 * the installed printers from DrukarkiService, and on save writes the settings back with Zapisz.
 * ListyOmnisellViewModel reads them again after this dialog closes.
 */
using DorvaTor.Model.PRZEWOZNIK.OMNISELL;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;

namespace DorvaTor.View.PRZEWOZNIK.OMNISELL.VIEWMODEL
{
    public class UstawieniaWydrukuOmnisellViewModel : UstawieniaViewModelBase
    {
        private UstawieniaWydrukuOmnisell _ustawienia;
        private ObservableCollection<string> _zainstalowaneDrukarki;

        public UstawieniaWydrukuOmnisellViewModel()
        {
            Ustawienia = UstawieniaWydrukuOmnisell.Odczytaj();
            ZainstalowaneDrukarki = new ObservableCollection<string>(DrukarkiService.GetZainstalowaneZPustym());
        }
        public UstawieniaWydrukuOmnisell Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value))
                {
                    return;
                }
                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        public ObservableCollection<string> ZainstalowaneDrukarki
        {
            get => _zainstalowaneDrukarki;
            set
            {
                if (Equals(_zainstalowaneDrukarki, value))
                {
                    return;
                }
                _zainstalowaneDrukarki = value;
                OnPropertyChanged(nameof(ZainstalowaneDrukarki));
            }
        }

        /// <summary>
        /// Returns true regardless of how Zapisz ends, so a failure can reach the caller only as an
        /// exception thrown by Zapisz.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
