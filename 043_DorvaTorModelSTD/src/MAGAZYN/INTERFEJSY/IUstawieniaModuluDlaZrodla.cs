/*
 * Per-source module settings contract that extends IUprawnieniaDefinicjiWydrukow. It returns
 * settings objects through Get methods and exposes three RodzajUstawienia kinds, a block of
 * FunkcjaAplikacji values, layout file names, a FiltryMagazynu, FunkcjaSkrotu values and string
 * Pomoc texts. Filtry is the only member with a setter; all other properties are read-only.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.LISTA_MAGAZYNOWA;
using DorvaTor.ModelSTD.MAGAZYN.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE;
using COMONENUMS = DorvaTor.ModelSTD.COMON.ENUMS;

namespace DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY
{
    public interface IUstawieniaModuluDlaZrodla : IUprawnieniaDefinicjiWydrukow
    {
        UstawieniaWidocznosciMagazynBase GetUstawieniaWidocznosci();

        UstawieniaWydrukuListyMagazynowejBase GetUstawieniaWydrukuListyMagazynowej();

        KompletacjaZMagazynuUstawieniaBase GetUstawieniaWyswietlania();

        RodzajUstawienia RodzajUstawieniaPodjecia { get; }

        RodzajUstawienia RodzajUstawieniaMiejscaMagazynowego { get; }

        RodzajUstawienia RodzajUstawieniaOperacji { get; }

        FunkcjeWWersjachMagazyn GetFunkcjeWWersjach();

        /// <summary>
        /// Eighteen read-only FunkcjaAplikacji properties follow, from FunkcjaPrzygotowanieRaportu
        /// through FunkcjaDostepnoscUstawien. FunkcjaUsuwanieStanuDokumentu and
        /// FunkcjaUsuwanieStanuDokumentow are separate members.
        /// </summary>
        FunkcjaAplikacji FunkcjaPrzygotowanieRaportu { get; }

        FunkcjaAplikacji FunkcjaPobranieDokumentow { get; }

        FunkcjaAplikacji FunkcjaUsuwanieStanuDokumentu { get; }

        FunkcjaAplikacji FunkcjaUsuwanieStanuDokumentow { get; }

        FunkcjaAplikacji FunkcjaZmianaStanuDokumentu { get; }

        FunkcjaAplikacji FunkcjaZmianaStanuPozycji { get; }

        FunkcjaAplikacji FunkcjaZbiorczaZmianaStanu { get; }

        FunkcjaAplikacji FunkcjaRaporty { get; }

        FunkcjaAplikacji FunkcjaUstawieniaWydrukuListyMagazynowej { get; }

        FunkcjaAplikacji FunkcjaUstawieniaPodjecia { get; }

        FunkcjaAplikacji FunkcjaPodjecieDokumentow { get; }

        FunkcjaAplikacji FunkcjaWydrukRaportuWlasnegoZPanlelu { get; }

        FunkcjaAplikacji FunkcjaUstawieniaOperacji { get; }

        FunkcjaAplikacji FunkcjaUstawieniaAkcjiPoSkanowaniu { get; }

        FunkcjaAplikacji FunkcjaUstawieniaWidocznosci { get; }

        FunkcjaAplikacji FunkcjaUstawieniaMiejsca { get; }

        FunkcjaAplikacji FunkcjaZapisLayotu { get; }

        FunkcjaAplikacji FunkcjaDostepnoscUstawien { get; }

        NazwyPlikowZLayoutem NazwyPlikowZLayoutem { get; }

        /// <summary>
        /// Filtry is the only settable member, so callers can replace the FiltryMagazynu held by
        /// the implementer.
        /// </summary>
        FiltryMagazynu Filtry { get; set; }

        /// <summary>
        /// Eight FunkcjaSkrotu values follow. They are taken through the COMONENUMS alias for
        /// DorvaTor.ModelSTD.COMON.ENUMS, which is a different namespace from the COMMON.ENUMS
        /// imported above.
        /// </summary>
        COMONENUMS.FunkcjaSkrotu SkrotPobranieDokumentow { get; }
        COMONENUMS.FunkcjaSkrotu SkrotWydruk { get; }
        COMONENUMS.FunkcjaSkrotu SkrotUsunStan { get; }
        COMONENUMS.FunkcjaSkrotu SkrotZmianaStanuWydano { get; }
        COMONENUMS.FunkcjaSkrotu SkrotZmianaStanuSkompletowano { get; }
        COMONENUMS.FunkcjaSkrotu SkrotZmianatanuBrakTowaru { get; }
        COMONENUMS.FunkcjaSkrotu SkrotDoPolaSkanowaniaDokumentu { get; }
        COMONENUMS.FunkcjaSkrotu SkrotDoPolaSkanowaniaListyMagazynowej { get; }

        /// <summary>
        /// Nine read-only strings: seven PomocUstawienia texts, plus PomocRozbieznosci and
        /// PomocModul.
        /// </summary>
        string PomocUstawieniaOperacji { get; }
        string PomocUstawieniaAkcjiPoSkanowaniu { get; }
        string PomocUstawieniaWidocznosci { get; }
        string PomocUstawieniaWydrukow { get; }
        string PomocUstawieniaWydrukuListyMagazynowej { get; }
        string PomocUstawieniaPodjecia { get; }
        string PomocUstawieniaMiejscaMagazynowego { get; }
        string PomocRozbieznosci { get; }
        string PomocModul { get; }
    }
}
