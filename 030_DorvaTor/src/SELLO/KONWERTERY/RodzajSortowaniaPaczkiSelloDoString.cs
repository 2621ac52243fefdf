/*
 * Translates each RodzajSortowaniaPaczkiSello value to a Polish display label and back, so a WPF
 * binding can show sort orders as text. The public label constants are the shared vocabulary:
 * Convert returns one of them and ConvertBack recognises only these exact strings, so a label
 * edited once stays consistent in both directions. Anything unrecognised in either direction
 * yields Binding.DoNothing, which tells the binding engine to transfer nothing and leave the other
 * side as it was.
 */
using DorvaTor.SELLO.ENUMS;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace DorvaTor.SELLO.KONWERTERY
{
    /// <summary>
    /// The attribute only declares the source and target types for tooling; neither method reads
    /// targetType, parameter or culture.
    /// </summary>
    [ValueConversion(typeof(RodzajSortowaniaPaczkiSello), typeof(string))]
    public class RodzajSortowaniaPaczkiSelloDoString : IValueConverter
    {
        /// <summary>
        /// Labels are public constants so they can be referenced outside the converter; each must
        /// stay distinct, because ConvertBack returns the member for the first constant equal to
        /// its input.
        /// </summary>
        public const string PO_NICKU_ROSNACO =                                   "Po nicku (rosnąco)";
        public const string PO_NICKU_MALEJACO =                                  "Po nicku (malejąco)";
        public const string PO_SYMBOLU_PAC_ROSNACO =                             "Po symbolu paczki (rosnąco)";
        public const string PO_SYMBOLU_PAC_MALEJACO =                            "Po symbolu paczki (malejąco)";
        public const string PO_NR_LISTY_WYS_ROSNACO =                            "Po numerze listy wysyłkowej (rosnąco)";
        public const string PO_NR_LISTY_WYS_MALEJACO =                           "Po numerze listy wysyłkowej (malejąco)";
        public const string PO_SYMBOLU_TOW_ROSNACO =                             "Po symbolu towaru (rosnąco)";
        public const string PO_SYMBOLU_TOW_MALEJACO =                            "Po symbolu towaru (malejąco)";
        public const string PO_SYMBOLU_TOW_BEZ_SPACJI_ROSNACO =                  "Po symbolu towaru bez spacji (rosnąco)";
        /// <summary>
        /// ConvertBack compares against this exact text, so the spelling here, "malejaco" without
        /// the diacritic, is what any text sent back from the view must match.
        /// </summary>
        public const string PO_SYMBOLU_TOW_BEZ_SPACJI_MALEJACO =                 "Po symbolu towaru bez spacji (malejaco)";
        public const string PO_NUMERZE_KONCOWYM_ROSNACO =                        "Po numerze końcowym (rosnąco)";
        public const string PO_NUMERZE_KONCOWYM_MALEJACO =                       "Po numerze końcowym (malejąco)";
        /// <summary>
        /// The grouping labels begin with the plain nick labels, but matching is by whole string,
        /// so "Po nicku (rosnąco)" never selects a grouping variant.
        /// </summary>
        public const string PO_NICKU_ROSNACO_Z_GRUPOWANIEM_PO_SPOSOBIE_DOSTAWY = "Po nicku (rosnąco) z grupowaniem po sposobie dostawy";
        public const string PO_NICKU_MALEJACO_Z_GRUPOWANIEM_PO_SPOSOBIE_DOSTAWY = "Po nicku (malejąco) z grupowaniem po sposobie dostawy";

        /// <summary>
        /// A null value throws at the unboxing cast; a member added to the enum without a case
        /// below reaches the default branch instead of a label.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            switch ((RodzajSortowaniaPaczkiSello)value)
            {
                case RodzajSortowaniaPaczkiSello.PoSymboluPaczkiRosnaco:
                    return PO_SYMBOLU_PAC_ROSNACO;
                case RodzajSortowaniaPaczkiSello.PoSymboluPaczkiMalejaco:
                    return PO_SYMBOLU_PAC_MALEJACO;
                case RodzajSortowaniaPaczkiSello.PoSymboluTowaruBezSpacjiRosnaco:
                    return PO_SYMBOLU_TOW_BEZ_SPACJI_ROSNACO;
                case RodzajSortowaniaPaczkiSello.PoSymboluTowaruBezSpacjiMalejaco:
                    return PO_SYMBOLU_TOW_BEZ_SPACJI_MALEJACO;
                case RodzajSortowaniaPaczkiSello.PoSymboluTowaruRosnaco:
                    return PO_SYMBOLU_TOW_ROSNACO;
                case RodzajSortowaniaPaczkiSello.PoSymboluTowaruMalejaco:
                    return PO_SYMBOLU_TOW_MALEJACO;
                case RodzajSortowaniaPaczkiSello.PoNickuRosnaco:
                    return PO_NICKU_ROSNACO;
                case RodzajSortowaniaPaczkiSello.PoNickuMalejaco:
                    return PO_NICKU_MALEJACO;
                case RodzajSortowaniaPaczkiSello.PoNumerzeZListyRosnaco:
                    return PO_NR_LISTY_WYS_ROSNACO;
                case RodzajSortowaniaPaczkiSello.PoNumerzeZListyMalejaco:
                    return PO_NR_LISTY_WYS_MALEJACO;
                case RodzajSortowaniaPaczkiSello.PoNumerzeKoncowymRosnaco:
                    return PO_NUMERZE_KONCOWYM_ROSNACO;
                case RodzajSortowaniaPaczkiSello.PoNumerzeKoncowymMalejaco:
                    return PO_NUMERZE_KONCOWYM_MALEJACO;
                case RodzajSortowaniaPaczkiSello.PoNickuRosnacoZGrupowaniemPoSposobieDostawy:
                    return PO_NICKU_ROSNACO_Z_GRUPOWANIEM_PO_SPOSOBIE_DOSTAWY;
                case RodzajSortowaniaPaczkiSello.PoNickuMalejacoZGrupowaniemPoSposobieDostawy:
                    return PO_NICKU_MALEJACO_Z_GRUPOWANIEM_PO_SPOSOBIE_DOSTAWY;
                // DoNothing keeps the target's current text rather than showing an empty or wrong
                // label.
                default:
                    return System.Windows.Data.Binding.DoNothing;
            }
        }

        /// <summary>
        /// Inverse of Convert for all fourteen labels, using ordinal, case-sensitive string
        /// equality in a fixed if-else chain.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The as cast turns any non-string into null, and null equals none of the constants,
            // so such input ends in the final else.
            string stringValue = value as string;

            if (stringValue == PO_SYMBOLU_PAC_ROSNACO)
            {
                return RodzajSortowaniaPaczkiSello.PoSymboluPaczkiRosnaco;
            }
            else if (stringValue == PO_SYMBOLU_PAC_MALEJACO)
            {
                return RodzajSortowaniaPaczkiSello.PoSymboluPaczkiMalejaco;
            }
            else if (stringValue == PO_SYMBOLU_TOW_ROSNACO)
            {
                return RodzajSortowaniaPaczkiSello.PoSymboluTowaruRosnaco;
            }
            else if (stringValue == PO_SYMBOLU_TOW_MALEJACO)
            {
                return RodzajSortowaniaPaczkiSello.PoSymboluTowaruMalejaco;
            }
            else if (stringValue == PO_SYMBOLU_TOW_BEZ_SPACJI_ROSNACO)
            {
                return RodzajSortowaniaPaczkiSello.PoSymboluTowaruBezSpacjiRosnaco;
            }
            else if (stringValue == PO_SYMBOLU_TOW_BEZ_SPACJI_MALEJACO)
            {
                return RodzajSortowaniaPaczkiSello.PoSymboluTowaruBezSpacjiMalejaco;
            }
            else if (stringValue == PO_NICKU_ROSNACO)
            {
                return RodzajSortowaniaPaczkiSello.PoNickuRosnaco;
            }
            else if (stringValue == PO_NICKU_MALEJACO)
            {
                return RodzajSortowaniaPaczkiSello.PoNickuMalejaco;
            }
            else if (stringValue == PO_NR_LISTY_WYS_ROSNACO)
            {
                return RodzajSortowaniaPaczkiSello.PoNumerzeZListyRosnaco;
            }
            else if (stringValue == PO_NR_LISTY_WYS_MALEJACO)
            {
                return RodzajSortowaniaPaczkiSello.PoNumerzeZListyMalejaco;
            }
            else if (stringValue == PO_NUMERZE_KONCOWYM_ROSNACO)
            {
                return RodzajSortowaniaPaczkiSello.PoNumerzeKoncowymRosnaco;
            }
            else if (stringValue == PO_NUMERZE_KONCOWYM_MALEJACO)
            {
                return RodzajSortowaniaPaczkiSello.PoNumerzeKoncowymMalejaco;
            }
            else if (stringValue == PO_NICKU_ROSNACO_Z_GRUPOWANIEM_PO_SPOSOBIE_DOSTAWY)
            {
                return RodzajSortowaniaPaczkiSello.PoNickuRosnacoZGrupowaniemPoSposobieDostawy;
            }
            else if (stringValue == PO_NICKU_MALEJACO_Z_GRUPOWANIEM_PO_SPOSOBIE_DOSTAWY)
            {
                return RodzajSortowaniaPaczkiSello.PoNickuMalejacoZGrupowaniemPoSposobieDostawy;
            }
            else
            {
                // Unknown text leaves the source property unchanged instead of resetting the sort
                // order.
                return System.Windows.Data.Binding.DoNothing;
            }
        }
    }
}
