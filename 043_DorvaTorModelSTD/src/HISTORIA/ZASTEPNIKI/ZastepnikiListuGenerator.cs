/*
 * Builds placeholder lists from the members that EnumExtension.GetList returns for
 * ZastepnikListEnum or ZastepnikPaczkiEnum, wrapping each member name in #$ and $#. For example,
 * NumerListu becomes #$NumerListu$#, and its description comes from GetOpis. Each call builds a
 * new list.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.HISTORIA.ZASTEPNIKI
{
	public class ZastepnikiListuGenerator
	{
		private readonly string _prefix;
		private readonly string _sufix;

		public ZastepnikiListuGenerator()
		{
			this._prefix = "#$";
			this._sufix = "$#";
		}

		public List<ZastepnikListu> DlaListu()
		{
			return EnumExtension.GetList<ZastepnikListEnum>()
				.Select(x => 
					new ZastepnikListu()
					{
						Zastepnik = x,
						Wartosc = this._prefix + x.ToString() + this._sufix,
						Opis = x.GetOpis()
					}).ToList();

		}

		public List<ZastepnikListu> DlaPaczki()
		{
			return EnumExtension.GetList<ZastepnikPaczkiEnum>()
				.Select(x =>
					new ZastepnikListu()
					{
						Zastepnik = x,
						Wartosc = this._prefix + x.ToString() + this._sufix,
						Opis = x.GetOpis()
					}).ToList();
		}

	}
}
