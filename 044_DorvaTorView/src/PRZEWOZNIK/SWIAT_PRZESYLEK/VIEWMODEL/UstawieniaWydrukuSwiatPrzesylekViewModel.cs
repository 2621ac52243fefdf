/*
 * A settings view model for label printing: it loads the saved Swiat Przesylek print settings and
 * the installed printers so a dialog can edit them. The settings base class calls PrzedZapisem
 * when saving, and that call writes the edited object back.
 */
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;

namespace DorvaTor.View.PRZEWOZNIK.SWIAT_PRZESYLEK.VIEWMODEL
{
    public class UstawieniaWydrukuSwiatPrzesylekViewModel : UstawieniaViewModelBase
    {
        private ObservableCollection<string> _zainstalowaneDrukarki;
        private UstawieniaWydrukuSwiatPrzesylek _ustawienia;

        public UstawieniaWydrukuSwiatPrzesylekViewModel() : base()
        {
            Ustawienia = UstawieniaWydrukuSwiatPrzesylek.Odczytaj();
            // The printer list includes an empty entry, so a printer selection can be left blank.
            ZainstalowaneDrukarki = new ObservableCollection<string>(DorvaTor.Model.WYDRUKI.DrukarkiService.GetZainstalowaneZPustym());
        }

        public ObservableCollection<string> ZainstalowaneDrukarki
        {
            get { return _zainstalowaneDrukarki; }
            set
            {
                if (Equals(_zainstalowaneDrukarki, value)) return;

                _zainstalowaneDrukarki = value;
                RaisePropertyChanged(nameof(ZainstalowaneDrukarki));
            }
        }

        public UstawieniaWydrukuSwiatPrzesylek Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value)) return;

                _ustawienia = value;
                RaisePropertyChanged(nameof(Ustawienia));
            }
        }

        /// <summary>
        /// Writes the settings through Zapisz and then returns true so the save continues; the list
        /// view model reads them again once the dialog closes.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
