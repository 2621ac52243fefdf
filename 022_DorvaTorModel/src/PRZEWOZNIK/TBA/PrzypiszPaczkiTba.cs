/*
 * Gives each list the parcels whose IdListu equals its ID. A list with no matching parcels gets an
 * empty list, and parcels with no matching list are dropped.
 */
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.PRZEWOZNIK.TBA
{
	public static class PrzypiszPaczkiTba
	{
		public static void DoListow(List<ListTba> listy, List<PaczkaTba> paczki)
		{
			foreach (var list in listy)
			{
				var paczkiDoListu =
					paczki.Where(pac => pac.IdListu == list.ID).ToList();

				list.SetPaczki(paczkiDoListu);
			}
		}
	}
}
