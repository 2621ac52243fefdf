/*
 * Turns a FormaPlatnosci value into display text and parses that text back. Convert and
 * ConvertBack share the same constants, so only the text Convert produced for Gotowka or Przelew
 * maps back.
 */
using System;
using System.Windows.Data;
using DorvaTor.Model.PRZEWOZNIK.TBA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;

namespace DorvaTor.View.PRZEWOZNIK.TBA.KONWERTERY_VIEW
{
    [ValueConversion(typeof(FormaPlatnosciTba), typeof(bool))]
    public class FormaPlatnosciDoStringKonwerter : IValueConverter
    {
        private const string GOTOWKA = "Gotówka";
        private const string PRZLEW = "Przelew";
        /// <summary>
        /// Shown for any value other than Gotowka and Przelew. It has no reverse mapping in
        /// ConvertBack.
        /// </summary>
        private const string NIEZNANA = "Nieznana";

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Unboxing throws on a null value.
            FormaPlatnosci paczka = (FormaPlatnosci)value;

            if (paczka == FormaPlatnosci.Gotowka)
            {
                return GOTOWKA;
            }
            else if (paczka == FormaPlatnosci.Przelew)
            {
                return PRZLEW;
            }
            else
            {
                return NIEZNANA;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string text = (value as string);

            // The comparison is exact and case-sensitive, so "gotówka" or "Gotówka " with a
            // trailing space does not match. Null text skips both branches.
            if (text == GOTOWKA)
            {
                return FormaPlatnosci.Gotowka;
            }
            if (text == PRZLEW)
            {
                return FormaPlatnosci.Przelew;
            }

            // Reached by NIEZNANA, by null and by any other text; the message ends with that text.
            throw new NotImplementedException("Nie ma konwersji z formy płatności: " + text);
        }
    }
}
