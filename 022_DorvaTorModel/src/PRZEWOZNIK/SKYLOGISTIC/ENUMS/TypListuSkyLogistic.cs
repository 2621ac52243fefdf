/*
 * Document kinds ISkyLogisticZEtykietatora.PobierzEtykiete can fetch for a list.
 */
namespace DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC.ENUMS
{
    public enum TypListuSkyLogistic
    {
        CN23,
        CP71,
        TFP3,
        Etykieta
    }
}
