/*
 * Loads the Polkurier print settings from their file, together with a printer list from
 * DrukarkiService. The settings object is edited through bindings and written back to its file on
 * save.
 */
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;

namespace DorvaTor.View.PRZEWOZNIK.POLKURIER
{
    /// <summary>
    /// Label and manifest printing settings, read from their file when the window opens and
    /// written back on save.
    /// </summary>
    public class UstawieniaWydrukuPolkurierViewModel : UstawieniaViewModelBase
    {
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private UstawieniaWydrukuPolkurier _ustawienia;
        private ObservableCollection<string> _zainstalowaneDrukarki;

        public UstawieniaWydrukuPolkurierViewModel(IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            // Bindings edit this object in place; PrzedZapisem writes it as it stands at that
            // moment.
            Ustawienia = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuPolkurier>(UstawieniaWydrukuPolkurier.NAZWA_PLIKU);
            // Read once, when the window opens; GetZainstalowaneZPustym supplies the names.
            ZainstalowaneDrukarki = new ObservableCollection<string>(DrukarkiService.GetZainstalowaneZPustym());
        }

        public UstawieniaWydrukuPolkurier Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        public ObservableCollection<string> ZainstalowaneDrukarki
        {
            get => _zainstalowaneDrukarki;
            set
            {
                if (Equals(_zainstalowaneDrukarki, value)) return;
                _zainstalowaneDrukarki = value;
                OnPropertyChanged(nameof(ZainstalowaneDrukarki));
            }
        }

        public override bool PrzedZapisem()
        {
            // Returns true in every case; no check runs before the write.
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
