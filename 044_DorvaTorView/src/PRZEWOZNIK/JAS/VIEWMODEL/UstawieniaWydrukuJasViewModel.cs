/*
 * The constructor takes the settings object to edit and fills two choice lists: every
 * FormatEtykietyJasEnum value, and the printers DrukarkiService reports at that moment. Each
 * property setter skips notification when the new value Equals the old one.
 */
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS.ENUMS;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace DorvaTor.View.PRZEWOZNIK.JAS.VIEWMODEL
{
    /// <summary>
    /// Print settings of both labels: the passed settings are edited in place; the caller writes
    /// them to the file when CzyZapisany is set.
    /// </summary>
    public class UstawieniaWydrukuJasViewModel : UstawieniaViewModelBase
    {
        private UstawieniaWydrukuJas _ustawienia;
        private ObservableCollection<FormatEtykietyJasEnum> _formatyEtykiet;
        private ObservableCollection<string> _zainstalowaneDrukarki;

        public UstawieniaWydrukuJasViewModel(UstawieniaWydrukuJas ustawienia)
        {
            Ustawienia = ustawienia;
            // Enum.GetValues returns the values sorted by their underlying numbers, so the format
            // list follows that order rather than declaration order.
            FormatyEtykiet = new ObservableCollection<FormatEtykietyJasEnum>(Enum.GetValues(typeof(FormatEtykietyJasEnum)).Cast<FormatEtykietyJasEnum>());
            // The printer list is read once here; a printer installed while the window is open
            // appears only in a new view model.
            ZainstalowaneDrukarki = new ObservableCollection<string>(DrukarkiService.GetZainstalowaneZPustym());
        }

        public UstawieniaWydrukuJas Ustawienia
        {
            get => _ustawienia;
            set
            {
                // When the constructor passes null, Equals(null, null) is true, so the field stays
                // null and no notification is raised.
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        public ObservableCollection<FormatEtykietyJasEnum> FormatyEtykiet
        {
            get => _formatyEtykiet;
            set
            {
                // ObservableCollection compares by reference, so a new collection with the same
                // items still replaces the field and notifies.
                if (Equals(_formatyEtykiet, value)) return;
                _formatyEtykiet = value;
                OnPropertyChanged(nameof(FormatyEtykiet));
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

        /// <summary>
        /// Nothing to check; the caller saves the settings to the file.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
