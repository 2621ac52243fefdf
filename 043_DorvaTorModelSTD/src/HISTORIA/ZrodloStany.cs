/*
 * Builds Firebird SQL text for the ZRODLO_STAN table and returns it for the caller to run. The
 * insert overloads chain down to the eight-argument form, filling ID_POWIADOMIENIA, ID_KOMPLETACJI
 * and the ignored flag with 0, 0 and false. The update methods change type, active flag and
 * modifying user, selecting rows by notification or kompletacja id. Insert dates are formatted
 * here with the constructor's format and culture, while updates let the database stamp the
 * modification time.
 */
using DorvaTor.ModelSTD.BAZY.FIREBIRD;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DorvaTor.ModelSTD.HISTORIA
{
	public class ZrodloStany
	{
		private readonly String _formatDaty;
		private readonly CultureInfo _kultura;

		/// <summary>
		/// formatDaty and kultura must produce a date literal the database accepts, because both
		/// date columns of every insert use them.
		/// </summary>
		public ZrodloStany(string formatDaty, CultureInfo kultura)
		{
			this._formatDaty = formatDaty;
			this._kultura = kultura;
		}

		public string PrzygotujInsert(DaneZrodla zrodlo, DateTime obecnaData, int idUzytkownika, TypStanuRekorduZrodlowego typStanu, long idListu)
		{
			return PrzygotujInsert(zrodlo, obecnaData, idUzytkownika, typStanu, idListu, 0);
		}

		public string PrzygotujInsert(DaneZrodla zrodlo, DateTime obecnaData, int idUzytkownika, TypStanuRekorduZrodlowego typStanu, long idListu, int idPowiadomienia)
		{
			return PrzygotujInsert(zrodlo, obecnaData, idUzytkownika, typStanu, idListu, idPowiadomienia, 0);
		}

		public string PrzygotujInsert(DaneZrodla zrodlo, DateTime obecnaData, int idUzytkownika, TypStanuRekorduZrodlowego typStanu, long idListu, int idPowiadomienia, int idKompletacji)
		{
			return PrzygotujInsert(zrodlo, obecnaData, idUzytkownika, typStanu, idListu, idPowiadomienia, idKompletacji, false);
		}

		public string PrzygotujInsert(DaneZrodla zrodlo, DateTime obecnaData, int idUzytkownika, TypStanuRekorduZrodlowego typStanu, long idListu, int idPowiadomienia, int idKompletacji, bool czyIgnorowany)
		{
			var sb = new StringBuilder();
			// The value lines below must stay in the same order as these seventeen columns, so a
			// new column needs its value at the matching position.
			sb.AppendLine("INSERT INTO ZRODLO_STAN(ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, CZY_AKTYWNY, TYP, PMS, ID_PMS, NUMER_PMS, NAZWA_BAZY_PMS, CZY_IGNOROWANY, ID_LIST, ID_PMS_LI, CZY_PRZETWORZONY, ID_POWIADOMIENIA, ID_KOMPLETACJI) "
				+ " VALUES( ");
			// The ID comes from the GEN_ZRODLO_STAN_ID generator, advanced by one inside the
			// statement.
			sb.AppendLine("gen_id(GEN_ZRODLO_STAN_ID, 1),");
			// Creation and modification dates get the same obecnaData, and the same user id fills
			// both user columns.
			sb.AppendLine("'" + obecnaData.ToString(this._formatDaty, this._kultura) + "',");
			sb.AppendLine("'" + obecnaData.ToString(this._formatDaty, this._kultura) + "',");
			sb.AppendLine($"{idUzytkownika},");
			sb.AppendLine($"{idUzytkownika},");
			// New rows start active ('1') and, further down, with CZY_PRZETWORZONY set to '0'.
			sb.AppendLine("'" + "1'" + ",");
			sb.AppendLine($"{(int)typStanu},");
			sb.AppendLine($"{(int)zrodlo.Rodzaj},");
			// Text values pass through FirebirdService.Escape before being wrapped in quotes; the
			// database name call also passes 80.
			sb.AppendLine("'" + FirebirdService.Escape(zrodlo.Id) + "',");
			sb.AppendLine("'" + FirebirdService.Escape(zrodlo.Numer) + "',");
			sb.AppendLine("'" + FirebirdService.Escape(zrodlo.NazwaBazy, 80) + "',");
			sb.AppendLine("'" + FirebirdBool.Bool(czyIgnorowany) + "',");
			sb.AppendLine($"{idListu},");
			long idPmsLi = 0;
			// ID_PMS_LI holds the id as a number only for source kinds listed by
			// ZrodlaLiczbowe.Get(), and stays 0 otherwise; long.Parse throws when such an Id, for
			// example "12A", is not an integer within long range.
			if (ZrodlaLiczbowe.Get().Contains(zrodlo.Rodzaj))
			{
				idPmsLi = long.Parse(zrodlo.Id);
			}
			sb.AppendLine($"{idPmsLi},");
			sb.AppendLine("'0',");

			sb.AppendLine($"{idPowiadomienia} ,");
			sb.AppendLine($"{idKompletacji} );");
			return sb.ToString();
		}

		/// <summary>
		/// Sets TYP to WyslanoPowiadomienie on every row with this ID_POWIADOMIENIA, stamped with
		/// the database's current time.
		/// </summary>
		public string UpdatePowiadomieniaWyslane(int idPowiadomienia, int idUzytkownika)
		{
			return string.Format("UPDATE ZRODLO_STAN SET" + "\r\n"
				+ "TYP = {0}," + "\r\n"
				+ "DATA_MODYFIKACJI =cast('Now' as timestamp)," + "\r\n"
				+ "ID_UZYT_MOD = {1} " + "\r\n"
				+ "WHERE ID_POWIADOMIENIA = {2}", (short)TypStanuRekorduZrodlowego.WyslanoPowiadomienie,
				idUzytkownika,  
				idPowiadomienia);
		}

		/// <summary>
		/// Marks rows inactive instead of removing them, so the rows stay in the table.
		/// </summary>
		public string DeletePowiadomienie(int idPowiadomienia, int idUzytkownika)
		{
			return string.Format("UPDATE ZRODLO_STAN SET" + "\r\n"
				+ "CZY_AKTYWNY = '0'," + "\r\n"
				+ "DATA_MODYFIKACJI =cast('Now' as timestamp)," + "\r\n"
				+ "ID_UZYT_MOD = {0}  "+ "\r\n"
				+ "WHERE ID_POWIADOMIENIA = {1}", idUzytkownika, idPowiadomienia);
		}
		/// <summary>
		/// Sets every row with this ID_KOMPLETACJI to type StatusKompletacji and sets its active
		/// flag from czyAktywna.
		/// </summary>
		public string UpdateKompletacja(int idKompletacji, int idUzytkownika, bool czyAktywna)
		{
			return string.Format("UPDATE ZRODLO_STAN SET" + "\r\n"
				+ "TYP = {0}," + "\r\n"
				+ "DATA_MODYFIKACJI =cast('Now' as timestamp)," + "\r\n"
				+ "ID_UZYT_MOD = {1}," + "\r\n"
				+ "CZY_AKTYWNY = {2} " + "\r\n"
				+ "WHERE ID_KOMPLETACJI= {3}", new object[] { (short)TypStanuRekorduZrodlowego.StatusKompletacji,
				idUzytkownika,
				FirebirdBool.Bool(czyAktywna),
				idKompletacji});
		}

		public string DeleteKompletacja(int idKompletacji, int idUzytkownika)
		{
			return string.Format("UPDATE ZRODLO_STAN SET" + "\r\n"
				+ "CZY_AKTYWNY = '0'," + "\r\n"
				+ "DATA_MODYFIKACJI =cast('Now' as timestamp)," + "\r\n"
				+ "ID_UZYT_MOD = {0}  " + "\r\n"
				+ "WHERE ID_KOMPLETACJI= {1}", idUzytkownika, idKompletacji);
		}

		/// <summary>
		/// Records an ignored row with the current time, type Ogolny, no list, notification or
		/// kompletacja id, and CZY_IGNOROWANY true.
		/// </summary>
		public string PrzygotujInsertIgnorowania(DaneZrodla daneRekorduPms, int idUzytkownika)
		{
			return this.PrzygotujInsert(daneRekorduPms, DateTime.Now, idUzytkownika, TypStanuRekorduZrodlowego.Ogolny, 0, 0, 0, true);
		}
	}
}
