using System;
using System.Globalization;
using System.Windows.Data;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS;

namespace DorvaTor.View.PRZEWOZNIK.DHL24.KONWERTERY
{
    /// <summary>
    /// Two-way converter between the label format enum and its member name, so the combo box of
    /// format names can edit the enum setting.
    /// </summary>
    [ValueConversion(typeof(FormatEtykietyDhl), typeof(string))]
    public class FormatEtykietyDhlDoStringKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((FormatEtykietyDhl)value).ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (FormatEtykietyDhl)Enum.Parse(typeof(FormatEtykietyDhl), value.ToString());
        }
    }
}
