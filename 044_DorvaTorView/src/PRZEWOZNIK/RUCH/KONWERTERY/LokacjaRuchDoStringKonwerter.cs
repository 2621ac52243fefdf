/*
 * Turns a LokacjaRuch into one line of display text for a binding, with any other value, including
 * null, giving a fixed fallback text. ConvertBack returns Binding.DoNothing, so the binding never
 * writes back to the source.
 */
namespace DorvaTor.View.PRZEWOZNIK.RUCH.KONWERTERY
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using DorvaTor.Model.PRZEWOZNIK.RUCH;

    [ValueConversion(typeof(LokacjaRuch), typeof(string))]
    public class LokacjaRuchDoStringKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is LokacjaRuch model))
            {
                return "Nieznana lokacja";
            }

            return $"{model.TypPunktu}: {model.Miasto} {model.Ulica} {model.NumerDomu}";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return System.Windows.Data.Binding.DoNothing;
        }
    }
}
