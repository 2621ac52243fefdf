/*
 * Maps a FormaPlatnosci value to a radio button's checked state and back. Each button passes
 * "gotowka" or "przelew" as the converter parameter, which names the option that button stands
 * for.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DorvaTor.View.PRZEWOZNIK.FEDEX.KONWERTERY_VIEW
{
    [ValueConversion(typeof(FormaPlatnosci), typeof(bool))]
    public class FormaPlatnosciDoRadioButton : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var platnosc = (FormaPlatnosci)value;
            // A parameter that is neither name, including null, falls through to false, so that
            // button always shows unchecked.
            if (parameter as string == "gotowka")
            {
                if (platnosc == FormaPlatnosci.Gotowka)
                {
                    return true;
                }
                return false;
            }
            if (parameter as string == "przelew")
            {
                if (platnosc == FormaPlatnosci.Przelew)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a button becoming checked writes back. Unchecking returns Binding.DoNothing, so
            // the source keeps the value just set by the newly checked sibling.
            if ((bool)value)
            {
                if (parameter as string == "gotowka")
                {
                    return FormaPlatnosci.Gotowka;
                }
                // Any parameter other than "gotowka" yields Przelew here, not only "przelew".
                return FormaPlatnosci.Przelew;
            }
            return Binding.DoNothing;
        }
    }
}
