using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.EUROHERMES
{
	/// <summary>
	///   Okresla parametry drukowania dla danego przewoznika.
	/// <para>  Program w momencie drukowania pliku przesyla do biblioteki, odpowiednio te parametry.
	///   Jezeli nie ma odpowiadajacej wartosci ustawionej w parametrze to uzywa domyslnych.
	///  </para> </summary>
	[System.Serializable()]
	public class UstawieniaWydrukuEurohermes : UstawieniaWydrukuBase, IUstawienieZapisywalneDoPliku
	{
		/// <summary>
		///   Sluzy do okreslenia pliku ktory ma zostac zaladowany jako template pliku.
		/// </summary>
		public static string NAZWA_PLIKU = "eurohermes_ustawienia_wydruku.xml";

		/// <summary>
		///   Zwraca nazwe pliku do zapisu w konfiguracji.
		/// </summary>
		/// <returns></returns>
		public string GetNazwaPliku()
		{
			// NAZWA_PLIKU is a writable static field, so this returns its current value, and a
			// reassignment anywhere changes the file name for every instance.
			return NAZWA_PLIKU;
		}
	}
}
