/*
 * The four status-handling mechanisms, numbered 1 to 4, by which IHistoriaStatusyDoObsluzenia
 * selects pending statuses.
 */
namespace DorvaTor.ModelSTD.STATUSY.ENUMS
{
    public enum MechanizmObslugiStatusu
    {
        SubiektNexoPrzeniesienieStatusu = 1,
        SubiektGtPrzeniesienieStatusu = 2,
        WfMagPrzeniesienieStatusu = 3,
        EtykietaPrzeniesienieStatusu = 4,
    }
}
