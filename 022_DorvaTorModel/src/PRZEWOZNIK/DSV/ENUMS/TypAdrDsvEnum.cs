/*
 * Dangerous-goods rule set, road ADR, sea IMDG or air IATA, numbered from 1.
 */
namespace DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS
{
    public enum TypAdrDsvEnum
    {
        ADR = 1,

        IMDG = 2,

        IATA = 3
    }
}
