using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace DorvaTor.View
{
    /// <summary>
    /// Height from another element's height: the bound height plus the number given as the
    /// parameter (e.g. "-50" leaves 50 units less), never below zero.
    /// </summary>
    [ValueConversion(typeof(double), typeof(double))]
    public class UniversalHeightConverter : IValueConverter
    {
        public static readonly UniversalHeightConverter Instance = new UniversalHeightConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is double wysokosc) || double.IsNaN(wysokosc))
                return DependencyProperty.UnsetValue;
            double przesuniecie = 0;
            if (parameter != null)
                double.TryParse(parameter.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out przesuniecie);
            return Math.Max(0, wysokosc + przesuniecie);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
