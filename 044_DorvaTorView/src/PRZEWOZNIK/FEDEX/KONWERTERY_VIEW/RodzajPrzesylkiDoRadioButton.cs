using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DorvaTor.View.PRZEWOZNIK.FEDEX.KONWERTERY_VIEW
{
    /// <summary>
    /// Parameters "krajowa" and "lokalna"; any other parameter reads as unchecked.
    /// </summary>
    [ValueConversion(typeof(RodzajPrzesylki), typeof(bool))]
    public class RodzajPrzesylkiDoRadioButton : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var typ = (RodzajPrzesylki)value;
            if (parameter as string == "krajowa")
            {
                if (typ == RodzajPrzesylki.KRAJOWA)
                {
                    return true;
                }
                return false;
            }
            if (parameter as string == "lokalna")
            {
                if (typ == RodzajPrzesylki.LOKALNA)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((bool)value)
            {
                if (parameter as string == "krajowa")
                {
                    return RodzajPrzesylki.KRAJOWA;
                }
                if (parameter as string == "lokalna")
                {
                    return RodzajPrzesylki.LOKALNA;
                }
                // A checked button with an unknown parameter falls back to KRAJOWA.
                return RodzajPrzesylki.KRAJOWA;
            }
            // Unchecking does not update the source.
            return Binding.DoNothing;
        }
    }
}
