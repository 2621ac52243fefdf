/*
 * Converts the DostawcaOmnisell value DHL to its display text "DHL DE" and back for WPF bindings.
 * Any other value in either direction returns Binding.DoNothing, so the binding leaves its target
 * or source unchanged.
 */
using DorvaTor.Model.PRZEWOZNIK.OMNISELL.ENUMS;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DorvaTor.View.PRZEWOZNIK.OMNISELL.KONWERTERY
{
    [ValueConversion(typeof(DostawcaOmnisell), typeof(string))]
    public class DostawcaOmnisellDoString : IValueConverter
    {

        public const string Dhl = "DHL DE";

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The unboxing cast requires value to be a boxed DostawcaOmnisell; null or any other
            // type throws here instead of falling through to DoNothing.
            if ((DostawcaOmnisell)value == DostawcaOmnisell.DHL)
            {
                return Dhl;
            }
            return Binding.DoNothing;
        }

        public object ConvertBack(object value, Type targetType,
                                  object parameter, CultureInfo culture)
        {
            //nazwy view do Enumow
            if (value.ToString() == Dhl) {
                return DostawcaOmnisell.DHL;
            }
            return Binding.DoNothing;
        }

    }
}
