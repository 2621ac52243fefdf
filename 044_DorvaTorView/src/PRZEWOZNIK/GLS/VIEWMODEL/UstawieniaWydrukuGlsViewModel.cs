/*
 * Backs the GLS print settings screen. The constructor reads the saved settings and fills three
 * choice lists: label format names, installed printers, and summary label format values.
 * PrzedZapisem writes the edited settings back. Each property raises a change notification only
 * when a different object is assigned. Changes to items inside the collections are reported by
 * ObservableCollection itself.
 */
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.Model.PRZEWOZNIK.GLS.ENUMS;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;
using System.Linq;

namespace DorvaTor.View.PRZEWOZNIK.GLS.VIEWMODEL
{
    public class UstawieniaWydrukuGlsViewModel : UstawieniaViewModelBase
    {
        #region PRIVATE FIELDS

        private ObservableCollection<string> formatyEtykiet;
        private ObservableCollection<FormatEtykietyZbiorczejGls> formatyEtykietZbiorczych;
        private ObservableCollection<string> zaintalowaneDrukarki;
        private UstawieniaWydrukuGls ustawienia;

        #endregion PRIVATE FIELDS

        #region CONSTRUCTORS

        public UstawieniaWydrukuGlsViewModel()
        {
            // This object is the one the screen edits, and PrzedZapisem saves this same instance.
            Ustawienia = UstawieniaWydrukuGls.Odczytaj();
            // Label formats are offered as strings, which fits the enum-to-string converter, while
            // summary formats below are offered as enum values.
            FormatyEtykiet = new ObservableCollection<string>(System.Enum.GetNames(typeof(FormatEtykietyGls)));
            // The printer list is taken once, at construction, so printers installed later appear
            // only in a new instance of this view model.
            ZaintalowaneDrukarki = new ObservableCollection<string>(DrukarkiService.GetZainstalowaneZPustym());
            // Cast is needed because GetValues returns an untyped Array, and the collection must
            // hold typed enum values rather than names.
            var wartosci = System.Enum.GetValues(typeof(FormatEtykietyZbiorczejGls)).Cast<FormatEtykietyZbiorczejGls>();
            FormatyEtykietZbiorczych = new ObservableCollection<FormatEtykietyZbiorczejGls>(wartosci);
        }

        #endregion CONSTRUCTORS

        #region PUBLIC PROPERTIES

        public ObservableCollection<string> FormatyEtykiet
        {
            get => formatyEtykiet;
            set
            {
                if (Equals(formatyEtykiet, value)) return;
                formatyEtykiet = value;
                OnPropertyChanged(nameof(FormatyEtykiet));
            }
        }

        public ObservableCollection<FormatEtykietyZbiorczejGls> FormatyEtykietZbiorczych
        {
            get => formatyEtykietZbiorczych;
            set
            {
                if (Equals(formatyEtykietZbiorczych, value)) return;
                formatyEtykietZbiorczych = value;
                OnPropertyChanged(nameof(FormatyEtykietZbiorczych));
            }
        }

        public ObservableCollection<string> ZaintalowaneDrukarki
        {
            get => zaintalowaneDrukarki;
            set
            {
                if (Equals(zaintalowaneDrukarki, value)) return;
                zaintalowaneDrukarki = value;
                OnPropertyChanged(nameof(ZaintalowaneDrukarki));
            }
        }

        public UstawieniaWydrukuGls Ustawienia
        {
            get => ustawienia;
            set
            {
                if (Equals(ustawienia, value)) return;
                ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        /// <summary>
        /// Returns true after Zapisz. An exception from Zapisz propagates to the caller instead of
        /// producing false.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }

        #endregion PUBLIC PROPERTIES
    }
}
