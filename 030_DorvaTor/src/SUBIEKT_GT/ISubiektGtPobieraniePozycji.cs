using DorvaTor.SUBIEKT_GT.MODEL.POZYCJE;
using DorvaTor.SUBIEKT_GT.MODEL.TOWAR;
using DorvaTor.SUBIEKT_GT.MODEL.ZDJECIA;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT
{
    /// <summary>
    /// Reads document lines, item pictures and item records from Subiekt GT.
    /// </summary>
    public interface ISubiektGtPobieraniePozycji
    {
        /// <summary>
        /// czyDokHandlowy says whether the id refers to a trade document, so the matching source is
        /// read.
        /// </summary>
        List<PozycjaDokumentuSubiektGt> PobierzPozycjeDokumentu(long idDokumentu, bool czyDokHandlowy);
        /// <summary>
        /// Pozwala pobrać zdjęcia towarów
        /// </summary>
        /// <param name="idTowarow">Identyfikatory towarów do sprawdzenia (można użyć z PozycjeDokumentuSubiektGt.IdTowaru)</param>
        /// <returns>Zwraca listę zawierającą ścieżki plików, kolejność zwracana odpowiada kolejności przekazanych identyfikatorów towarów. Jeżeli towar nie ma zdjęcia przypisany jest pusty tekst.</returns>
        List<ZdjecieTowaruSubiektGt> PobierzZdjeciaTowarow(List<int> idTowarow);
        /// <summary>
        /// Reads item records for the given item ids.
        /// </summary>
        List<TowarSubiektGt> PobierzTowary2(List<int> idTowarow);
    }
}
