/*
 * Binds a UslugaDoreczenia value to three radio buttons whose parameters are "1", "2" and "3",
 * standing for Domowe, Biznesowe and Pocztamat. Convert checks a button only when the value equals
 * the member tied to its parameter. ConvertBack turns a checked button back into that member, so
 * the same parameter-to-member table must hold in both methods.
 */
using DorvaTor.Model.PRZEWOZNIK.FEDEX.ENUMS;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DorvaTor.View.PRZEWOZNIK.FEDEX.KONWERTERY_VIEW
{
    public class SposobDoreczeniaDoRadioButtonIsChecked1 : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var sposob = (UslugaDoreczenia)value;
            // A parameter matching none of "1", "2" or "3" gives false, as does a value such as
            // NieDefiniowana for every button.
            if (parameter as string == "1")
            {
                if (sposob == UslugaDoreczenia.Domowe)
                {
                    return true;
                }
                return false;
            }
            if (parameter as string == "2")
            {
                if (sposob == UslugaDoreczenia.Biznesowe)
                {
                    return true;
                }
                return false;
            }
            if (parameter as string == "3")
            {
                if (sposob == UslugaDoreczenia.Pocztamat)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unchecking writes nothing back; checking returns the enum for
            // the parameter.
            var bool1 = (bool)value;
            if (!bool1)
            {
                return Binding.DoNothing;
            }
            if (parameter as string == "1")
            {
                return UslugaDoreczenia.Domowe;
            }
            if (parameter as string == "2")
            {
                return UslugaDoreczenia.Biznesowe;
            }
            if (parameter as string == "3")
            {
                return UslugaDoreczenia.Pocztamat;
            }

            // A checked button with any other parameter writes NieDefiniowana into the source.
            return UslugaDoreczenia.NieDefiniowana;
        }
    }
}
