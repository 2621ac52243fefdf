/*
 * Own pickup mode, Brak = 0 by default, company or private person.
 */
namespace DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS
{
    public enum OdbiorWlasny
    {
        Brak = 0, 
        Firma = 1, 
        OsPrywatna = 2
    }
}
