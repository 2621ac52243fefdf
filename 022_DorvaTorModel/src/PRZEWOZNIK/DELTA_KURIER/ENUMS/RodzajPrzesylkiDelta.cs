/*
 * Shipment range, local = 1 or domestic = 2; a default 0 matches neither.
 */
namespace DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER.ENUMS
{
    public enum RodzajPrzesylkiDelta
    {
        Lokalna = 1, 
        Krajowa = 2
    }
}
