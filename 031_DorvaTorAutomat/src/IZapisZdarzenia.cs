/*
 * Declares one method that accepts an InformacjaOZdarzeniu object to record.
 */
namespace DorvaTor.Automat
{
	 public interface IZapisZdarzenia
	{
		 void DodajZdarzenie(MODEL.InformacjaOZdarzeniu zdarzenie);
	}
}
