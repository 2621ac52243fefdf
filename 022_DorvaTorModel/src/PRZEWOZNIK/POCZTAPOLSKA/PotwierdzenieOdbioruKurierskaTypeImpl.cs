/*
 * Declares an internal subclass that adds nothing to its public base.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA {
    
    
    /// <summary>
    /// Inherits ilosc and sposob unchanged from the base type.
    /// </summary>
    internal class PotwierdzenieOdbioruKurierskaTypeImpl : PotwierdzenieOdbioruKurierskaType {
    }
}
