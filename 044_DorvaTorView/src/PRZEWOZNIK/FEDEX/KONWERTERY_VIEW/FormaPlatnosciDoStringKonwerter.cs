/*
 * Turns a FormaPlatnosci value into Polish display text and parses that same text back into the
 * enum.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DorvaTor.View.PRZEWOZNIK.FEDEX.KONWERTERY_VIEW
{
    [ValueConversion(typeof(FormaPlatnosci), typeof(bool))]
    public class FormaPlatnosciDoStringKonwerter : IValueConverter
    {
        /// <summary>
        /// Both directions compare against these constants, so only the exact text produced by
        /// Convert converts back.
        /// </summary>
        const string GOTOWKA = "Gotówka";
        const string PRZLEW = "Przelew";
        const string NIEZNANA = "Nieznana";
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var typ = (FormaPlatnosci)value;
            if (typ == FormaPlatnosci.Gotowka)
            {
                return GOTOWKA;
            }
            if (typ == FormaPlatnosci.Przelew)
            {
                return PRZLEW;
            }
            // Any other enum value, for example an undefined number, shows as NIEZNANA.
            return NIEZNANA;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var stringVal = value as string;
            if (stringVal == GOTOWKA)
            {
                return FormaPlatnosci.Gotowka;
            }
            if (stringVal == PRZLEW)
            {
                return FormaPlatnosci.Przelew;
            }
            // The string comparison is ordinal and case-sensitive, so "gotówka", NIEZNANA or null
            // all end here and throw.
            throw new NotImplementedException("Nie ma konwersji z formy płatności: " + stringVal);
        }
    }
}
