/*
 * Copies one customer row into a RekordOdbiorcy. NULL columns become empty strings via
 * DBNull.ToString().
 */
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.KONWERTERY
{
	public static class WierszDoRekordOdbiorcyKonwerter
	{
		public static RekordOdbiorcy Konwertuj(System.Data.DataRow wiersz)
		{
			RekordOdbiorcy odbiorca = new RekordOdbiorcy();
			odbiorca.Email = wiersz["email"].ToString();
			odbiorca.Imie = wiersz["cs_Name"].ToString();
			odbiorca.Nazwisko = wiersz["cs_Surname"].ToString();
			odbiorca.KodPocztowy = wiersz["adr_ZipCode"].ToString();
			odbiorca.Miasto = wiersz["adr_City"].ToString();
			odbiorca.Nazwa = wiersz["cs_Company"].ToString();
			odbiorca.Nick = wiersz["cs_Nick"].ToString();
			odbiorca.Telefon = wiersz["telefon"].ToString();
			odbiorca.NazwaUlicy = wiersz["adr_Address1"].ToString();
			string adres2 = wiersz["adr_Address2"].ToString();

			// The second address line is added after a space only when it is not blank, so "Main
			// 1" with an empty second line stays "Main 1".
			if (string.IsNullOrWhiteSpace(adres2) == false)
			{
				odbiorca.NazwaUlicy = odbiorca.NazwaUlicy + " " + adres2;
			}

			return odbiorca;
		}
	}
}
