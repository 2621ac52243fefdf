/*
 * Maps an export method to the settings kind that configures it, for the source given at
 * construction. Pometodzie filters a fixed table of (source, method, kind) rows and turns zero,
 * one or several matches into a default value, a kind or an exception. GetWszystkie rebuilds that
 * table on each call.
 */
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.View.PRZEWOZNIK.COMON
{
	internal class MetodaDoRodzajUstawienia
	{
		/// <summary>
		/// Source that every lookup is filtered by; it is fixed for the life of the instance.
		/// </summary>
		private DorvaTor.ModelSTD.COMMON.ENUMS.Zrodlo _zrodlo;

		public MetodaDoRodzajUstawienia(DorvaTor.ModelSTD.COMMON.ENUMS.Zrodlo zrodlo)
		{
			_zrodlo = zrodlo;
		}

		public RodzajUstawienia Pometodzie(MetodaEksportuEnum metoda)
		{
			var wyniki = GetWszystkie().Where(x => x.Zrodlo == _zrodlo && x.Metoda == metoda).ToList();
			// Exactly one row: for example, PRZEWOZNIK with WYSLIJ_DO_INPOST gives
			// KalkulacjaInPost.
			if (wyniki.Count == 1)
			{
				return wyniki[0].Rodzaj;
			}
			// No matching row, which is the result for every source other than PRZEWOZNIK, yields
			// the enum's default value rather than an error.
			if (wyniki.Count == 0)
			{
				return default(RodzajUstawienia);
			}

			// Several rows for one pair throw. Every row in the table has a distinct method, so
			// this needs a duplicate row to happen.
			throw new NotImplementedException($"Nie obsługiwane ustawienia dla źródła: {_zrodlo} i metody: {metoda}");
		}

		private List<MapowanieMetodyDoRodzajUstawienia> GetWszystkie()
		{
			return new List<MapowanieMetodyDoRodzajUstawienia>()
			{
				new MapowanieMetodyDoRodzajUstawienia(Zrodlo.PRZEWOZNIK, MetodaEksportuEnum.KALKULACJA_CENY_DHL, RodzajUstawienia.KalkulacjaDhl),
				new MapowanieMetodyDoRodzajUstawienia(Zrodlo.PRZEWOZNIK, MetodaEksportuEnum.KALKULACJA_CENY_PP_PALETA, RodzajUstawienia.KalkulacjaCenyPocztaPolskaPaleta),
				new MapowanieMetodyDoRodzajUstawienia(Zrodlo.PRZEWOZNIK, MetodaEksportuEnum.KALKULACJA_CENY_DPDPL, RodzajUstawienia.KalkulacjaDpd),
				new MapowanieMetodyDoRodzajUstawienia(Zrodlo.PRZEWOZNIK, MetodaEksportuEnum.KALKULACJA_CENY_GEIS, RodzajUstawienia.KalkulacjaGeis),
				new MapowanieMetodyDoRodzajUstawienia(Zrodlo.PRZEWOZNIK, MetodaEksportuEnum.KALKULACJA_CENY_GLS, RodzajUstawienia.KalkulacjaGls),
				new MapowanieMetodyDoRodzajUstawienia(Zrodlo.PRZEWOZNIK, MetodaEksportuEnum.KALKULACJA_CENY_INPOST, RodzajUstawienia.KalkulacjaInPost),
				new MapowanieMetodyDoRodzajUstawienia(Zrodlo.PRZEWOZNIK, MetodaEksportuEnum.WYSLIJ_DO_INPOST, RodzajUstawienia.KalkulacjaInPost),
				new MapowanieMetodyDoRodzajUstawienia(Zrodlo.PRZEWOZNIK, MetodaEksportuEnum.KALKULACJA_CENY_UPS, RodzajUstawienia.KalkulacjaUps)
			};
		}
	}
}
