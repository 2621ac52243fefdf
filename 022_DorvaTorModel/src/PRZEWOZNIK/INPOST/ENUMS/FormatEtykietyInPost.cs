/*
 * InPost label format; PDF = 0 is its only member and also its default.
 */
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
namespace DorvaTor.Model.PRZEWOZNIK.INPOST.ENUMS
{
    public enum FormatEtykietyInPost 
    {
        PDF = 0
    }
}
