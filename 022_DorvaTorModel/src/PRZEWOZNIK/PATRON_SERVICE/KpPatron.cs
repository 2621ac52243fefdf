/*
 * Defines nine string keys, each value spelled exactly like its field name, so a key can be
 * matched by name.
 */
namespace DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE
{
    /// <summary>
    /// Klasa <see cref="KpPatron"/>.
    /// </summary>
    public class KpPatron
    {
        /// <summary>
        /// These fields are static but not readonly or const, so any code assigning one changes the
        /// key everywhere it is read.
        /// </summary>
        public static string LIST_ID = "LIST_ID";
        public static string ID = "ID";
        public static string NUMER_PP = "NUMER_PP";
        public static string WAGA = "WAGA";
        public static string DLUGOSC = "DLUGOSC";
        public static string TYP = "TYP";
        public static string SZEROKOSC = "SZEROKOSC";
        public static string WYSOKOSC = "WYSOKOSC";
        public static string CZY_NIESTANDARD = "CZY_NIESTANDARD";
    }
}
