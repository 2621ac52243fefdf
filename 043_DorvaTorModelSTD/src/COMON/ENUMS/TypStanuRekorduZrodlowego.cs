/*
 * Record state types numbered 1–8. No member is 0, so an unassigned field holds an undefined
 * value.
 */
namespace DorvaTor.ModelSTD.COMON.ENUMS
{
    public enum TypStanuRekorduZrodlowego {
        Ogolny = 1,
        NadanyList=2,
        WeryfikacjaKompletnosciZakonczona = 3,
        WeryfikacjaKompletnosciNieZakonczona = 4,
        DodanoPowiadomienie = 5,
        WyslanoPowiadomienie = 6,
        StatusKompletacji = 7,
        PowiazaneDaneRoboczeRetoure = 8,
    }
}
