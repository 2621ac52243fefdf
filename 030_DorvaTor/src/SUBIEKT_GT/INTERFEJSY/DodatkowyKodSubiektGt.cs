/*
 * Maps one DataRow into a serializable object holding its own id, a second integer id and a code
 * string, read from fixed kk_ columns.
 */
namespace DorvaTor.SUBIEKT_GT.INTERFEJSY {
	[System.Serializable]
	public class DodatkowyKodSubiektGt {
		public DodatkowyKodSubiektGt() {
		}

		public int Id { get; set; }
		public int IdTowaru { get; set; }
		public string Kod { get; set; }

		/// <summary>
		/// Both id columns must hold values convertible to int, and a DBNull or a missing column
		/// throws; the code column is taken through ToString.
		/// </summary>
		public static DodatkowyKodSubiektGt Konwertuj(System.Data.DataRow wiersz) {
			return new DodatkowyKodSubiektGt {
				Id = System.Convert.ToInt32(wiersz["kk_Id"]),
				IdTowaru = System.Convert.ToInt32(wiersz["kk_IdTowar"]),
				Kod = wiersz["kk_Kod"].ToString()
			};
		}
	}
}
