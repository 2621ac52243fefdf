/*
 * Collects parcel definition texts for a Sello package and parses them into parcel configurations.
 * It reads the current profile's settings for definition-language sources. When searching a
 * product's external custom field is enabled, each product's non-blank values of that field are
 * gathered and repeated per unit of quantity. Every text is then parsed with the configured
 * parser, and all results are concatenated. With no texts, the result is an empty list.
 */
using DorvaTor.Model.COMON.PODPACZKI;
using DorvaTor.Model.HISTORIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SELLO.MODEL
{
	/// <summary>
	/// Klasa odpowiedzialna za pobieranie definicji podpaczek wedle ogólnego języka podpaczek i ustawień modułu SELLO
	/// </summary>
	internal class DanePodpaczekWgDefinicji
	{
		public static List<DanePodpaczkiDoPrzetworzenia> GetPodpaczki(RekordPaczkiSello paczka)
		{
			Historia odczyt = new Historia(Model.HISTORIA.KonfiguracjaBuilder.Odczytaj());
			UstawieniaZrodlaJezykaPodpaczek ust = odczyt.PobierzUstawienieAktualnegoProfilu<UstawieniaZrodlaJezykaPodpaczek>(RodzajUstawienia.SelloZrodlaJezykaPodpaczek);

			List<string> tekstyKonfiguracji = new List<string>();
			if (ust.SzukajWPoluWlasnymZewnetrznymTowaru)
			{
				DefinicjapPolaZewnetrznegoTowaruSello poleZDanymi = ust.SzukajWPoluWlasnymZewnetrznymTowaruPole;
				foreach (var towar in paczka.Towary)
				{
					List<string> konfiguracjeTowaru = paczka.PolaWlasneZewnetrzneTowarow
						.Where(x => x.IdTowaru == towar.IdTowaru && x.IdPola == poleZDanymi.Id)
						.ToList()
						.Where(x => !string.IsNullOrWhiteSpace(x.WartoscPola))
						.Select(x => x.WartoscPola)
						.ToList();

					// A product with Liczba 3 and one definition text contributes that text three
					// times, so its parsed parcels are tripled.
					for (int i = 0; i < towar.Liczba; i++)
					{
						tekstyKonfiguracji.AddRange(konfiguracjeTowaru);
					}
				}
			}

			List<DanePodpaczkiDoPrzetworzenia> konfiguracjePodpaczek = new List<DanePodpaczkiDoPrzetworzenia>();
			if (tekstyKonfiguracji.Any())
			{
				ParserJezykaPodpaczek parser = new ParserJezykaPodpaczek(ust.UstawieniaParsowania);
				foreach (var tekstKonfiguracji in tekstyKonfiguracji)
				{
					List<DanePodpaczkiDoPrzetworzenia> rozpoznaneKonfiguracje = parser.Parsuj(tekstKonfiguracji);
					konfiguracjePodpaczek.AddRange(rozpoznaneKonfiguracje);
				}
			}
			return konfiguracjePodpaczek;
		}
	}
}
