/*
 * Translates between the SposobPrzechowaniaPlikow enum and fixed Polish display strings for WPF
 * bindings, in both directions. Convert unboxes the bound value to the enum and returns the
 * matching constant, and ConvertBack matches the value's ToString text against the same constants.
 * Any value that matches none returns Binding.DoNothing, which leaves the other side of the
 * binding unchanged.
 */
using DorvaTor.Model.BIBLIOTEKA.ENUMS;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DorvaTor.View.BIBLIOTEKA.KONWERTERY
{
    [ValueConversion(typeof(SposobPrzechowaniaPlikow), typeof(string))]
    public class SposobPrzechowaniaPlikowDoStringKonwerter : System.Windows.Data.IValueConverter
    {

        #region Stałe

        /// <summary>
        /// These texts are the only ones ConvertBack accepts, and it compares them exactly, so a
        /// label that differs in case or spacing maps to DoNothing.
        /// </summary>
        public const string TylkoBaza = "Tylko w bazie";
        public const string TylkoWArchiwum = "Tylko w archiwum na dysku";
        public const string BazaIArchium = "W bazie i w archiwum";
        public const string BezPrzechowania = "Nie przechowuj";
        #endregion

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value or a value of another type makes this unboxing cast throw.
            var v = (SposobPrzechowaniaPlikow)value;

            if (v == SposobPrzechowaniaPlikow.BazaIArchiwum)
                return BazaIArchium;

            if (v == SposobPrzechowaniaPlikow.BezPrzechowania)
                return BezPrzechowania;

            if (v == SposobPrzechowaniaPlikow.TylkoArchiwum)
                return TylkoWArchiwum;

            if (v == SposobPrzechowaniaPlikow.TylkoBaza)
                return TylkoBaza;

            return Binding.DoNothing;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            // ToString is called on value directly, so a null value throws here instead of
            // reaching DoNothing.
            var str = value.ToString();

            if (str == BazaIArchium)
                return SposobPrzechowaniaPlikow.BazaIArchiwum;

            if (str == BezPrzechowania)
                return SposobPrzechowaniaPlikow.BezPrzechowania;

            if (str == TylkoWArchiwum)
                return SposobPrzechowaniaPlikow.TylkoArchiwum;

            if (str == TylkoBaza)
                return SposobPrzechowaniaPlikow.TylkoBaza;

            return Binding.DoNothing;
        }
    }
}
