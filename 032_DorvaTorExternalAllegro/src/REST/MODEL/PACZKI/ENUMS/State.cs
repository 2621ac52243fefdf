/*
 * Parcel states that StateKonwerter translates; any other value throws.
 */
namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI.ENUMS
{
    public enum State
    {
        DRAFT,
        CREATED,
        CANCELLED
    }
}
