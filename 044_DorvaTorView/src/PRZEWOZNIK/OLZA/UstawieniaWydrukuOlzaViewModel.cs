/*
 * Loads the Olza Logistic print settings from their file, together with the names of the installed
 * printers to choose from. The settings object is edited through bindings and written back to its
 * file on save.
 */
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.PRZEWOZNIK.OLZA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;

namespace DorvaTor.View.PRZEWOZNIK.OLZA
{
    /// <summary>
    /// Print settings of Olza Logistic, kept in a file shared by all profiles.
    /// </summary>
    public class UstawieniaWydrukuOlzaViewModel : UstawieniaViewModelBase
    {
        private readonly IBazaUstawienPlikowych _baza;

        public UstawieniaWydrukuOlzaViewModel(IBazaUstawienPlikowych baza)
        {
            _baza = baza;
            // Bindings edit this object in place; PrzedZapisem writes it as it stands at that
            // moment.
            Ustawienia = _baza.ZPliku<UstawieniaWydrukuOlza>(UstawieniaWydrukuOlza.NAZWA_PLIKU);
            // The names are read once, when the window opens.
            ZainstalowaneDrukarki = DrukarkiService.GetZainstalowane().ToObservableCollection();
        }

        private UstawieniaWydrukuOlza _ustawienia;

        public UstawieniaWydrukuOlza Ustawienia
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
            // Returns true in every case; no check runs before the write.
            _baza.DoPliku(Ustawienia);
            return true;
        }
    }
}
