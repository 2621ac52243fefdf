/*
 * Declares a lookup from a packaging-kind string and a carrier interface to an untyped object.
 */
using DorvaTor.ModelSTD.COMON.ENUMS;

namespace DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ
{
    public interface IMapowanieRodzajuOpakowaniaService
    {
        object GetTyp<T>(string rodzajOpakowania, InterfejsPrzewoznika api) where T : class;
    }
}
