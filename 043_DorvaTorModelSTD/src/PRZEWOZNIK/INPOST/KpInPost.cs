/*
 * Defines nine string keys for one parcel's collection entries, each a public static field whose
 * value equals its own name; none is readonly, so any assignment changes that key process-wide.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.INPOST
{
    /// <summary>
    /// Nazwy klucza do kolekcji dla jednej przesyłki
    /// </summary>
    public class KpInPost
    {
        #region Members

        public static string LIST_ID = "LIST_ID";
        public static string ID = "ID";
        public static string NUMER_PP = "NUMER_PP";
        public static string WAGA = "WAGA";
        public static string DLUGOSC = "DLUGOSC";
        public static string TYP = "TYP";
        public static string SZEROKOSC = "SZEROKOSC";
        public static string WYSOKOSC = "WYSOKOSC";
        public static string CZY_NIESTANDARD = "CZY_NIESTANDARD";
        #endregion
    }
}
