/*
 * Binds a RodzajPlatnika value to a group of three radio buttons. Their parameters are "nadawca",
 * "odbiorca" and "trzeci", mapping to Nadawca, Odbiorca and Trzeci, and a button is checked only
 * when the value equals its own member.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DorvaTor.View.PRZEWOZNIK.FEDEX.KONWERTERY_VIEW
{
    [ValueConversion(typeof(RodzajPlatnika), typeof(bool))]
    public class RodzajPlatnikaDoRadioButton : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var typ = (RodzajPlatnika)value;
            // Each parameter is compared case-sensitively. A parameter matching none of the three
            // names gives false, so the button stays unchecked.
            if (parameter as string == "nadawca")
            {
                if (typ == RodzajPlatnika.Nadawca)
                {
                    return true;
                }
                return false;
            }
            if (parameter as string == "odbiorca")
            {
                if (typ == RodzajPlatnika.Odbiorca)
                {
                    return true;
                }
                return false;
            }
            if (parameter as string == "trzeci")
            {
                if (typ == RodzajPlatnika.Trzeci)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a checked button writes back, returning the member matching its parameter; e.g.
            // checking the "trzeci" button sets the source to Trzeci.
            if ((bool)value)
            {
                if (parameter as string == "nadawca")
                {
                    return RodzajPlatnika.Nadawca;
                }
                if (parameter as string == "odbiorca")
                {
                    return RodzajPlatnika.Odbiorca;
                }
                if (parameter as string == "trzeci")
                {
                    return RodzajPlatnika.Trzeci;
                }

            }
            // Reached on unchecking, or on checking a button with an unknown parameter; the
            // binding then leaves the payer type as it was.
            return Binding.DoNothing;
        }
    }
}
