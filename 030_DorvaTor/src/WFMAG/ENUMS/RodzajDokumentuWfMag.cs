/*
 * Document family, order, trade or warehouse, numbered from 1 with Polish Description labels; the
 * default 0 names no member.
 */
using System.ComponentModel;

namespace DorvaTor.WFMAG.ENUMS
{
    public enum RodzajDokumentuWfMag
    {
        [Description("Zamówienie")]
        Zamowienie = 1,
        [Description("Dokument handlowy")]
        Handlowy = 2,
        [Description("Dokument magazynowy")]
        Magazynowy = 3,
    }
}
