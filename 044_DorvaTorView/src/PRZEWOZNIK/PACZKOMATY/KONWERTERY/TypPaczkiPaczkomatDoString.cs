/*
 * Converts between a TypPaczkiPaczkomat value and its member name for WPF bindings, so the view
 * shows the name as text and parses edited text back to the enum.
 */
using System;
using System.Windows.Data;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;

namespace DorvaTor.View.PRZEWOZNIK.PACZKOMATY.KONWERTERY
{
    [ValueConversion(typeof(TypPaczkiPaczkomat), typeof(string))]
    public class TypPaczkiPaczkomatDoString : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return ((TypPaczkiPaczkomat)value).ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value throws NullReferenceException here, before any parsing.
            var val = value.ToString();
            // Enum.Parse is case-sensitive here and also accepts numeric strings; text that
            // matches no member name throws ArgumentException back to the binding.
            return (TypPaczkiPaczkomat)Enum.Parse(typeof(TypPaczkiPaczkomat), val);
        }
    }
}
