/*
 * Drives a pair of radio buttons for RodzajPrzesylki, keyed by the parameters "krajowa" and
 * "lokalna". Convert checks the button whose parameter names the current value, and ConvertBack
 * writes the named member when a button becomes checked.
 */
using System;
using System.Windows.Data;
using DorvaTor.Model.PRZEWOZNIK.TBA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;

namespace DorvaTor.View.PRZEWOZNIK.TBA.KONWERTERY_VIEW
{
    [ValueConversion(typeof(RodzajPrzesylkiTba), typeof(bool))]
    public class RodzajPrzesylkiDoRadioButton : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Unboxing a null value throws.
            RodzajPrzesylki paczka = (RodzajPrzesylki)value;

            // Only these two exact, case-sensitive parameters can ever produce true.
            if ((parameter as string) == "krajowa")
            {
                if (paczka == RodzajPrzesylki.Krajowa)
                    return true;
                else
                    return false;
            }
            else if ((parameter as string) == "lokalna")
            {
                if (paczka == RodzajPrzesylki.Lokalna)
                    return true;
                else
                    return false;
            }

            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The cast throws on null. Unchecking returns Binding.DoNothing, so the source keeps
            // the value set by the newly checked button.
            if ((bool)value)
            {
                if ((parameter as string) == "krajowa")
                {
                    return RodzajPrzesylki.Krajowa;
                }
                else if ((parameter as string) == "lokalna")
                {
                    return RodzajPrzesylki.Lokalna;
                }
                else
                {
                    // A checked button with any other parameter writes Krajowa.
                    return RodzajPrzesylki.Krajowa;
                }
            }
            else return Binding.DoNothing;
        }
    }
}
