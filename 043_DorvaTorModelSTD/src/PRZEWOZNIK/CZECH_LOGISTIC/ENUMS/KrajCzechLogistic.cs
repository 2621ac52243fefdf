/*
 * Codes with implicit values 0 to 15 in declared order, so inserting or reordering members changes
 * their numbers.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.ENUMS
{
    public enum KrajCzechLogistic
    {
        BG,
        CZ,
        HR,
        HU,
        RO,
        SI,
        SK,
        GR,
        DE,
        LT,
        LV,
        EE,
        AT,
        SE,
        FI,
        DK
    }
}
