/*
 * Converts a return-address kind (AdresDoZwrotuPWR) to its enum name for display, and parses the
 * name back when a binding writes to the source.
 */
namespace DorvaTor.View.PRZEWOZNIK.RUCH.KONWERTERY
{
  using System;
  using System.Globalization;
  using System.Windows.Data;
  using DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS;

  [ValueConversion(typeof (AdresDoZwrotuPWR), typeof (string))]
  public class RodzajAdresuZwrotuPWRDoString : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // A null value falls back to Nadania, so an unset field shows that name.
      AdresDoZwrotuPWR rodzajAdresuZwrotuPwr = (AdresDoZwrotuPWR?) value ?? AdresDoZwrotuPWR.Nadania;
      return rodzajAdresuZwrotuPwr.ToString();
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      string tekst = value.ToString();
      return (AdresDoZwrotuPWR) Enum.Parse(typeof (AdresDoZwrotuPWR), tekst);
    }
  }
}
