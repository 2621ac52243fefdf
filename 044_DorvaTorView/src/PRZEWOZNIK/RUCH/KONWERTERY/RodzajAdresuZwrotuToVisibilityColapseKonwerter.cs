/*
 * Turns a return-address kind into a Visibility so that controls appear only when a separate
 * return address applies; the conversion works one way only.
 */
namespace DorvaTor.View.PRZEWOZNIK.RUCH.KONWERTERY
{
  using System;
  using System.Globalization;
  using System.Windows;
  using System.Windows.Data;
  using DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS;

  [ValueConversion(typeof (AdresDoZwrotuPWR), typeof (Visibility))]
  public class RodzajAdresuZwrotuToVisibilityColapseKonwerter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      AdresDoZwrotuPWR rodzaj = (AdresDoZwrotuPWR?) value ?? AdresDoZwrotuPWR.Nadania;
      // Null counts as Nadania, so the element stays collapsed unless the value is exactly Zwrotu.
      return rodzaj == AdresDoZwrotuPWR.Zwrotu ? Visibility.Visible : Visibility.Collapsed;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      return Binding.DoNothing;
    }
  }
}
