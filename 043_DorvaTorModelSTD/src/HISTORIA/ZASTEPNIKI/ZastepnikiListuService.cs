/*
 * Fills the templates held in the settings with history values. Przygotuj returns the SzablonListu
 * text with its tokens replaced, followed by one filled copy of SzablonPaczki per parcel. Tokens
 * come from ZastepnikiListuGenerator. Each token found in the text is swapped for a value chosen
 * by a switch over its enum member, and tokens that are absent are never evaluated. Numbers use
 * the invariant culture, and flags render as "0" or "1".
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DorvaTor.ModelSTD.HISTORIA.ZASTEPNIKI
{
	public class ZastepnikiListuService
	{
		private readonly ZastepnikiUstawienia _ustawienia;
		private readonly ZastepnikiListuGenerator _zastepniki;

		/// <summary>
		/// Settings are held by reference, so later changes to the same object's templates or flag
		/// affect later Przygotuj calls.
		/// </summary>
		public ZastepnikiListuService(ZastepnikiUstawienia ustawienia)
		{
			if (ustawienia == null)
				throw new ArgumentNullException(nameof(ustawienia));
			this._ustawienia = ustawienia;
			this._zastepniki = new ZastepnikiListuGenerator();
		}

		public List<string> Przygotuj(RekordHistorii list, List<PodpaczkaHistorii> paczki)
		{
			if (paczki == null)
			{
				throw new ArgumentNullException(nameof(paczki));
			}
			if (paczki == null)
			{
				throw new ArgumentNullException(nameof(paczki));
			}

			var results = new List<string>();

			// A null, empty or whitespace-only template is skipped, leaving no entry for it; when
			// present, the SzablonListu line always comes before the parcel lines.
			if (string.IsNullOrWhiteSpace(_ustawienia.SzablonListu) == false)
			{
				var rezultatListu = ZastapList(_ustawienia.SzablonListu, list, paczki);
				results.Add(rezultatListu);
			}
			if (string.IsNullOrWhiteSpace(_ustawienia.SzablonPaczki) == false)
			{
				// With PominPierwszaPaczke set, a single parcel gives no parcel lines at all.
				List<string> zastepPaczki = ZastepPaczki(_ustawienia.SzablonPaczki, list, paczki, _ustawienia.PominPierwszaPaczke);
				if (zastepPaczki.Any())
				{
					results.AddRange(zastepPaczki);
				}
			}

			return results;
		}

		private string ZastapList(string szablon, RekordHistorii list, List<PodpaczkaHistorii> paczki)
		{
			// Tokens are applied in the order the generator returns them, and Replace swaps every
			// occurrence, so a token repeated three times is filled from one lookup.
			List<ZastepnikListu> listaZastepnikowListu = this._zastepniki.DlaListu();

			foreach (var zastepnikListu in listaZastepnikowListu)
			{
				// Because values are computed only for tokens that are present, list and paczki
				// are checked for null only when at least one token appears.
				if (szablon.Contains(zastepnikListu.Wartosc))
				{
					// If a substituted value itself contains a later token's text, a later
					// iteration replaces that too.
					string wartoscZastepnika = this.GetWartoscZastepnikaListu((ZastepnikListEnum)zastepnikListu.Zastepnik, list, paczki);
					szablon = szablon.Replace(zastepnikListu.Wartosc, wartoscZastepnika);
				}
			}

			return szablon;
		}

		private string GetWartoscZastepnikaListu(ZastepnikListEnum zastepnik, RekordHistorii list, List<PodpaczkaHistorii> paczki)
		{
			if (list == null)
			{
				throw new ArgumentNullException(nameof(list));
			}
			if (paczki == null)
			{
				throw new ArgumentNullException(nameof(paczki));
			}

			switch (zastepnik)
			{
				case ZastepnikListEnum.IdPms:
					return list.IdPms;
				case ZastepnikListEnum.NumerListu:
					return list.NumerListu;
				case ZastepnikListEnum.MetodaEksportu:
					return MetodyEksportu.Instance.GetMetoda(list.MetodaEksportu).Nazwa;
				case ZastepnikListEnum.LinkTracking:
					return list.GetLinkTrackingu();
				case ZastepnikListEnum.DataEksportuClarion:
					// Dates go out as the text of ClarionData.GetClarion's result;
					// DataTerazClarion reads the clock on each call, so two calls can give
					// different values.
					return ClarionData.GetClarion(list.DataEksportu).ToString();
				case ZastepnikListEnum.DataTerazClarion:
					return ClarionData.GetClarion(DateTime.Now).ToString();
				case ZastepnikListEnum.LiczbaPaczek:
					return list.LiczbaPaczek.ToString();
				case ZastepnikListEnum.CzyPobranie:
					// Zero or negative amounts give "0"; an amount of 12.50 gives "1".
					if (list.KwotaPobrania <= 0)
					{
						return "0";
					}
					return "1";
				case ZastepnikListEnum.KwotaPobrania:
					return list.KwotaPobrania.ToString(CultureInfo.InvariantCulture);
				case ZastepnikListEnum.CenaNetto:
					return list.CenaNetto.ToString(CultureInfo.InvariantCulture);
				case ZastepnikListEnum.PaczkaTyp:
					// The Paczka tokens use only the first parcel; with an empty list the
					// null-conditional chain falls through to the default, an empty string for the
					// type and "0" for the numbers.
					return paczki.FirstOrDefault()?.Typ ?? string.Empty;
				case ZastepnikListEnum.PaczkaDlugosc:
					return paczki.FirstOrDefault()?.Dlugosc.ToString(CultureInfo.InvariantCulture) ?? "0";
				case ZastepnikListEnum.PaczkaSzerokosc:
					return paczki.FirstOrDefault()?.Szerokosc.ToString(CultureInfo.InvariantCulture) ?? "0";
				case ZastepnikListEnum.PaczkaWysokosc:
					return paczki.FirstOrDefault()?.Wysokosc.ToString(CultureInfo.InvariantCulture) ?? "0";
				case ZastepnikListEnum.PaczkaWaga:
					return paczki.FirstOrDefault()?.Waga.ToString(CultureInfo.InvariantCulture) ?? "0";
				case ZastepnikListEnum.WagaPaczek:
					return list.WagaPaczek.ToString(CultureInfo.InvariantCulture);
				// No parcel and a parcel not marked Niestandard both give "0".
				case ZastepnikListEnum.PaczkaNiestandard:
					var paczka = paczki.FirstOrDefault();
					if (paczka == null)
					{
						return "0";
					}
					if (paczka.Niestandard == false)
					{
						return "0";
					}
					return "1";
				// Enum members without a case become an empty string, erasing their token from the
				// text.
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Fills the template once per parcel, in list order; with three parcels and
		/// pominPierwszaPaczke true it returns two strings, for the parcels at index 1 and 2.
		/// </summary>
		public List<string> ZastepPaczki(string szablon, RekordHistorii list, List<PodpaczkaHistorii> paczki, bool pominPierwszaPaczke)
		{
			if (paczki == null)
			{
				throw new ArgumentNullException(nameof(paczki));
			}
			if (paczki == null)
			{
				throw new ArgumentNullException(nameof(paczki));
			}
			// An empty parcel list returns a new empty list before any tokens are built.
			if (paczki.Any() == false)
			{
				return new List<string>();
			}

			var results = new List<string>();

			// The token list is built once and reused for every parcel row.
			var listaZastepnikow = this._zastepniki.DlaPaczki();
			for (int aktualnyIndex = 0; aktualnyIndex < paczki.Count; aktualnyIndex++)
			{
				if (aktualnyIndex == 0 && pominPierwszaPaczke)
				{
					continue;
				}
				var aktualnaPaczka = paczki[aktualnyIndex];

				// Each row starts from the untouched template, so values from the previous parcel
				// do not carry over.
				string wynikWiersza = szablon;
				foreach (var zastepnikListu in listaZastepnikow)
				{
					if (wynikWiersza.Contains(zastepnikListu.Wartosc))
					{
						var wartoscZastepnika = this.GetWartoscZastepnikaPaczki((ZastepnikPaczkiEnum)zastepnikListu.Zastepnik, list, aktualnaPaczka);
						wynikWiersza = wynikWiersza.Replace(zastepnikListu.Wartosc, wartoscZastepnika);
					}
				}
				results.Add(wynikWiersza);
			}

			return results;
		}

		/// <summary>
		/// Tokens prefixed List read the shared record; the rest read the current parcel.
		/// </summary>
		private string GetWartoscZastepnikaPaczki(ZastepnikPaczkiEnum zastepnik, RekordHistorii list, PodpaczkaHistorii paczka)
		{
			switch (zastepnik)
			{
				case ZastepnikPaczkiEnum.DataTerazClarion:
					return ClarionData.GetClarion(DateTime.Now).ToString();
				case ZastepnikPaczkiEnum.ListDataEksportuClarion:
					return ClarionData.GetClarion(list.DataEksportu).ToString();
				case ZastepnikPaczkiEnum.ListIdPms:
					return list.IdPms;
				case ZastepnikPaczkiEnum.ListNumerListu:
					return list.NumerListu;
				case ZastepnikPaczkiEnum.NumerPaczki:
					return paczka.Numer;
				case ZastepnikPaczkiEnum.Waga:
					return paczka.Waga.ToString(CultureInfo.InvariantCulture);
				case ZastepnikPaczkiEnum.Dlugosc:
					return paczka.Dlugosc.ToString(CultureInfo.InvariantCulture);
				case ZastepnikPaczkiEnum.Szerokosc:
					return paczka.Szerokosc.ToString(CultureInfo.InvariantCulture);
				case ZastepnikPaczkiEnum.Wysokosc:
					return paczka.Wysokosc.ToString(CultureInfo.InvariantCulture);
				case ZastepnikPaczkiEnum.Typ:
					return paczka.Typ;
				case ZastepnikPaczkiEnum.Niestandard:
					if (paczka.Niestandard == false)
					{
						return "0";
					}
					return "1";
				default:
					return string.Empty;
			}
		}

	}
}
