/*
 * Converts a FormaPlatnosci value to the checked state of one radio button and back. The converter
 * parameter ("gotowka" or "przelew") names the button being bound, so several buttons can share
 * this converter, and each shows checked only when the value matches its own parameter.
 */
using System;
using System.Windows.Data;
using DorvaTor.Model.PRZEWOZNIK.TBA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;

namespace DorvaTor.View.PRZEWOZNIK.TBA.KONWERTERY_VIEW
{
    [ValueConversion(typeof(FormaPlatnosciTba), typeof(bool))]
    public class FormaPlatnosciDoRadioButton : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Unboxing throws if the bound value is null.
            FormaPlatnosci paczka = (FormaPlatnosci)value;

            // The parameter match is case-sensitive. An unknown or missing parameter falls through
            // to false, so that button never shows checked.
            if((parameter as string) == "gotowka")
            {
                if (paczka == FormaPlatnosci.Gotowka)
                    return true;
                else
                    return false;
            }
            else if ((parameter as string) == "przelew")
            {
                if (paczka == FormaPlatnosci.Przelew)
                    return true;
                else
                    return false;
            }

            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The bool cast throws on null. A button being unchecked leaves the source unchanged,
            // so in a group only the newly checked button writes its value.
            if ((bool)value == false)
                return Binding.DoNothing; 

            if ((parameter as string) == "gotowka")
            {
                return FormaPlatnosci.Gotowka;
            }
            else if ((parameter as string) == "przelew")
            {
                return FormaPlatnosci.Przelew;
            }
            
            // A checked button with an unrecognized parameter still writes Przelew.
            return FormaPlatnosci.Przelew;
        }
    }
}
