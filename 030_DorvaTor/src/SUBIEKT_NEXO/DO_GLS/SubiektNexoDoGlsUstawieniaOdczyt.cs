/*
 * Loads the GLS export settings for Subiekt nexo from one of two XML files, picked by export
 * method: the courier file for Gls and the parcel-shop file for GlsPlShopDelivery.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SUBIEKT_NEXO.DO_GLS
{
	public static class SubiektNexoDoGlsUstawieniaOdczyt
	{
		const string NAZWA_PLIKU_KURIER = "subiekt_nexo_gls_ustawienia.xml";
		const string NAZWA_PLIKU_PUNKT = "subiekt_nexo_gls_parcelshop_ustawienia.xml";

		public static SubiektNexoDoGlsUstawienia Get(IBazaUstawienPlikowych baza, MetodaEksportuEnum metoda)
		{
			switch(metoda)
			{
				case MetodaEksportuEnum.Gls:
					var ustawieniaKurier = baza.ZPliku<SubiektNexoDoGlsUstawienia>(NAZWA_PLIKU_KURIER);
					// Stores the source file name on the loaded object. The GlsPlShopDelivery
					// branch does the same with its own file.
					ustawieniaKurier.NazwaPliku = NAZWA_PLIKU_KURIER;
					return ustawieniaKurier;
				case MetodaEksportuEnum.GlsPlShopDelivery:
					var ustawieniaPunkt = baza.ZPliku<SubiektNexoDoGlsUstawienia>(NAZWA_PLIKU_PUNKT);
					ustawieniaPunkt.NazwaPliku = NAZWA_PLIKU_PUNKT;
					return ustawieniaPunkt;
				default:
					// Any other export method has no settings file here, so the call throws
					// instead of returning null.
					throw new Exception($"Nie można ustalić nazwy pliku ustawień dla Subiekta nexo dla metody {metoda}");
			}
		}
	}
}
