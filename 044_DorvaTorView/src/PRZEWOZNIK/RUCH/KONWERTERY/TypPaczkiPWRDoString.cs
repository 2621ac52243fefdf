/*
 * Maps a parcel type (TypPaczkiPWR) to its enum name and back, for two-way bindings.
 */
namespace DorvaTor.View.PRZEWOZNIK.RUCH.KONWERTERY
{
  using System;
  using System.Globalization;
  using System.Windows.Data;
  using DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS;

  [ValueConversion(typeof (TypPaczkiPWR), typeof (string))]
  public class TypPaczkiPWRDoString : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      return ((TypPaczkiPWR) value).ToString();
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      string tekst = value.ToString();
      // Enum.Parse is case-sensitive here and throws ArgumentException for text that names no
      // member, so only exact names round-trip.
      return (TypPaczkiPWR) Enum.Parse(typeof (TypPaczkiPWR), tekst);
    }
  }
}
