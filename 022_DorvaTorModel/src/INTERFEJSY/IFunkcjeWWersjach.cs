/*
 * Exposes a FunkcjeWWersjachProduktu feature set as a read-only property.
 */
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.LICENCJA;

namespace DorvaTor.Model.INTERFEJSY
{
    public interface IFunkcjeWWersjach
    {
        FunkcjeWWersjachProduktu FunkcjeWWersjach { get; }
    }
}
