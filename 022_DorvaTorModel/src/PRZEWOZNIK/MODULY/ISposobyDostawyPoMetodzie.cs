/*
 * Maps an export method to the object that supplies its delivery options.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.MODULY
{
    public interface ISposobyDostawyPoMetodzie
    {
        IZwracajacySposobyDostawy DlaMetody(MetodaEksportuEnum metoda);
    }
}
