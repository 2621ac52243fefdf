/*
 * Declares fetching a reference to a WfMag document by an int id and a Zrodlo value.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.WFMAG.MODEL;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;

namespace DorvaTor.WFMAG.INTERFEJSY
{
    public interface IPobieranieDokumentuWfMag
    {
        ReferencjaDokumentuWfMag PobierzReferencjeDokumentu(int idDokumentu,  Zrodlo zrodlo);
    }
}
