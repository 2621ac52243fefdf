/*
 * ErrorBase subtype used for the errors listed in a ParcelCancelationStatus.
 */
namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI
{
    [System.Serializable]
    public class Error200 : ErrorBase
    {        
    }
}
