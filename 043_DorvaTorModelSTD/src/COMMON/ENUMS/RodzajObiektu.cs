/*
 * Object kinds numbered 0–6, with Brak as 0, the default; among 1–6 only Zlecenie has no
 * Description attribute.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.COMMON.ENUMS
{
    public enum RodzajObiektu { Brak = 0, Zlecenie = 1, [Description("List przewozowy")] List = 2, [Description("Dostawa")] Dostawa = 3, [Description("Dokument z biblioteki")] DokumentBiblioteki = 4, [Description("Załącznik do powiadomienia")] ZalacznikPowiadomienia = 5, [Description("Dokument z programu źródłowego")] DokumentZrodlowy = 6 }
}
