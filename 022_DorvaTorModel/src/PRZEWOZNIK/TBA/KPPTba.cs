/*
 * Column names for the parcel table. DataRowDoPaczkaTba.Konwertuj reads every column here except
 * ID.
 */
namespace DorvaTor.Model.PRZEWOZNIK.TBA
{

		public static class KPPTba
		{
			public static string ID = "Id";
			/// <summary>
			/// Konwertuj reads this column as the first integer passed to the PaczkaTba
			/// constructor.
			/// </summary>
			public static string LIST_ID = "LIST_ID";
			public static string NUMER_PP = "NUMER_PP";
			public static string TYP = "TYP";
			public static string WAGA = "WAGA";
			public static string DLUGOSC = "DLUGOSC";
			public static string SZEROKOSC = "SZEROKOSC";
			public static string WYSOKOSC = "WYSOKOSC";
			public static string CZY_KSZTALT = "CZY_KSZTALT";
			public static string WAGA_GABARYTOWA = "WAGA_GABARYTOWA";
			public static string NR_EXT = "NR_EXT";
		}
	}
