/*
 * Holds the names of two extra position columns that appear in the UI.
 */
namespace DorvaTor.SUBIEKT_GT.MODEL.MAGAZYN
{
    public class KolPozMagGt
    {
        public KolPozMagGt() : base()
        {
        }
        #region dodatkowe kolumny pozycji w UI

        public static string POZ_DOK_HAND_ID = "POZ_DOK_HAND_ID";

        public static string POZ_DOK_MAG_ID = "POZ_DOK_MAG_ID";

        #endregion
    }
}
