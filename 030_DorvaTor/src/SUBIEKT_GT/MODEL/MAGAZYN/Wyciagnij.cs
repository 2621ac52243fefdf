/*
 * Reads a document row's type and subtype columns and maps the pair to a TypDokumentuSubiektGT
 * value through WyznaczanieTypuDokumentuSubiektGt.
 */
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using System;
using System.Data;

namespace DorvaTor.SUBIEKT_GT.MODEL.MAGAZYN
{
    internal class Wyciagnij
    {
        public static TypDokumentuSubiektGT TypDokumentu(DataRow dokument)
        {
            // A DBNull type or subtype is passed on as 0, and any other value is converted to an
            // int.
            int typDokumentuGT = (dokument[KolumnyDokumentow.TYP] != DBNull.Value) ? Convert.ToInt32(dokument[KolumnyDokumentow.TYP]) : 0;
            int podtyp = (dokument[KolumnyDokumentow.PODTYP] != DBNull.Value) ? Convert.ToInt32(dokument[KolumnyDokumentow.PODTYP]) : 0;
            return WyznaczanieTypuDokumentuSubiektGt.Wyznacz(typDokumentuGT, podtyp);
        }
    }
}
