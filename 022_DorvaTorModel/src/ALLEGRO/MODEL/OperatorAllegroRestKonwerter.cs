using DorvaTor.Model.ALLEGRO.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using System;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
    /// <summary>
    /// Ta klasa służy do konwertowania OperatoraPrzesylkiAllegroRest <-> MetodaEksportu
    /// </summary>
    public class OperatorAllegroRestKonwerter
    {
        /// <summary>
        /// Maps an export method to the carrier code expected by the marketplace REST API. Several
        /// methods share one carrier, and methods with no dedicated code map to OTHER. A new export
        /// method has to be added here, or exporting with it throws.
        /// </summary>
        public static OperatorPrzesylkiAllegroRest ZMetody(MetodaEksportuEnum metoda)
        {
            // The current methods are translated by the shared ModelSTD mapping (which throws for an
            // unlisted method); its ORLEN code is this enum's RUCH.
            var kod = ModelSTD.ALLEGRO.OperatorAllegroRestKonwerter.ZMetody(metoda);
            return kod == ModelSTD.ALLEGRO.ENUMS.OperatorPrzesylkiAllegroRest.ORLEN
                ? OperatorPrzesylkiAllegroRest.RUCH
                : (OperatorPrzesylkiAllegroRest)Enum.Parse(typeof(OperatorPrzesylkiAllegroRest), kod.ToString());
        }

        /// <summary>
        /// Returns only the display name of the method from the shared MetodyEksportu registry. It
        /// does not use the carrier mapping above.
        /// </summary>
        public static string NazwaZMetody(MetodaEksportuEnum metoda)
        {
            return MetodyEksportu.Instance.GetMetoda(metoda).Nazwa;
        }
       
    }
}
