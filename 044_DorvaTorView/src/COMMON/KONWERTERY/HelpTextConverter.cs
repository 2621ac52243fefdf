using System;
using System.Globalization;
using System.Windows.Data;

namespace DorvaTor.View.COMMON.KONWERTERY
{
    /// <summary>
    /// Tekst pomocy dla czytników ekranu: values[0] to HelpText kontrolki, values[1] jej ToolTip.
    /// Zwraca HelpText, a gdy jest pusty - tekst podpowiedzi.
    /// </summary>
    public class HelpTextConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var helpText = values.Length > 0 ? values[0] as string : null;
            if (!string.IsNullOrWhiteSpace(helpText))
                return helpText;

            return values.Length > 1 && values[1] != null ? values[1].ToString() : string.Empty;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // Tekst pomocy jest tylko do odczytu - nic nie wraca do HelpText ani ToolTip.
            return new[] { Binding.DoNothing, Binding.DoNothing };
        }
    }
}
