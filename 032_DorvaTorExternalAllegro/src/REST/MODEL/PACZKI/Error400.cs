/*
 * ErrorBase subtype collected by ArrayError400, adding no fields of its own.
 */
namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI
{
    [System.Serializable]
    public class Error400 : ErrorBase
    {        
    }
}
