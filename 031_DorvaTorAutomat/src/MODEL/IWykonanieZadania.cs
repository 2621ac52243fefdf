/*
 * Declares one method that runs a task for the guidWykonania string and returns a WynikZadania.
 */
namespace DorvaTor.Automat.MODEL
{
	public interface IWykonanieZadania
	{
		WynikZadania Wykonaj(string guidWykonania);
	}
}
