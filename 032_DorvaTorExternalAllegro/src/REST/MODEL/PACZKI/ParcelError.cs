/*
 * ErrorBase subtype for per-parcel errors in creation and status results.
 */
namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI
{
    [System.Serializable]
    public class ParcelError : ErrorBase
    {        
    }
}
