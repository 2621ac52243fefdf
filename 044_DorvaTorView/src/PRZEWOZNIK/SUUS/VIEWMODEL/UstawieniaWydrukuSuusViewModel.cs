/*
 * Edits the SUUS print settings. The constructor reads the stored settings, fills the printer list
 * from DrukarkiService and takes the label format choices from the FormatEtykietySuus names.
 * PrzedZapisem writes the settings back through the settings object. Two converters turn
 * FormatEtykietySuus and FormulaHandlowaSuus values into their enum names for display and parse
 * the names back.
 */
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.ObjectModel;
using System.Windows.Data;

namespace DorvaTor.View.PRZEWOZNIK.SUUS.VIEWMODEL
{
    public class UstawieniaWydrukuSuusViewModel : UstawieniaViewModelBase
    {
        public UstawieniaWydrukuSuusViewModel()
        {
            Ustawienia = UstawieniaWydrukuSuus.Odczytaj();
            ZainstalowaneDrukarki = new ObservableCollection<string>(DrukarkiService.GetZainstalowaneZPustym());
            // Enum.GetNames returns the member names as strings, the same text that
            // FormatEtykietySuusDoStringKonwerter produces and parses, so the combo box items and
            // the bound value match.
            FormatyEtykiet = new ObservableCollection<string>(Enum.GetNames(typeof(FormatEtykietySuus)));
        }



        //-----------------
        // FORMATKA
        //-------------------------------------
        #region FORMATKA
        private ObservableCollection<string> _formatyEtykiet;
        public ObservableCollection<string> FormatyEtykiet
        {
            get => _formatyEtykiet;
            set
            {
                if(Equals(_formatyEtykiet,value))return;
                _formatyEtykiet = value;
                RaisePropertyChanged(nameof(FormatyEtykiet));
            }
        }

        private UstawieniaWydrukuSuus _ustawienia;
        public UstawieniaWydrukuSuus Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                RaisePropertyChanged(nameof(Ustawienia));
            }
        }

        private ObservableCollection<string> _zainstalowaneDrukarki;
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

       
        #endregion
      

        //-----------------
        // DOMYSLNE
        //-------------------------------------
        #region DOMYSLNE
        public override bool PrzedZapisem()
        {
            // Saving cannot report failure here: true is returned whenever Zapisz returns without
            // an exception.
            Ustawienia.Zapisz();
            return true;
        }
        #endregion


       
    }
}

namespace DorvaTor.View.PRZEWOZNIK.SUUS.KONWERTERY
{
    /// <summary>
    /// Converts a FormatEtykietySuus value to its enum name and back again.
    /// </summary>
    [ValueConversion(typeof(FormatEtykietySuus), typeof(string))]
    public class FormatEtykietySuusDoStringKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be a FormatEtykietySuus; the unboxing cast throws
            // InvalidCastException for any other type and NullReferenceException for null.
            return ((FormatEtykietySuus)value).ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            // ToString on a null value throws. Enum.Parse is case-sensitive and throws
            // ArgumentException for a name that is not a member.
            string wartosc = value.ToString();
            return (FormatEtykietySuus)Enum.Parse(typeof(FormatEtykietySuus), wartosc);
        }
    }


    /// <summary>
    /// Applies the same name mapping as the converter above, for FormulaHandlowaSuus.
    /// </summary>
    [ValueConversion(typeof(FormulaHandlowaSuus), typeof(string))]
    public class FormulaHandlowaSuusDoStringKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return ((FormulaHandlowaSuus) value).ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
          string wartosc = value.ToString();
          // The same parse rules apply: a member name must match exactly, and Enum.Parse also
          // accepts a numeric string as an underlying value.
          return (FormulaHandlowaSuus)Enum.Parse(typeof(FormulaHandlowaSuus),wartosc);
        }
    }
}
