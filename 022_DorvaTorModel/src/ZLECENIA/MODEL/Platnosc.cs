/*
 * Holds one payment record with plain auto-properties and no change notification; Konwertuj fills
 * it from a DataRow, resolving both the payment kind and the paid object's kind against one
 * caller-supplied list of dictionary values.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.SLOWNIKI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace DorvaTor.Model.ZLECENIA.MODEL
{
	public class Platnosc : IAudytowalny
	{
		/// <summary>
		/// DataWplaty defaults to the current local time, and the dictionary fields start as new
		/// objects.
		/// </summary>
		public Platnosc() {
			Audyt = new DaneAudytowe(0);
			RodzajObiektu = new WartoscSlownika();
			Rodzaj = new WartoscSlownika();
			DataWplaty = DateTime.Now;
		}
		public int ID { get; set; }
		public DaneAudytowe Audyt { get; set; }
		public int IdObiektu { get; set; }
		public WartoscSlownika RodzajObiektu { get; set; }
		public WartoscSlownika Rodzaj { get; set; }
		public decimal Kwota { get; set; }
		public DateTime DataWplaty { get; set; }

		/// <summary>
		/// Every column except CZY_AKTYWNY is converted without a DBNull check, so those columns
		/// must hold values; an unmatched dictionary ID leaves FirstOrDefault's default, and
		/// CZY_AKTYWNY is true only for the text "1".
		/// </summary>
		public static Platnosc Konwertuj(DataRow dr, List<WartoscSlownika> wartosci) {
			Platnosc platnosc = new Platnosc();
			platnosc.ID = Convert.ToInt32(dr["ID"]);
			platnosc.Audyt = new DaneAudytowe();
			platnosc.Audyt.DataUtworzenia = Convert.ToDateTime(dr["DATA_UTWORZENIA"]);
			platnosc.Audyt.DataModyfikacji = Convert.ToDateTime(dr["DATA_MODYFIKACJI"]);
			platnosc.Audyt.IdUzytkownikaWprowadzajacego = Convert.ToInt32(dr["ID_UZYT_WPR"]);
			platnosc.Audyt.IdUzytkownikaModyfikujacego = Convert.ToInt32(dr["ID_UZYT_MOD"]);
			platnosc.IdObiektu = Convert.ToInt32(dr["ID_OBIEKTU"]);
			int idRodzajuObiektu = Convert.ToInt32(dr["ID_RODZAJU_OBIEKTU"]);
			platnosc.RodzajObiektu = wartosci.Where(w => w.ID == idRodzajuObiektu).FirstOrDefault();
			int idRodzaju = Convert.ToInt32(dr["ID_RODZAJU"]);
			platnosc.Rodzaj = wartosci.Where(w => w.ID == idRodzaju).FirstOrDefault();
			platnosc.Kwota = Convert.ToDecimal(dr["KWOTA"]);
			platnosc.DataWplaty = Convert.ToDateTime(dr["DATA_WPLATY"]);
			platnosc.Audyt.CzyAktywny = dr["CZY_AKTYWNY"].ToString() == "1";
			return platnosc;

		}
	}
}
