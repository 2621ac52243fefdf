/*
 * Declares five named states valued 1 to 5, so the default value zero matches none of them.
 */
namespace DorvaTor.Synch.S2Sgt.ENUMS
{
    public enum StanSynchronizacji
    {
        Wykonana = 1,
        WykonanaCzesciowo = 2,
        Blad = 3,
        Pominieta = 4,
        Nieskonczona = 5
    }
}
