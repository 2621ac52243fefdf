/*
 * Turns a found Subiekt nexo contractor into a KontrahentPacketa by copying the name, contact and
 * address fields. Miejscowosc goes to Miasto and KodPanstwa goes to KodKraju.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA;
using DorvaTor.SUBIEKT_NEXO.MODEL;

namespace DorvaTor.SUBIEKT_NEXO.DO_PACKETA
{
	
	internal class WyszukanyKontrahentSubiektNexoDoKontrahentPacketa
	{
		public static KontrahentPacketa Konwertuj(WyszukanyKontrahentSubiektNexo kontrahent)
		{
			KontrahentPacketa kontrahentPacketa = new KontrahentPacketa();
			kontrahentPacketa.Nazwa = kontrahent.Nazwa;
			kontrahentPacketa.Email = kontrahent.Email;
			kontrahentPacketa.Telefon = kontrahent.Telefon;
			kontrahentPacketa.KodKraju = kontrahent.KodPanstwa;
			kontrahentPacketa.KodPocztowy = kontrahent.KodPocztowy;
			kontrahentPacketa.Miasto = kontrahent.Miejscowosc;
			kontrahentPacketa.Ulica = kontrahent.Ulica;
			kontrahentPacketa.NumerDomu = kontrahent.NumerDomu;
			// The flat number is not set on its own field. A non-blank NumerLokalu is joined to
			// NumerDomu with a space, so house "12" and flat "3" give "12 3". A null house number
			// gives " 3". A blank or whitespace flat leaves NumerDomu as copied.
			if (!string.IsNullOrWhiteSpace(kontrahent.NumerLokalu))
			{
				KontrahentPacketa kontrahentPacketa2 = kontrahentPacketa;
				kontrahentPacketa2.NumerDomu = kontrahentPacketa2.NumerDomu + " " + kontrahent.NumerLokalu;
			}
			return kontrahentPacketa;
		}
	}
}
