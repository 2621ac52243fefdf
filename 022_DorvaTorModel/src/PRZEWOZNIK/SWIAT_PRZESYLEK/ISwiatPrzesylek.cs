/*
 * Declares saving a list for an account, returning its state with labels.
 */
using DorvaTor.Model.COMON;

namespace DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK
{
	public interface ISwiatPrzesylek
	{
        StanPrzygotowaniaListuZEtykietami ZapiszList(ListSwiatPrzesylek list, KontoSwiatPrzesylek konto);
	}
}
