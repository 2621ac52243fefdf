/*
 * Shows a RodzajPrzesylki value as its enum member name and parses edited text back into the enum,
 * throwing when the text cannot be parsed.
 */
using System;
using System.Windows.Data;
using DorvaTor.Model.PRZEWOZNIK.TBA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;

namespace DorvaTor.View.PRZEWOZNIK.TBA.KONWERTERY_VIEW
{
    [ValueConversion(typeof(RodzajPrzesylkiTba), typeof(bool))]
    public class RodzajPrzesylkiDoStringKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            RodzajPrzesylki paczka = (RodzajPrzesylki)value;

            // Enum.ToString gives the member name, so Lokalna becomes "Lokalna", which
            // Enum.TryParse below accepts back.
            return paczka.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {            
            string text = (value as string);

            RodzajPrzesylki konwertuj;
            // This TryParse overload is case-sensitive and also accepts numeric text. Null or
            // unmatched text fails and falls through to the throw.
            if(Enum.TryParse<RodzajPrzesylki>(text, out konwertuj))
            {
                return konwertuj;
            }

            // else
            throw new NotImplementedException("Nie można skonwertować rodzaju przesyłki: " + text);
        }
    }
}
