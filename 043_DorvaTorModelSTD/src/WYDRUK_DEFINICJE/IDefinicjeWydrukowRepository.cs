/*
 * Print definition repository. It lists references or full definitions filtered by kind and
 * Zrodlo, and fetches one definition by string report id or by int id. It also removes, adds or
 * edits a definition while recording the user id; adding takes DefinicjaWydrukuZapis, while
 * editing takes a full DefinicjaWydruku.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE.ENUMS;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE.MODEL;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.WYDRUK_DEFINICJE
{
    public interface IDefinicjeWydrukowRepository
    {
        List<ReferencjaDefinicjiWydruku> GetReferencjeWydrukow(RodzajDefinicjiWydruku rodzaj, Zrodlo zrodlo);
        List<DefinicjaWydruku> GetDefinicjeWydrukow(RodzajDefinicjiWydruku rodzaj, Zrodlo zrodlo);
        DefinicjaWydruku GetDefinicjeWydrukow(string idRaportu);
        DefinicjaWydruku GetDefinicjeWydrukow(int id);
        
        void UsunDefinicjeWydruku(int id, int idUzytkownika);
        void DodajDefinicjeWydruku(DefinicjaWydrukuZapis definicja, int idUzytkownika);
        void EdytujDefinicjeWydruku(DefinicjaWydruku definicja, int idUzytkownika);
    }
}
