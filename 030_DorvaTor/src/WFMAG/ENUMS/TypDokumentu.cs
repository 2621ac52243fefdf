/*
 * WfMag document type codes numbered 0 to 40 with no gaps, so any int in that range casts to a
 * named member; Niezidentyfikowany (40) marks an unrecognised type. Members with a k suffix, such
 * as FVk, FZk and PZk, have their own values apart from their base types.
 */
namespace DorvaTor.WFMAG.ENUMS
{
    public enum TypDokumentu
    {
        FV = 0,
        FZ = 1,
        FVk = 2,
        FZk = 3,
        RZ =4,
        PR = 5,
        N = 6,
        PRk = 7,
        DRS = 8,
        FW = 9,
        FR = 10,
        FUE = 11,
        FZUE = 12,
        FN = 13,
        FRk = 14,
        FM = 15,
        FMk = 16,
        RZk = 17,
        WZ = 18,
        PZ = 19,
        BO = 20,
        BT = 21,
        REM = 22,
        RT = 23,
        MW = 24,
        MP = 25,
        PZk = 26,
        WZk = 27,
        SU = 28,
        ZO = 29,
        ZD = 30,
        ZU = 31,
        ZUk = 32,
        SUk = 33,
        ZLM = 34,
        ZLD = 35,
        RW = 36,
        PW = 37,
        OO = 38,
        RO = 39,
        Niezidentyfikowany = 40 
    }
}
