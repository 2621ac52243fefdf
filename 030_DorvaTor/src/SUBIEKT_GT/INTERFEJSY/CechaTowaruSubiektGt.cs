/*
 * Maps one DataRow into a serializable object holding two integer ids and a name, each read from a
 * fixed column name.
 */
namespace DorvaTor.SUBIEKT_GT.INTERFEJSY {
	[System.Serializable]
	public class CechaTowaruSubiektGt {
		public CechaTowaruSubiektGt() {
		}
		public int IdTowaru { get; set; }
		public int IdCechy { get; set; }
		public string NazwaCechy { get; set; }
		/// <summary>
		/// A missing column or a DBNull value in either id column makes this throw instead of
		/// returning an object.
		/// </summary>
		public static CechaTowaruSubiektGt Konwertuj(System.Data.DataRow dr) {
			return new CechaTowaruSubiektGt {
				IdTowaru = System.Convert.ToInt32(dr["cht_IdTowar"]),
				IdCechy = System.Convert.ToInt32(dr["cht_IdCecha"]),
				NazwaCechy = dr["ctw_Nazwa"].ToString()
			};
		}
	}
}
