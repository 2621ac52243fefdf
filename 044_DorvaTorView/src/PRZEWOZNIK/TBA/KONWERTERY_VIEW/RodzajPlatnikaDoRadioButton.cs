/*
 * Maps a RodzajPlatnika value onto a group of three radio buttons whose parameters are "nadawca",
 * "odbiorca" and "trzeci". Convert marks a button checked when the value equals the member its
 * parameter names. ConvertBack turns a newly checked button into that member and ignores
 * unchecking, so the source changes once per selection.
 */
using System;
using System.Windows.Data;
using DorvaTor.Model.PRZEWOZNIK.TBA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;

namespace DorvaTor.View.PRZEWOZNIK.TBA.KONWERTERY_VIEW
{
    [ValueConversion(typeof(RodzajPlatnikaTba), typeof(bool))]
    public class RodzajPlatnikaDoRadioButton : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Unboxing a null value throws before any parameter is read.
            RodzajPlatnika paczka = (RodzajPlatnika)value;

            // Case-sensitive match on the parameter. With the value Odbiorca, the "nadawca" button
            // gets false, "odbiorca" gets true and "trzeci" gets false.
            if ((parameter as string) == "nadawca")
            {
                if (paczka == RodzajPlatnika.Nadawca)
                    return true;
                else
                    return false;
            }
            else if ((parameter as string) == "odbiorca")
            {
                if (paczka == RodzajPlatnika.Odbiorca)
                    return true;
                else
                    return false;
            }
            else if ((parameter as string) == "trzeci")
            {
                if (paczka == RodzajPlatnika.Trzeci)
                    return true;
                else
                    return false;
            }

            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The bool cast throws on null. False means this button is losing the selection, which
            // must not touch the source.
            if ((bool)value)
            {
                if ((parameter as string) == "nadawca")
                {
                    return RodzajPlatnika.Nadawca;
                }
                else if ((parameter as string) == "odbiorca")
                {
                    return RodzajPlatnika.Odbiorca;
                }
                else if ((parameter as string) == "trzeci")
                {
                    return RodzajPlatnika.Trzeci;
                }
                else
                {
                    // An unknown parameter leaves the source unchanged even when its button is
                    // checked.
                    return Binding.DoNothing;
                }
            }
            else return Binding.DoNothing;
        }
    }
}
