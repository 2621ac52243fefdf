/*
 * Backs the label print settings dialog. The constructor loads the saved
 * UstawieniaWydrukuPaczkomaty and fills the choices for label formats and installed printers. The
 * bindings edit the Ustawienia object directly, and PrzedZapisem writes that same object back.
 * ListyPaczkomatViewModel re-reads the saved settings after this dialog closes, so changes reach
 * printing only after Zapisz has run.
 */
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace DorvaTor.View.PRZEWOZNIK.PACZKOMATY.VIEWMODEL
{
    public class UstawieniaWydrukuViewModel : UstawieniaViewModelBase
    {
        #region .ctor
        public UstawieniaWydrukuViewModel()
        {
            Ustawienia = UstawieniaWydrukuPaczkomaty.Odczytaj();
            // Enum.GetValues returns every defined format, ordered by underlying value, so a newly
            // added enum member appears in the list without further changes.
            var formaty = (FormatEtykietyPaczkomat[])Enum.GetValues(typeof(FormatEtykietyPaczkomat));
            FormatyEtykiet = new ObservableCollection<FormatEtykietyPaczkomat>(formaty.ToList());
            // The printer list is taken once, when the dialog is built; printers installed while
            // it is open are not shown.
            ZainstalowaneDrukarki = new ObservableCollection<string>(DrukarkiService.GetZainstalowaneZPustym());
        }
        #endregion
        #region Pola
        private ObservableCollection<string> _zainstalowaneDrukarki;
        private ObservableCollection<FormatEtykietyPaczkomat> _formatyEtykiet;
        private UstawieniaWydrukuPaczkomaty _ustawienia;

        #endregion

        #region Właściwości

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
        public ObservableCollection<FormatEtykietyPaczkomat> FormatyEtykiet
        {
            get => _formatyEtykiet;
            set
            {
                if (Equals(_formatyEtykiet, value)) return;
                _formatyEtykiet = value;
                OnPropertyChanged(nameof(FormatyEtykiet));
            }
        }
        public UstawieniaWydrukuPaczkomaty Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }
        #endregion

        #region Publiczne metody
        /// <summary>
        /// Persists the edited settings and always returns true, so saving is never blocked by this
        /// view model.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
        #endregion

      
    }
}
