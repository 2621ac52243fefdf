/*
 * Text labels for the payment methods, plus a method that returns them as a new list.
 */
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public class RodzajePlatnosciSubiektGT
    {
        /// <summary>
        /// The list order is cash, prepayment, transfer, then trade credit, which differs from the
        /// order the fields are declared in.
        /// </summary>
        public static List<string> GetLista()
        {
            return new List<string>() {Gotowka, Przedplata, Przelew, KredytKupiecki };
        }

        public static string Gotowka = "Gotówka";
        public static string Przedplata = "Przedpłata";
        public static string KredytKupiecki = "Kredyt kupiecki";
        public static string Przelew = "Przelew";
    }
}
