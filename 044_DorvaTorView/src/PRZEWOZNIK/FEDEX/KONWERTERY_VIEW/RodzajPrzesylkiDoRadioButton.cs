/*
 * Binds a RodzajPrzesylki value to two radio buttons whose parameters are "krajowa" and "lokalna".
 * Each button is checked when the value equals its member.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DorvaTor.View.PRZEWOZNIK.FEDEX.KONWERTERY_VIEW
{
    [ValueConversion(typeof(RodzajPrzesylki), typeof(bool))]
    public class RodzajPrzesylkiDoRadioButton : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var typ = (RodzajPrzesylki)value;
            // Unknown or null parameters fall through to false, so such a button never shows
            // checked.
            if (parameter as string == "krajowa")
            {
                if (typ == RodzajPrzesylki.Krajowa)
                {
                    return true;
                }
                return false;
            }
            if (parameter as string == "lokalna")
            {
                if (typ == RodzajPrzesylki.Lokalna)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unchecking returns Binding.DoNothing so the sibling's write stands. Checking returns
            // the member named by the parameter.
            if ((bool)value)
            {
                if (parameter as string == "krajowa")
                {
                    return RodzajPrzesylki.Krajowa;
                }
                if (parameter as string == "lokalna")
                {
                    return RodzajPrzesylki.Lokalna;
                }
                // A checked button whose parameter is neither name writes Krajowa.
                return RodzajPrzesylki.Krajowa;
            }
            return Binding.DoNothing;
        }
    }
}
