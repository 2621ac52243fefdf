/*
 * Text labels for the contractor kinds, plus a method that builds a new list of them in a fixed
 * order.
 */
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public class RodzajeKontrahentaSubiektGT
    {
        public static List<string> GetLista()
        {
            return new List<string>() { DostawcaOdbiorca, Dostawca, Odbiorca, AniDosawcaAniOdbiorca};
        }

        /// <summary>
        /// These are static fields, not constants, so GetLista reads whatever values they hold at
        /// the time of the call.
        /// </summary>
        public static string DostawcaOdbiorca = "Dost/Odb";
        public static string Dostawca = "Dostawca";
        public static string Odbiorca = "Odbiorca";
        public static string AniDosawcaAniOdbiorca = "ani dodawca ani odbiorca";
    }
}
