/*
 * Backs the Eurohermes print settings screen. On construction it loads the settings object from
 * its named settings file and fills the printer choices from the installed printers, with an empty
 * entry included. Both properties raise change notification only when the new value differs.
 * Saving writes the whole settings object back to file just before save.
 */
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;

namespace DorvaTor.View.PRZEWOZNIK.EUROHERMES
{
    public class UstawieniaWydrukuEurohermesViewModel : UstawieniaViewModelBase
    {
        private IBazaUstawienPlikowych _bazaUstawien;

        private ObservableCollection<string> _zainstalowaneDrukarki;

        private UstawieniaWydrukuEurohermes _ustawienia;

        public UstawieniaWydrukuEurohermesViewModel(IBazaUstawienPlikowych bazaUstawien)
        {
            _bazaUstawien = bazaUstawien;
            Ustawienia = _bazaUstawien.ZPliku<UstawieniaWydrukuEurohermes>(UstawieniaWydrukuEurohermes.NAZWA_PLIKU);
            ZainstalowaneDrukarki = DrukarkiService.GetZainstalowaneZPustym().ToObservableCollection<string>();
        }

        public ObservableCollection<string> ZainstalowaneDrukarki
        {
            get
            {
                return _zainstalowaneDrukarki;
            }
            set
            {
                UstawieniaWydrukuEurohermesViewModel ustawieniaWydrukuEurohermesViewModel = this;
                // Equal values return early, so setting the same collection again raises no
                // notification. object.Equals also treats two nulls as equal.
                if (object.Equals(_zainstalowaneDrukarki, value))
                {
                    return;
                }
                _zainstalowaneDrukarki = value;
                ustawieniaWydrukuEurohermesViewModel.OnPropertyChanged(ArgumentyPropertyChanged.ZainstalowaneDrukarki);
            }
        }

        public UstawieniaWydrukuEurohermes Ustawienia
        {
            get
            {
                return _ustawienia;
            }
            set
            {
                UstawieniaWydrukuEurohermesViewModel ustawieniaWydrukuEurohermesViewModel = this;
                // For a settings type that does not override Equals, this compares by reference,
                // so only a different instance notifies.
                if (object.Equals(_ustawienia, value))
                {
                    return;
                }
                _ustawienia = value;
                ustawieniaWydrukuEurohermesViewModel.OnPropertyChanged(ArgumentyPropertyChanged.Ustawienia);
            }
        }

        /// <summary>
        /// Writes the settings unconditionally and always returns true, so this step never blocks
        /// saving.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawien.DoPliku(Ustawienia);
            return true;
        }
    }
}
