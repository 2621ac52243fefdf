using DorvaTor.Model.STANDARD;

namespace DorvaTor.SUBIEKT_NEXO.ENUMS
{
	/// <summary>
	/// Pozycja miejsca dostawy, która może być wpisywana w konfiguracji
	/// </summary>
	public enum TypMiejscaDostawy
	{
		/// <summary>
		/// Each value is a distinct single bit (0x2 and 0x4 are unused) and Brak is 0. Stored
		/// numbers depend on these values, so do not renumber them.
		/// </summary>
		[Display(Name = "Brak")]
		Brak = 0x0,
		[Display(Name = "Ustawienia domyślne")]
		Domyslne = 0x1,
		[Display(Name = "Zamawiającego")]
		Zamawiajacego = 0x8,
		[Display(Name = "Odbiorcy")]
		Odbiorcy = 0x10,
		[Display(Name = "Nabywca")]
		Nabywca = 0x20,
		[Display(Name = "Wpisany na dokumencie")]
		WpisanyNaDokumencie= 0x40
	}

}
