/*
 * Links UslugaDoreczenia to three radio buttons whose parameters are the strings "1", "2" and "3",
 * mapped to Retail, BusinessHub and Priority. Convert tells each button whether the value is its
 * member. ConvertBack writes the member for a newly checked button and ignores unchecking.
 */
using System;
using System.Windows.Data;
using DorvaTor.Model.PRZEWOZNIK.TBA.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.FEDEX.ENUMS;

namespace DorvaTor.View.PRZEWOZNIK.TBA.KONWERTERY_VIEW
{
    public class SposobDoreczeniaDoRadioButtonIsChecked1 : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Unboxing throws on null. No parameter maps to Standard, so when the value is
            // Standard all three buttons show unchecked.
            UslugaDoreczenia paczka = (UslugaDoreczenia)value;
            
            // The parameter must be a string: an int parameter of 1 becomes null under "as string"
            // and matches nothing.
            if((parameter as string) == "1")
            {
                if (paczka == UslugaDoreczenia.Retail)
                    return true;
                else
                    return false;
            }
            else if((parameter as string) == "2")
            {
                if (paczka == UslugaDoreczenia.BusinessHub)
                    return true;
                else
                    return false;
            }
            else if((parameter as string) == "3")
            {
                if (paczka == UslugaDoreczenia.Priority)
                    return true;
                else
                    return false;
            }

            // else:
            return false;

        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Unlike a plain cast, this test returns Binding.DoNothing for null or non-bool values
            // as well as for false, instead of throwing.
            if (!(value is bool && (bool)value))
            {
                return Binding.DoNothing;
            }

            if ((parameter as string) == "1")
            {
                return UslugaDoreczenia.Retail;
            }
            else if((parameter as string) == "2")
            {
                return UslugaDoreczenia.BusinessHub;
            }
            else if((parameter as string) == "3")
            {
                // A checked button whose parameter is none of the three strings writes Standard.
                return UslugaDoreczenia.Priority;
            }

            // default / else
            return UslugaDoreczenia.Standard;
        }
    }
}
