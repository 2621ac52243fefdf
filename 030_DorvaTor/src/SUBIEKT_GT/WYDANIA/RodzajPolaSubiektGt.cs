/*
 * Selects a document field: number, original number, subtitle, remarks, then ten text, ten
 * dictionary-value and ten numeric custom fields. The values skip 4; text fields run 5–14,
 * dictionary fields 15–24 and numeric fields 25–34, so field n of a group is its base plus n − 1,
 * for example PoleLiczbowe03 = 25 + 2 = 27.
 */
using DorvaTor.WFMAG.ENUMS;

namespace DorvaTor.SUBIEKT_GT.WYDANIA
{
    public enum RodzajPolaSubiektGt
    {
        NumerDokumentu = 0,
        NumerOryginalu = 1,
        Podtytul = 2,
        Uwagi = 3,        
        PoleTekstowe01 = 5, 
        PoleTekstowe02 = 6, 
        PoleTekstowe03 = 7, 
        PoleTekstowe04 = 8, 
        PoleTekstowe05 = 9, 
        PoleTekstowe06 = 10, 
        PoleTekstowe07 = 11, 
        PoleTekstowe08 = 12, 
        PoleTekstowe09 = 13, 
        PoleTekstowe10 = 14, 
        PoleSlownikoweWartosc01 = 15, 
        PoleSlownikoweWartosc02 = 16, 
        PoleSlownikoweWartosc03 = 17, 
        PoleSlownikoweWartosc04 = 18, 
        PoleSlownikoweWartosc05 = 19, 
        PoleSlownikoweWartosc06 = 20, 
        PoleSlownikoweWartosc07 = 21, 
        PoleSlownikoweWartosc08 = 22, 
        PoleSlownikoweWartosc09 = 23, 
        PoleSlownikoweWartosc10 = 24, 
        PoleLiczbowe01 = 25, 
        PoleLiczbowe02 = 26, 
        PoleLiczbowe03 = 27, 
        PoleLiczbowe04 = 28, 
        PoleLiczbowe05 = 29, 
        PoleLiczbowe06 = 30, 
        PoleLiczbowe07 = 31, 
        PoleLiczbowe08 = 32, 
        PoleLiczbowe09 = 33, 
        PoleLiczbowe10 = 34,
    }
}
