/*
 * Four read-only FunkcjaAplikacji properties, one each for report import, removal, export and
 * replacement.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.ModelSTD.WYDRUK_DEFINICJE
{
    public interface IUprawnieniaDefinicjiWydrukow
    {
        FunkcjaAplikacji FunkcjaRaportyImport { get; }

        FunkcjaAplikacji FunkcjaRaportyUsuniecie { get; }

        FunkcjaAplikacji FunkcjaRaportyEksport { get; }

        FunkcjaAplikacji FunkcjaRaportyZastapienie { get; }
    }
}
