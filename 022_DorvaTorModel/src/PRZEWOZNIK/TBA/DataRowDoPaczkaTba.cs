/*
 * Turns one DataRow from the parcel table, addressed through the KPPTba column names, into a
 * PaczkaTba. Each value is converted from its string form, and the results go to the constructor.
 */
using System;
using System.Data;
using DorvaTor.Model.PRZEWOZNIK.TBA.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.TBA
{

	public static class DataRowDoPaczkaTba
	{
		public static PaczkaTba Konwertuj(DataRow wierszPaczki)
		{
			int id = Convert.ToInt32(wierszPaczki[KPPTba.LIST_ID].ToString());
			// The value is read as an integer and then converted: 0 becomes false and any other
			// number true, so "1" gives true. A database null becomes "" through ToString, and
			// that throws FormatException here and in the other integer parses.
			bool czyKszalt = Convert.ToBoolean(Convert.ToInt32(wierszPaczki[KPPTba.CZY_KSZTALT].ToString()));
			int dlugosc = Convert.ToInt32(wierszPaczki[KPPTba.DLUGOSC].ToString());
			string numerPp = wierszPaczki[KPPTba.NUMER_PP].ToString();
			string nrExt = wierszPaczki[KPPTba.NR_EXT].ToString();

			// The cast does not validate, so a number with no matching RodzajPaczkiTba member
			// passes through unchanged.
			RodzajPaczkiTba typ = (RodzajPaczkiTba)Convert.ToInt32(wierszPaczki[KPPTba.TYP].ToString());
			int szerokosc = Convert.ToInt32(wierszPaczki[KPPTba.SZEROKOSC].ToString());
			// decimal.Parse uses the current culture, so the column text must use that culture's
			// decimal separator, or parsing fails.
			decimal waga = decimal.Parse(wierszPaczki[KPPTba.WAGA].ToString());
			decimal wagaGabarytowa = decimal.Parse(wierszPaczki[KPPTba.WAGA_GABARYTOWA].ToString());
			int wysokosc = Convert.ToInt32(wierszPaczki[KPPTba.WYSOKOSC].ToString());

			return new PaczkaTba(id, numerPp, waga, typ, dlugosc, szerokosc, wysokosc, czyKszalt, wagaGabarytowa, nrExt);
		}
	}
}
