/*
 * Declares a lookup of custom field definitions filtered by document type and field kind, and a
 * lookup of a dictionary field's entries driven by the sloQuery text.
 */
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public interface IDefinicjePolWlasnychSubiektGt
    {
        List<PoleWlasneSubiektGT> PobierzDefinicjePolWlasnych(ENUMS.TypDokumentuSubiektGT typDokumentu, TypPolaWlasnegoSubiektGT typPola);
        List<RekordSlownikaSubiektGT> PobierzSlownikPolaWlasnego(string sloQuery);
    }
}
