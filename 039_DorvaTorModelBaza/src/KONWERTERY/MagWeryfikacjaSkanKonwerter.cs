/*
 * Translates verification scan rows (MagWeryfikacjaSkan) to SkanWeryfikacji models and back. On
 * read the product columns are nested into a DaneTowaru object, and on write they are flattened
 * again. Writing links every scan to the given verification id and stamps it with the calling
 * user, so each scan's own IdWeryfikacji is not used.
 */
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using DorvaTor.ModelSTD.WYDANIA.TOWARY;
using DorvaTor.ModelSTD.WYDANIA.WERYFIKACJA;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.Baza.KONWERTERY
{
	public class MagWeryfikacjaSkanKonwerter
	{
		public static List<SkanWeryfikacji> ZListyRekordow(List<MagWeryfikacjaSkan> rekordy)
		{
			if (rekordy == null || !rekordy.Any())
				return new List<SkanWeryfikacji>();

			var lista = new List<SkanWeryfikacji>();

			foreach (var magWer in rekordy)
			{
				var daneWer = ZRekordu(magWer);
				lista.Add(daneWer);
			}

			return lista;
		}

		/// <summary>
		/// Three quantities are kept separate: the typed quantity, the quantity read from the code,
		/// and the computed one stored in Ilosc.
		/// </summary>
		private static SkanWeryfikacji ZRekordu(MagWeryfikacjaSkan rekord)
		{
			if (rekord == null) throw new ArgumentNullException(nameof(rekord));

			SkanWeryfikacji skan = new SkanWeryfikacji();

			skan.Id = rekord.Id;
			skan.IdWeryfikacji = rekord.IdWer;
			skan.ZeskanowanyKod = rekord.Kod;
			skan.IdOperatora = rekord.IdUzytkownika;
			skan.WpisanaIlosc = rekord.IloscWpisana;
			skan.IloscWKodzie = rekord.IloscKod;
			skan.IloscWyliczona = rekord.Ilosc;
			skan.Towar = new DaneTowaru();
			skan.Towar.Id = rekord.IdTowaru;
			skan.Towar.Symbol = rekord.SymbolTowaru;
			skan.Towar.Nazwa = rekord.NazwaTowaru;
			skan.Towar.Jm = rekord.JmTowaru;

			return skan;
		}

		public static List<MagWeryfikacjaSkan> DoListyRekordow(List<SkanWeryfikacji> skany, long idWeryfikacji, int idUzytkownika)
		{
			// Null or empty input returns a new empty list, and a null scan in the list throws
			// ArgumentNullException.
			if (skany == null || !skany.Any())
				return new List<MagWeryfikacjaSkan>();

			var lista = new List<MagWeryfikacjaSkan>();

			foreach (var magWerSkan in skany)
			{
				var rekord = DoRekordu(magWerSkan, idWeryfikacji, idUzytkownika);
				lista.Add(rekord);
			}

			return lista;
		}

		/// <summary>
		/// skan.Towar must not be null, or building the row throws NullReferenceException.
		/// </summary>
		private static MagWeryfikacjaSkan DoRekordu(SkanWeryfikacji skan, long idWeryfikacji, int idUzytkownika)
		{
			if (skan == null) throw new ArgumentNullException(nameof(skan));

			// A single timestamp is taken so the row's creation and modification times are equal.
			var teraz = DateTime.Now;

			return new MagWeryfikacjaSkan
			{
				IdWer = idWeryfikacji,
				DataUtworzenia = teraz,
				DataModyfikacji = teraz,
				IdUzytWpr = idUzytkownika,
				IdUzytMod = idUzytkownika,

				Kod = skan.ZeskanowanyKod,
				IloscWpisana = skan.WpisanaIlosc,
				IloscKod = skan.IloscWKodzie,
				Ilosc = skan.IloscWyliczona,
				IdUzytkownika = skan.IdOperatora,

				IdTowaru = skan.Towar.Id,
				SymbolTowaru = skan.Towar.Symbol,
				NazwaTowaru = skan.Towar.Nazwa,
				JmTowaru = skan.Towar.Jm
			};
		}
	}
}
