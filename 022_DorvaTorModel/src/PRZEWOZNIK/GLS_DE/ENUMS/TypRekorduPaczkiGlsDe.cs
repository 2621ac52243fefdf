/*
 * Marks a parcel record as normal or return; Normalna is the default.
 */
namespace DorvaTor.Model.PRZEWOZNIK.GLS_DE.ENUMS
{
    public enum TypRekorduPaczkiGlsDe
    {
        Normalna,
        Zwrotna
    }
}
