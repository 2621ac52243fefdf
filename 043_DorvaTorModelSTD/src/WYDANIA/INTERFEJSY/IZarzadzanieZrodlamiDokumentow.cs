/*
 * Source management: a configuration step that returns a bool, plus access to the aggregate of
 * document sources.
 */
using DorvaTor.ModelSTD.WYDANIA.ZRODLO;

namespace DorvaTor.ModelSTD.WYDANIA.INTERFEJSY
{
    public interface IZarzadzanieZrodlamiDokumentow
    {
        bool KonfigurujZrodla();
        AgregatZrodelDokumentowMagazynowych GetAgregat();
    }
}
