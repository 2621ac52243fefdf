/*
 * Cancellation progress values: still in progress, succeeded or failed.
 */
namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI.ENUMS
{
    public enum CancelationStatus
    {
        IN_PROGRESS,
        SUCCESS,
        ERROR
    }
}
