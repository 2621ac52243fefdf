/*
 * Sorts Subiekt GT document types into two hard-coded groups. One group is the types that other
 * documents are created from, and the other is warehouse types. The two sets share no member, so
 * any type passes at most one of the two tests, and types in neither set fail both.
 */
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.SUBIEKT_GT.MODEL
{
    public class TypDokumentuSubiektGtHelpers
    {
        /// <summary>
        /// czy ten dokument ma transformacje "handlowe" czyli na podstawie dokumentu taki powstaje
        /// </summary>
        public static bool CzyHandlowy(TypDokumentuSubiektGT typ)
        {
            // Nine types are accepted here. Any other enum value returns false, including values
            // added to the enum later.
            if (typ == TypDokumentuSubiektGT.FS || typ == TypDokumentuSubiektGT.FS_Zal
                || typ == TypDokumentuSubiektGT.FSz || typ == TypDokumentuSubiektGT.PA || typ ==
TypDokumentuSubiektGT.PAI
                || typ == TypDokumentuSubiektGT.FZ || typ == TypDokumentuSubiektGT.FZz || typ == TypDokumentuSubiektGT.ZD ||
 typ == TypDokumentuSubiektGT.ZK)
            {
                return true;
            }
            return false;
        }

        public static bool CzyMagazynowy(TypDokumentuSubiektGT typ)
        {
            // Six types are accepted: WZ and PZ, each with their a and v variants. For example, FS
            // returns false here but true from CzyHandlowy.
            if (typ == TypDokumentuSubiektGT.WZ || typ == TypDokumentuSubiektGT.WZa || typ ==
TypDokumentuSubiektGT.WZv
                || typ == TypDokumentuSubiektGT.PZ || typ == TypDokumentuSubiektGT.PZa || typ ==
TypDokumentuSubiektGT.PZv)
            {
                return true;
            }
            return false;
        }
    }
}
