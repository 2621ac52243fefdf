/*
 * Turns user-scenario assignment rows (MagUzytScenariusz) into ScenariuszUzytkownika objects.
 * Conversion runs only from the database row to the model.
 */
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.WYDANIA.SCENARIUSZE;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.Baza.KONWERTERY
{
	public class MagUzytScenariuszKonwerter
	{
		public static List<ScenariuszUzytkownika> ZListy(List<MagUzytScenariusz> rekordy)
		{
			// Null or empty input returns a new empty list, and a null element throws in ZRekordu.
			if (rekordy == null || !rekordy.Any())
				return new List<ScenariuszUzytkownika>();

			var lista = new List<ScenariuszUzytkownika>();

			foreach (var magUzytScenariusz in rekordy)
			{
				var daneScenariusza = ZRekordu(magUzytScenariusz);
				lista.Add(daneScenariusza);
			}

			return lista;
		}

		private static ScenariuszUzytkownika ZRekordu(MagUzytScenariusz rekord)
		{
			if (rekord == null) throw new ArgumentNullException(nameof(rekord));

			// CzyAktywny is true only when the stored flag equals FirebirdBool.TRUE, and any other
			// value reads as false. MaxDok maps to MaxWydanychDokumentow.
			return new ScenariuszUzytkownika
			{
				Id = rekord.Id,
				IdUzytkownika = rekord.IdUzytkownika,
				IdScenariusza = rekord.IdScenariusza,
				CzyAktywny = rekord.CzyAktywny == FirebirdBool.TRUE,
				MaxWydanychDokumentow = rekord.MaxDok
			};
		}
	}
}
