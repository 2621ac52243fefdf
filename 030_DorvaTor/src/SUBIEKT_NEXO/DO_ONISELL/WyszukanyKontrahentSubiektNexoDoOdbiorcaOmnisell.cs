/*
 * Builds an OdbiorcaOmnisell recipient from a found Subiekt nexo contractor. It copies the name,
 * country code, address parts, email, phone, surname and first name one to one, with no checks and
 * no reformatting of any value.
 */
using DorvaTor.Model.PRZEWOZNIK.OMNISELL;
using DorvaTor.SUBIEKT_NEXO.MODEL;

namespace DorvaTor.SUBIEKT_NEXO.DO_ONISELL
{
	
	internal class WyszukanyKontrahentSubiektNexoDoOdbiorcaOmnisell
	{
		public static OdbiorcaOmnisell Konwertuj(WyszukanyKontrahentSubiektNexo kontrahent)
		{
			return new OdbiorcaOmnisell
			{
				NazwaFirmy = kontrahent.Nazwa,
				KodKraju = kontrahent.KodPanstwa,
				KodPocztowy = kontrahent.KodPocztowy,
				Miejscowosc = kontrahent.Miejscowosc,
				Ulica = kontrahent.Ulica,
				NumerDomu = kontrahent.NumerDomu,
				NumerLokalu = kontrahent.NumerLokalu,
				Email = kontrahent.Email,
				Telefon = kontrahent.Telefon,
				Nazwisko = kontrahent.Nazwisko,
				Imie = kontrahent.Imie
			};
		}
	}
}
