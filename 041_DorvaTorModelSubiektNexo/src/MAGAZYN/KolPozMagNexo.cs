/*
 * Column-name constants for warehouse position and unit rows, used alongside the shared KolPozMag
 * names.
 */
using DorvaTor.ModelSTD.MAGAZYN;

namespace DorvaTor.Model.SubiektNexo.MAGAZYN
{
    public class KolPozMagNexo
    {
        public static string POZ_OPIS = "POZ_OPIS";

        public static string WAGA_SZTUKA_JM = "WAGA_SZTUKA_JM";
        public static string OBJETOSC = "OBJETOSC";
        public static string OBJETOSC_JM = "OBJETOSC_JM";
        public static string DLUGOSC = "DLUGOSC";
        public static string SZEROKOSC = "SZEROKOSC";
        public static string WYSOKOSC = "WYSOKOSC";
        public static string ROZMIAR_JM = "ROZMIAR_JM";

        /// <summary>
        /// The split and merge code tests CZY_JM_MAG and CZY_JM_PODS against the text "T" to pick
        /// the storage-unit row and the base-unit row.
        /// </summary>
        public static string CZY_JM_MAG = "CZY_JM_MAG";
        public static string CZY_JM_PODS = "CZY_JM_PODS";
        public static string CZY_JM_POR = "CZY_JM_POR";
        public static string RODZAJ = "RODZAJ";
        public static string RODZAJ_ID = "RODZAJ_ID";
        public static string UWAGI = "UWAGI";
        public static string OPIS = "OPIS";

        /// <summary>
        /// The merge code reads this column through the literal "ID_MIARY_PODST", so changing the
        /// value here does not change what it reads.
        /// </summary>
        public static string ID_MIARY_PODST = "ID_MIARY_PODST";

        public static string NUMER_AS = "NUMER_AS";
    }
}
