/*
 * Binds a FormatWydruku value to a pair of radio buttons. Each button passes "list" or "etykieta"
 * as the converter parameter and is checked when the value equals its format.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DorvaTor.View.PRZEWOZNIK.FEDEX.KONWERTERY_VIEW
{
    [ValueConversion(typeof(FormatWydruku), typeof(bool))]
    public class FormatWydrukuDoRadioButtonKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var typ = (FormatWydruku)value;
            // An unrecognised or null parameter makes the button show unchecked whatever the value
            // is.
            if (parameter as string == "list")
            {
                if (typ == FormatWydruku.List)
                {
                    return true;
                }
                return false;
            }
            if (parameter as string == "etykieta")
            {
                if (typ == FormatWydruku.Etykieta)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Checking writes that button's format to the source. Unchecking, or checking a button
            // whose parameter is neither name, falls through to Binding.DoNothing, leaving the
            // source unchanged.
            if ((bool)value)
            {
                if (parameter as string == "list")
                {
                    return FormatWydruku.List;
                }
                if (parameter as string == "etykieta")
                {
                    return FormatWydruku.Etykieta;
                }

            }
            return Binding.DoNothing;
        }
    }
}
