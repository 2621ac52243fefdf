/*
 * Copies stock-per-location rows (MagTowarStan) into StanTowaruWLokalizacji objects, with Miejsce
 * becoming Lokalizacja.
 */
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.WYDANIA.TOWARY;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.Baza.KONWERTERY
{
	public  class MagTowarStanKonwerter
	{
		public static List<StanTowaruWLokalizacji> ZListyRekordow(List<MagTowarStan> rekordy)
		{
			// A null or empty input gives a new empty list, not null.
			if (rekordy == null || !rekordy.Any())
				return new List<StanTowaruWLokalizacji>();

			var lista = new List<StanTowaruWLokalizacji>();

			foreach (var magTowarStan in rekordy)
			{
				var daneScenariusza = ZRekordu(magTowarStan);
				lista.Add(daneScenariusza);
			}

			return lista;
		}

		private static StanTowaruWLokalizacji ZRekordu(MagTowarStan rekord)
		{
			// A single null element in the list stops the whole conversion with
			// ArgumentNullException.
			if (rekord == null) throw new ArgumentNullException(nameof(rekord));

			return new StanTowaruWLokalizacji
			{
				Id = rekord.Id,
				IdZrodla = rekord.IdZrodla,
				IdTowaruExt = rekord.IdTowaruExt,
				Lokalizacja = rekord.Miejsce,
				Stan = rekord.Stan
			};
		}
	}
}
