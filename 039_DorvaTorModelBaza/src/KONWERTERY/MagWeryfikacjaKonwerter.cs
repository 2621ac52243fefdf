/*
 * Converts verification headers between database rows (MagWeryfikacja) and NaglowekWeryfikacji
 * models, in both directions. The short columns RodzajObiektu and Status are cast to and from
 * their enums, so the stored numbers must match the enum values.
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
	public class MagWeryfikacjaKonwerter
	{
		public static List<NaglowekWeryfikacji> ZListyRekordow(List<MagWeryfikacja> rekordy)
		{
			if (rekordy == null || !rekordy.Any())
				return new List<NaglowekWeryfikacji>();

			var lista = new List<NaglowekWeryfikacji>();

			foreach (var magWer in rekordy)
			{
				var daneWer = ZRekordu(magWer);
				lista.Add(daneWer);
			}

			return lista;
		}

		public static NaglowekWeryfikacji ZRekordu(MagWeryfikacja rekord)
		{
			if (rekord == null) throw new ArgumentNullException(nameof(rekord));

			// The enum casts do not check range, so a stored number with no matching member is
			// kept as that raw number.
			return new NaglowekWeryfikacji
			{
				Id = rekord.Id,
				RodzajObiektu = (RodzajWeryfikowanegoObiektu)rekord.RodzajObiektu,
				IdObiektu = rekord.IdObiektu,
				NumerObiektu = rekord.NumerObiektu,
				IdOperatora = rekord.IdUzytkownika,
				Status = (StatusWeryfikacjiObiektu)rekord.Status,
			};
		}

		/// <summary>
		/// Builds a row for insert and leaves Id unset. The caller's idUzytkownika fills both the
		/// author and modifier columns. IdUzytkownika takes the header's operator, who can be a
		/// different user.
		/// </summary>
		public static MagWeryfikacja DoNowegoRekordu(NaglowekWeryfikacji naglowek, int idUzytkownika)
		{
			if (naglowek == null) throw new ArgumentNullException(nameof(naglowek));

			return new MagWeryfikacja
			{
				DataUtworzenia = DateTime.Now,
				DataModyfikacji = DateTime.Now,

				IdUzytWpr = idUzytkownika,
				IdUzytMod = idUzytkownika,

				IdUzytkownika = naglowek.IdOperatora,
				RodzajObiektu = (short)naglowek.RodzajObiektu,
				IdObiektu = naglowek.IdObiektu,
				NumerObiektu = naglowek.NumerObiektu,
				Status = (short)naglowek.Status
			};
		}
	}
}
