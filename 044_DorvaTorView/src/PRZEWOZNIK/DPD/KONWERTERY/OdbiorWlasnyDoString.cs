/*
 * A two-way WPF converter maps OdbiorWlasny values to fixed display texts and back. GetWartosci
 * converts every enum value in the order Enum.GetValues returns them, so a list control can offer
 * the same texts ConvertBack accepts.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text;
using System.Windows.Data;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS;

namespace DorvaTor.View.PRZEWOZNIK.DPD.KONWERTERY
{
    [ValueConversion(typeof(OdbiorWlasny), typeof(string))]
    public class OdbiorWlasnyDoString : IValueConverter
    {
        /// <summary>
        /// One set of constants serves both directions, so each text converts back to the value it
        /// came from.
        /// </summary>
        private const string BRAK = "Brak";
        private const string FIRMA = "Firma";
        private const string OS_FIZYCZNA = "Os. fizyczna";

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unboxing fails with an exception if the binding passes null or a value of another
            // type.
            OdbiorWlasny odbiorWlasny = (OdbiorWlasny)value;

            if (odbiorWlasny == OdbiorWlasny.Brak)
                return BRAK;
            if (odbiorWlasny == OdbiorWlasny.Firma)
                return FIRMA;
            if (odbiorWlasny == OdbiorWlasny.OsPrywatna)
                return OS_FIZYCZNA;

            // Any other enum value is shown as "Brak", so it converts back as Brak.
            return BRAK;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string txt = (string)value;

            if (txt == BRAK)
                return OdbiorWlasny.Brak;
            if (txt == FIRMA)
                return OdbiorWlasny.Firma;
            if (txt == OS_FIZYCZNA)
                return OdbiorWlasny.OsPrywatna;

            // Unmatched text, including null, falls back to Brak instead of failing the binding.
            return OdbiorWlasny.Brak;
        }

        public ObservableCollection<string> GetWartosci()
        {
            var lista = new ObservableCollection<string>();
            var values = Enum.GetValues(typeof(OdbiorWlasny));
            OdbiorWlasnyDoString convert = new OdbiorWlasnyDoString();

            foreach (var value in values)
            {
                // An enum member outside the three handled ones would appear here as a second
                // "Brak" entry.
                lista.Add((string)convert.Convert(value, typeof(string), null, CultureInfo.CurrentCulture));
            }
            return lista;
        }
    }
}
