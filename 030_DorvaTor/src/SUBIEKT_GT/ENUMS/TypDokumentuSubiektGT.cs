/*
 * Document type codes, all negative except Other (0), which is also the enum's default; the values
 * are not consecutive, so only the listed codes cast to named members.
 */
namespace DorvaTor.SUBIEKT_GT.ENUMS
{
    public enum TypDokumentuSubiektGT
    {
        Other = 0,
        FZ = -1,
        FZz = -36,
        FS = -2,
        FSd = -32,
        FSz = -33,
        FS_Zal = -34,
        KFS = -26,
        PZ = -3,
        PZv = -43,
        PZa = -42,
        WZ = -4,
        WZa = -44,
        WZv = -45,
        ZD = -7,
        ZK = -8,
        PA = -9,
        PAI = -16,
        KFZ = -38,
    }
}
