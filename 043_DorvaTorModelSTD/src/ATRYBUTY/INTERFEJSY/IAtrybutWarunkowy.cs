/*
 * Contract pairing attribute names, held in one string, with a settable WarunekAtrybutu.
 */
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;

namespace DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY
{
	public interface IAtrybutWarunkowy
	{
		string NazwyAtrybutow { get; }
		WarunekAtrybutu Warunek { get; set; }
	}
}
