/*
 * Dangerous-goods package kinds numbered 1 to 6; a default 0 matches none.
 */
namespace DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS
{
    public enum RodzajPaczkiAdrDsvEnum
    {
        BAG = 1, 
        BOX = 2, 
        CAN = 3, 
        DRUM = 4, 
        IBC = 5, 
        JERRY = 6
    }
}
