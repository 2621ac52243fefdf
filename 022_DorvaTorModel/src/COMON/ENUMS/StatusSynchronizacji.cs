/*
 * Synchronisation states numbered 1 to 4; no member has value 0.
 */
namespace DorvaTor.Model.COMON.ENUMS
{
    public enum StatusSynchronizacji
    {
        DoSynchronizacji = 1,
        UruchomionoPrzetwarzanie = 2,
        UstorzonoZlecenie = 3,
        IstniejeZlecenie = 4
    }
}
