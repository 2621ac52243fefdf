/*
 * Turns a Subiekt GT contractor into a GEIS recipient. The full name is split across two name
 * fields at the 50-character limit, the address fields and the joined street line are copied, and
 * phone, e-mail and the short name go into a separate contact object.
 */
namespace DorvaTor.SUBIEKT_GT.DO_GEIS
{
	using DorvaTor.Model.UTILS;
    using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
    using DorvaTor.SUBIEKT_GT.INTERFEJSY;

	class KontrahentSubiektGtDoOdbiorcaGeis
	{
		private const int DLUGOSC_POLA_NAZWA_ODBIORCY = 50;

		public static KontrahentGeis Konwertuj(KontrahentSubiektGT kontrahent)
		{
			var adres = new AdresGeis();
			// Only names longer than the limit are split. For example, a 70-character name gives
			// Nazwa1 the first 50 characters and Nazwa2 the remaining 20. Names of 50 characters
			// or fewer leave Nazwa2 unset.
			if (kontrahent.Adres.NazwaPelna.Length > DLUGOSC_POLA_NAZWA_ODBIORCY)
			{
				adres.Nazwa1 = kontrahent.Adres.NazwaPelna.Substring(0, DLUGOSC_POLA_NAZWA_ODBIORCY);
				adres.Nazwa2 = kontrahent.Adres.NazwaPelna.Substring(DLUGOSC_POLA_NAZWA_ODBIORCY);
			}
			else
			{
				adres.Nazwa1 = kontrahent.Adres.NazwaPelna;
			}
			adres.KodKraju = kontrahent.Adres.KodKraju;
			adres.KodPocztowy = kontrahent.Adres.KodPocztowy;
			adres.Miasto = kontrahent.Adres.Miasto;            
			adres.Ulica = StringUtils.GetUlicaZNumerem(kontrahent.Adres.Ulica, kontrahent.Adres.NumerDomu, kontrahent.Adres.NumerLokalu);

			var kontakt = new KontaktGeis();
			kontakt.Telefon = kontrahent.Telefon;
			kontakt.Email = kontrahent.Email;
            // The contact name comes from Adres.Nazwa, while the recipient name lines come from
            // Adres.NazwaPelna.
            kontakt.Nazwa = kontrahent.Adres.Nazwa;

            return new KontrahentGeis()
			{
				KontaktOdbiorcy = kontakt,
				Odbiorca = adres
			};
		}
	}
}
