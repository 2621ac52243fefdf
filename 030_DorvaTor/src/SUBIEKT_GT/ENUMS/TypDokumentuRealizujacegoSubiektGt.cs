/*
 * Target document types for fulfilling an order, numbered 0–7, each with a Polish Description
 * label readable through System.ComponentModel. BezDokumentu (5) means no document is issued, and
 * PAiFSd (3) pairs a named receipt with a retail invoice.
 */
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.ENUMS
{
    public enum TypDokumentuRealizujacegoSubiektGt
    {
        [Description("Faktura VAT Sprzedaży (FS)")]
        FS = 0,
        [Description("Faktura VAT Sprzedaży detalicznej (FSs)")]
        FSd = 1,
        [Description("Paragon imienny {PAI)")]
        PAi = 2,
        [Description("Paragon imienny {PAI) + faktura VAT sprzedaży detalicznej (FSd)")]
        PAiFSd = 3,
        [Description("Wydanie zewnętrzne (WZ)")]
        WZ = 4,
        [Description("Bez dokumentu")]
        BezDokumentu = 5,
        [Description("Faktura sprzedaży zaliczkowa końcowa")]
        FSZalKonc = 6,
        [Description("Paragon")]
        PA = 7,
    }
}
