/*
 * Declares filling in additional codes for a list of document items.
 */
using DorvaTor.SUBIEKT_GT.MODEL.POZYCJE;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public interface ISubiektGtUzupelnianieKodow
    {
        void UzupelnijDodatkoweKody(List<PozycjaDokumentuSubiektGt> listaPozycji);
    }
}
