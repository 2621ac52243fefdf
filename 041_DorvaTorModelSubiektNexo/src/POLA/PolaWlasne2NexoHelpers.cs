/*
 * Checks whether a column name begins with one of the six type prefixes that Dodaj recognises.
 */
namespace DorvaTor.Model.SubiektNexo.POLA
{	public class PolaWlasne2NexoHelpers
	{
		public static bool CzyNazwaKolumnyPola(string nazwaKolumny)
		{	if (string.IsNullOrWhiteSpace(nazwaKolumny)) return false;
			var prefiks = nazwaKolumny.Substring(0, 1);
			// The comparison is ordinal and case-sensitive, so a lowercase "s" fails.
			return 
				   prefiks == "S" //Tekst
				|| prefiks == "T" // Data
				|| prefiks == "B" // Bool
				|| prefiks == "I" // Int
				|| prefiks == "D" // Double
				|| prefiks == "G" // Guid
				;
		}
	}
}
