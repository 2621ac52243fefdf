/*
 * Write-only part of print definition storage, with the same add and edit signatures as
 * IDefinicjeWydrukowRepository.
 */
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE.MODEL;

namespace DorvaTor.ModelSTD.WYDRUK_DEFINICJE
{
    public interface IEdycjaDefinicjiWydrukuRepository
    {
        void DodajDefinicjeWydruku(DefinicjaWydrukuZapis definicja, int idUzytkownika);
        void EdytujDefinicjeWydruku(DefinicjaWydruku definicja, int idUzytkownika);
    }
}
