/*
 * Turns one database row into a ListaWysylkowaSello shipping list, reading columns through the
 * names in KolumnyDostawca.
 */
using DorvaTor.SELLO.MODEL;
using System;

namespace DorvaTor.SELLO.KONWERTERY
{
	public static class WierszDoListasWysylkowaKonwerter
	{
		public static ListaWysylkowaSello Konwertuj(System.Data.DataRow wiersz)
		{
			System.Globalization.CultureInfo cultureInfo = System.Globalization.CultureInfo.CurrentCulture;
			// Both dates must match the current culture's short date plus long time pattern, or
			// ParseExact throws. A NULL date becomes DateTime.MinValue.
			string formatDaty = cultureInfo.DateTimeFormat.ShortDatePattern + " " + cultureInfo.DateTimeFormat.LongTimePattern;
			int id = Convert.ToInt32(wiersz[KolumnyDostawca.ID].ToString());
			string symbol = wiersz[KolumnyDostawca.SYMBOL].ToString();
			DateTime dataUtworzenia = wiersz[KolumnyDostawca.DATA_UTW] != DBNull.Value ? DateTime.ParseExact(wiersz[KolumnyDostawca.DATA_UTW].ToString(), formatDaty, cultureInfo) : DateTime.MinValue;
			DateTime dataWyslania = wiersz[KolumnyDostawca.DATA_WYSY] != DBNull.Value ? DateTime.ParseExact(wiersz[KolumnyDostawca.DATA_WYSY].ToString(), formatDaty, cultureInfo) : DateTime.MinValue;
			int idDostawa = wiersz[KolumnyDostawca.DOSTAWCA_ID] != DBNull.Value ? Convert.ToInt32(wiersz[KolumnyDostawca.DOSTAWCA_ID].ToString()) : 0;
			string nazwaDostawcy = wiersz[KolumnyDostawca.DOSTAWCA].ToString();
			// A NULL item count becomes 0. A value outside the Int16 range makes Convert.ToInt16
			// throw.
			int pozycji = wiersz[KolumnyDostawca.ILOSC] == DBNull.Value ? 0 : Convert.ToInt16(wiersz[KolumnyDostawca.ILOSC].ToString());
			return new ListaWysylkowaSello(id, symbol, dataUtworzenia, dataWyslania, idDostawa, nazwaDostawcy, pozycji);
		}
	}
}
