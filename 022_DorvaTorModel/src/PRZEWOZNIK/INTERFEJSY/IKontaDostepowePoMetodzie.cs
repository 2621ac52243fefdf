using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.INTERFEJSY
{
    /// <summary>
    /// Finds the access account with the given guid among the accounts of an export method; null
    /// when there is none.
    /// </summary>
    public interface IKontaDostepowePoMetodzie
    {
        IKontoDostepowe PobierzKonto(string guidKonta, MetodaEksportuEnum metoda);
    }
}
