using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE;

namespace DorvaTor.View.WYDANIA
{
    /// <summary>
    /// Uprawnienia do operacji na definicjach wydruków wydań: każda operacja ma swoją funkcję aplikacji.
    /// </summary>
    public class UprawnieniaDefinicjiWydrukowWydania : IUprawnieniaDefinicjiWydrukow
    {
        public FunkcjaAplikacji FunkcjaRaportyImport => FunkcjaAplikacji.WydaniaRaportyImport;
        public FunkcjaAplikacji FunkcjaRaportyUsuniecie => FunkcjaAplikacji.WydaniaRaportyUsuniecie;
        public FunkcjaAplikacji FunkcjaRaportyEksport => FunkcjaAplikacji.WydaniaRaportyEksport;
        public FunkcjaAplikacji FunkcjaRaportyZastapienie => FunkcjaAplikacji.WydaniaRaportyZastapienie;
    }
}
