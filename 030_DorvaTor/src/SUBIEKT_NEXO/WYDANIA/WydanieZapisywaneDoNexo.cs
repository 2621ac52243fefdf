/*
 * Wraps one document's data for writing to Nexo, supporting only the release state, which it
 * supplies as text from the state's description.
 */
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.SubiektNexo.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using System;
using System.Collections.Generic;


namespace DorvaTor.SUBIEKT_NEXO.WYDANIA
{
	public class WydanieZapisywaneDoNexo : IObiektZapisywanyDoNexo2
	{
		private readonly DaneDokumentu _wydanie;
		private readonly List<ZapisywanaInformacjaEnum> _obslugiwane;

		public WydanieZapisywaneDoNexo(DaneDokumentu wydanie)
		{
			// Rejecting null here lets GetInformacja read the state without a check.
			_wydanie = wydanie ?? throw new ArgumentNullException(nameof(wydanie));
			_obslugiwane = new List<ZapisywanaInformacjaEnum>() { ZapisywanaInformacjaEnum.StanWydania };
		}
		public List<ZapisywanaInformacjaEnum> GetObslugiwane()
		{
			// GetRange over the full count returns a new list, so callers changing it leave this
			// instance's supported set intact.
			return _obslugiwane.GetRange(0, _obslugiwane.Count);
		}

		public List<TypPola2NexoEnum> GetObslugiwaneTypy2(ZapisywanaInformacjaEnum rodzajInformacji)
		{
			if (rodzajInformacji == ZapisywanaInformacjaEnum.StanWydania)
				return new List<TypPola2NexoEnum>() { TypPola2NexoEnum.Tekst };
			// Other kinds get an empty list, not null.
			return new List<TypPola2NexoEnum>();
		}

		public bool CzyObslugiwana(ZapisywanaInformacjaEnum rodzajInformacji)
		{
			return _obslugiwane.Contains(rodzajInformacji);
		}

		public object GetInformacja(ZapisywanaInformacjaEnum rodzajInformacji, TypPola2NexoEnum typPola)
		{
			// The field type is not consulted; the state description is returned for any type
			// asked.
			if (rodzajInformacji == ZapisywanaInformacjaEnum.StanWydania)
				return _wydanie.Stan.GetOpis();

			return null;
		}
		public static IObiektZapisywanyDoNexo2 GetDefinicja()
		{
			// The supported-kind and type answers never read the document, so an empty one
			// suffices here.
			return new WydanieZapisywaneDoNexo(new DaneDokumentu());
		}

	}
}
