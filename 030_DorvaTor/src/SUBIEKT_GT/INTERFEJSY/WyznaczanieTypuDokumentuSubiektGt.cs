/*
 * Maps Subiekt's numeric type and subtype pair for a document to the TypDokumentuSubiektGT enum.
 * Each branch tests one exact pair, so the order of the branches does not affect the result, and
 * any pair not listed, including negative or unknown values, yields Other.
 */
using DorvaTor.SUBIEKT_GT.ENUMS;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public class WyznaczanieTypuDokumentuSubiektGt
    {
        public static TypDokumentuSubiektGT Wyznacz(int typ, int podTyp)
        {
            // Example: Wyznacz(2, 1) fails the first three tests and returns FSd at the fourth;
            // Wyznacz(2, 4) matches nothing and returns Other.
            if (typ == 1 && podTyp == 0)
            {
                return TypDokumentuSubiektGT.FZ;
            }
            else if (typ == 1 && podTyp == 2)
            {
                return TypDokumentuSubiektGT.FZz;
            }
            else if (typ == 2 && podTyp == 0)
            {
                return TypDokumentuSubiektGT.FS;
            }
            else if (typ == 2 && podTyp == 1)
            {
                return TypDokumentuSubiektGT.FSd;
            }
            else if (typ == 2 && podTyp == 2)
            {
                return TypDokumentuSubiektGT.FSz;
            }
            else if (typ == 5 && podTyp == 0)
            {
                return TypDokumentuSubiektGT.KFZ;
            }
            else if (typ == 6 && podTyp == 0)
            {
                return TypDokumentuSubiektGT.KFS;
            }
            else if (typ == 2 && podTyp == 3)
            {
                return TypDokumentuSubiektGT.FS_Zal;
            }
            else if (typ == 10 && podTyp == 0)
            {
                return TypDokumentuSubiektGT.PZ;
            }
            else if (typ == 10 && podTyp == 1)
            {
                return TypDokumentuSubiektGT.PZa;
            }
            else if (typ == 10 && podTyp == 2)
            {
                return TypDokumentuSubiektGT.PZv;
            }
            else if (typ == 11 && podTyp == 0)
            {
                return TypDokumentuSubiektGT.WZ;
            }
            else if (typ == 11 && podTyp == 1)
            {
                return TypDokumentuSubiektGT.WZa;
            }
            else if (typ == 11 && podTyp == 2)
            {
                return TypDokumentuSubiektGT.WZv;
            }
            else if (typ == 15 && podTyp == 0)
            {
                return TypDokumentuSubiektGT.ZD;
            }
            else if (typ == 16 && podTyp == 0)
            {
                // Subtypes 0 and 1 of type 16 both give ZK, so ZK alone does not tell which
                // subtype the document had.
                return TypDokumentuSubiektGT.ZK;
            }
             else if (typ == 16 && podTyp == 1)
            {
                return TypDokumentuSubiektGT.ZK;
            }
            else if (typ == 21 && podTyp == 2)
            {
                // For type 21 only subtypes 2 and 0 are mapped; any other subtype falls through to
                // Other.
                return TypDokumentuSubiektGT.PAI;
            }
            else if (typ == 21 && podTyp == 0)
            {
                return TypDokumentuSubiektGT.PA;
            }

            // Other is the fallback, so callers get a value for any input rather than an
            // exception.
            return TypDokumentuSubiektGT.Other;
        }
    }
}
