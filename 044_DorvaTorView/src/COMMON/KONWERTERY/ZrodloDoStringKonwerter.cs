/*
 * Maps a Zrodlo value to a display name for one-way use. The three WfMag members share one label
 * and any value not listed shows as INNE, so a label cannot be mapped back to a single member.
 * ConvertBack therefore returns Binding.DoNothing and never writes to the source.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DorvaTor.View.COMMON.KONWERTERY
{
    [ValueConversion(typeof(Zrodlo), typeof(string))]
    public class ZrodloDoStringKonwerter : IValueConverter
    {
        private static string WF_MAG = "WF-Mag";
        private static string SUBIEKT_NEXO = "Subiekt Nexo";
        private static string SUBIEKT_GT = "Subiekt GT";
        private static string SELLO = "Sello";
        private static string RECZNY = "Ręczny";
        private static string ZLECENIE = "Zlecenie";
        private static string INNE = "Inne";
        private static string ALLEGRO = "Allegro";

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var stan = (Zrodlo)value;

            switch (stan)
            {
                case Zrodlo.Sello:
                    return SELLO;

                case Zrodlo.SubiektNexo:
                    return SUBIEKT_NEXO;

                case Zrodlo.SubiektGT:
                    return SUBIEKT_GT;

                case Zrodlo.Reczny:
                    return RECZNY;

                // Three members fall through to one label: WfMagHand, WfMagMag and WfMagZam all
                // show WF_MAG.
                case Zrodlo.WfMagHand:
                case Zrodlo.WfMagMag:
                case Zrodlo.WfMagZam:
                    return WF_MAG;

                case Zrodlo.Zlecenie:
                    return ZLECENIE;

                case Zrodlo.Allegro:
                    return ALLEGRO;



                // Every member without a case, including any added to Zrodlo later, shows as INNE.
                default:
                    return INNE;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {

            // The text is never parsed back; Binding.DoNothing leaves the bound Zrodlo value
            // unchanged.
            return Binding.DoNothing;
        }

    }
}
