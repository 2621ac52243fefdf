/*
 * Maps a document type plus a raw symbol string to the SymbolDokumentu enum. Przychodzacy gives ZK
 * and Wychodzacy gives WZ whatever the symbol is, while Sprzedazy looks at the symbol.
 */
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.ModelDanych;
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
namespace DorvaTor.Model.SubiektNexo.Sfera.KONWERTERY
{
    internal class SymbolDokumentuKonwerter
    {
        public static SymbolDokumentu Get(TypDokumentu typ, string symbol)
        {
            if (typ == TypDokumentu.Przychodzacy)
            {
                return SymbolDokumentu.ZK;
            }
            else if(typ == TypDokumentu.Sprzedazy)
            {
                // The comparisons are exact and case-sensitive. A sales document whose symbol is
                // null, lower-case such as "fs", or anything besides PI, PA and FS falls out of
                // the chain to Nierozpoznany.
                if (symbol == "PI")
                {
                    return SymbolDokumentu.PI;

                }else if (symbol == "PA")
                {
                    return SymbolDokumentu.PA;

                }
                else if (symbol == "FS")
                {
                    return SymbolDokumentu.FS;

                }

            }
            else if(typ == TypDokumentu.Wychodzacy)
            {
                return SymbolDokumentu.WZ;
            }
            return SymbolDokumentu.Nierozpoznany;
        }
    }
}
