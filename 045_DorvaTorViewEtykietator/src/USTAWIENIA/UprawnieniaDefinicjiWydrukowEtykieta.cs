/*
 * Maps each of the four report permissions (import, deletion, export, replacement) required by
 * IUprawnieniaDefinicjiWydrukow onto one fixed FunkcjaAplikacji value.
 */
namespace DorvaTor.View.Etykietator.USTAWIENIA
{
    using ModelSTD.COMMON.ENUMS;
    using ModelSTD.WYDRUK_DEFINICJE;

    public class UprawnieniaDefinicjiWydrukowEtykieta : IUprawnieniaDefinicjiWydrukow
    {
        public FunkcjaAplikacji FunkcjaRaportyImport => FunkcjaAplikacji.EtyFunKonfRaportyImport;
        public FunkcjaAplikacji FunkcjaRaportyUsuniecie => FunkcjaAplikacji.EtyFunKonfRaportyUsuniecie;
        public FunkcjaAplikacji FunkcjaRaportyEksport => FunkcjaAplikacji.EtyFunKonfRaportyEksport;
        public FunkcjaAplikacji FunkcjaRaportyZastapienie => FunkcjaAplikacji.EtyFunKonfRaportyZastapienie;
    }
}
