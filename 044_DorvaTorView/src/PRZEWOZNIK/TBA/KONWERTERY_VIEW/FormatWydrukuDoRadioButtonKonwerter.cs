/*
 * Binds one radio button per FormatWydruku choice. The parameter "list" or "etykieta" picks the
 * choice, Convert reports whether the current value equals it, and ConvertBack writes that choice
 * only when the button becomes checked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;
using DorvaTor.Model.PRZEWOZNIK.TBA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;

namespace DorvaTor.View.PRZEWOZNIK.TBA.KONWERTERY_VIEW
{
    [ValueConversion(typeof(FormatWydrukuTba), typeof(bool))]
    public class FormatWydrukuDoRadioButtonKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Unboxing a null value throws.
            FormatWydruku paczka = (FormatWydruku)value;

            // Parameter text is compared case-sensitively. For example, the parameter "List"
            // matches neither branch, and that button always shows unchecked.
            if ((parameter as string) == "list")
            {
                if (paczka == FormatWydruku.List)
                    return true;
                else
                    return false;
            }
            else if ((parameter as string) == "etykieta")
            {
                if (paczka == FormatWydruku.Etykieta)
                    return true;
                else
                    return false;
            }

            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The cast throws on null. Unchecking returns Binding.DoNothing, so the button that
            // loses the selection does not overwrite the one just chosen.
            if ((bool)value)
            {
                if ((parameter as string) == "list")
                {
                    return FormatWydruku.List;
                }
                else if ((parameter as string) == "etykieta")
                {
                    return FormatWydruku.Etykieta;
                }
                else
                {
                    // A checked button with an unknown parameter also leaves the source as it is.
                    return Binding.DoNothing;
                }
            }
            else return Binding.DoNothing;
        }
    }
}
