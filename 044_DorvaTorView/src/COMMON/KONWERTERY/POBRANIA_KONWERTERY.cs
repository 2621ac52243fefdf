/*
 * Holds two WPF value converters. One joins a list of strings into a multi-line text and splits
 * the text back into a list at line breaks. The other shows a StanRozliczeniaPobrania by its
 * GetOpis description and parses the text back with EnumExtension.GetWartosc.
 */
using DorvaTor.Model.POBRANIA.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Data;

namespace DorvaTor.View.COMMON.KONWERTERY
{
    [ValueConversion(typeof(List<int>), typeof(string))]
    public class StringListDoStringKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            StringBuilder builder = new StringBuilder();
            // Each element is followed by Environment.NewLine; on Windows, ["a","b"] builds
            // "a\r\nb\r\n" and the method returns "a\r\nb".
            List<string> lista = (List<string>)value;
            if (lista != null && lista.Any())
                foreach (string element in lista)
                {
                    builder.AppendLine(element);
                }


            // Trim(';') removes only semicolons at the ends. The final line break is then dropped.
            string tekst = builder.ToString().Trim(';');
            if (tekst.EndsWith(Environment.NewLine))
                tekst = tekst.Substring(0, tekst.Length - Environment.NewLine.Length);
            return tekst;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            List<string> lista = new List<string>();
            string valueString = (string)value;
            // Null, empty or whitespace-only text gives an empty list rather than one blank
            // element.
            if (!string.IsNullOrWhiteSpace(valueString))
            {



                // Splitting with StringSplitOptions.None keeps empty entries, so "a\r\n\r\nb"
                // gives ["a","","b"]; a lone "\n" is not a separator on Windows.
                string[] elementy = valueString.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

                foreach (var element in elementy)
                {
                    lista.Add(element);
                }

            }

            return lista;
        }

    }

    [ValueConversion(typeof(StanRozliczeniaPobrania), typeof(string))]
    public class StanRozliczeniaPobraniaDoString : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var stan = (StanRozliczeniaPobrania)value;

            return stan.GetOpis();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null is turned into an empty string before the lookup; a non-string value throws at
            // the cast.
            var stringValue = (String)value ?? "";
            return EnumExtension.GetWartosc<StanRozliczeniaPobrania>(stringValue);
        }
    }
}
