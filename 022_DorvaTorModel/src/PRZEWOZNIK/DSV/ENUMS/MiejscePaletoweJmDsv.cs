/*
 * Pallet place unit with one member, LM = 1; 0 matches nothing.
 */
namespace DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS
{
    public enum MiejscePaletoweJmDsv
    {
        LM = 1
    }
}
