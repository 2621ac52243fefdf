/*
 * Edits the DHL24 print settings kept in a file in the application's settings directory. The
 * constructor loads them and fills the bound choices: installed printer names and the
 * FormatEtykietyDhl names as strings. PrzedZapisem writes the edited settings back through the
 * same file store.
 */
using DorvaTor.Model.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.Model.COMON;
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.ObjectModel;

namespace DorvaTor.View.PRZEWOZNIK.DHL24.VIEWMODEL
{
    public class UstawieniaWydrukuDhlViewModel : UstawieniaViewModelBase
    {
        #region KONSTRUKTOR

        private ObservableCollection<string> _formatyEtykiet;
        private ObservableCollection<string> _zainstalowaneDrukarki;
        private UstawieniaWydrukuDhl24 _ustawienia;
        /// <summary>
        /// One store, rooted at the settings directory, serves both the load in the constructor and
        /// the write in PrzedZapisem. Both therefore use the same location.
        /// </summary>
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych = new UstawieniaZPliku(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia));

        public UstawieniaWydrukuDhlViewModel()
        {
            // The file is located by UstawieniaWydrukuDhl24.NAZWA_PLIKU.
            Ustawienia = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuDhl24>(UstawieniaWydrukuDhl24.NAZWA_PLIKU);
            ZainstalowaneDrukarki =
                new ObservableCollection<string>(DrukarkiService.GetZainstalowaneZPustym());
            // Formats are offered as enum names, so a bound selection holds a name string, not an
            // enum value.
            FormatyEtykiet = new ObservableCollection<string>(Enum.GetNames(typeof(FormatEtykietyDhl)));
        }
        #endregion

        #region PROPERTIES

        public ObservableCollection<string> FormatyEtykiet
        {
            get { return _formatyEtykiet; }
            set
            {
                if (Equals(_formatyEtykiet, value)) return;
                _formatyEtykiet = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<string> ZainstalowaneDrukarki
        {
            get { return _zainstalowaneDrukarki; }
            set
            {
                if (Equals(_zainstalowaneDrukarki, value)) return;
                _zainstalowaneDrukarki = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region SHARED PROPERTIES
        public UstawieniaWydrukuDhl24 Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged();
            }
        }
        #endregion

        #region METHODS
        /// <summary>
        /// Writes Ustawienia through the file store and then returns true. The method gives no
        /// separate failure result.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
        #endregion
    }
}
