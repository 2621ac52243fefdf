/*
 * Contract for any source that returns an attribute's value, typed as object, for a given
 * AtrybutBase.
 */
namespace DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY
{
	public interface IZrodloAtrybutu
	{
		object GetWartoscAtrybutu(AtrybutBase atrybut);
	}
}
