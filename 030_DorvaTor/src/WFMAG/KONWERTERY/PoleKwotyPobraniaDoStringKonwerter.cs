/*
 * Two-way WPF converter between a PoleKwotyPobraniaWfMag value and the text that
 * EnumExtension.GetOpisAlboWartosc gives for it.
 */
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.WFMAG.ENUMS;
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace DorvaTor.WFMAG.KONWERTERY
{
    [ValueConversion(typeof(PoleKwotyPobraniaWfMag), typeof(string))]
    public class PoleKwotyPobraniaDoStringKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null source shows as an empty string rather than leaving the target unchanged.
            if (value == null)
                return string.Empty;

            PoleKwotyPobraniaWfMag pole = (PoleKwotyPobraniaWfMag)value;
            return EnumExtension.GetOpisAlboWartosc(pole);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return Binding.DoNothing;

            // Reverse lookup: the first enum value whose text equals the incoming string wins.
            // With no match, FirstOrDefault returns its default.
            return EnumExtension.GetList<PoleKwotyPobraniaWfMag>().FirstOrDefault(x => EnumExtension.GetOpisAlboWartosc(x) == value.ToString());
        }
    }
}
