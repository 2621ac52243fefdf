/*
 * Holds the Czech Logistic print settings read from a file, together with the names of installed
 * printers to choose from; saving writes the settings object back through the same file store.
 */
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;

namespace DorvaTor.View.PRZEWOZNIK.CZECH_LOGISTIC
{
    public class UstawieniaWydrukuCzechLogisticViewModel : UstawieniaViewModelBase
    {
        private readonly IBazaUstawienPlikowych _baza;

        public UstawieniaWydrukuCzechLogisticViewModel(IBazaUstawienPlikowych baza)
        {
            _baza = baza;
            Ustawienia = _baza.ZPliku<UstawieniaWydrukuCzechLogistic>(UstawieniaWydrukuCzechLogistic.NAZWA_PLIKU);
            // The printer list is read once here, so printers installed while the view is open do
            // not appear.
            ZainstalowaneDrukarki = DrukarkiService.GetZainstalowane().ToObservableCollection();
        }
        private UstawieniaWydrukuCzechLogistic _ustawienia;

        public UstawieniaWydrukuCzechLogistic Ustawienia
        {
            get => _ustawienia;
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
            get => _zainstalowaneDrukarki;
            set
            {
                if (Equals(_zainstalowaneDrukarki, value))
                    return;
                _zainstalowaneDrukarki = value;
                RaisePropertyChanged(nameof(ZainstalowaneDrukarki));
            }
        }

        public override bool PrzedZapisem()
        {
            // Returns true once DoPliku returns, so the save is reported as successful without
            // checking any result.
            _baza.DoPliku(Ustawienia);
            return true;
        }
    }
}
