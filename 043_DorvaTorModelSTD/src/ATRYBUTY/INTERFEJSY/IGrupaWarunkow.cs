/*
 * Contract for a condition group named by NazwaGrupy, keyed by a string GuidGrupy and combining
 * its conditions by Porownanie.
 */
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY
{
	public interface IGrupaWarunkow
	{
		string NazwaGrupy { get; set; }
		string GuidGrupy { get; set; }
		SposobPorownaniaWarunkow Porownanie { get; set; }
		/// <summary>
		/// Callers read the conditions here, replace them through AktualizujWarunki and copy the
		/// whole group with Clone.
		/// </summary>
		List<IAtrybutWarunkowy> GetListaWarunkow();
		void AktualizujWarunki(List<IAtrybutWarunkowy> warunki);
		IGrupaWarunkow Clone();
	}
}
