/*
 * Reads and soft-deletes collection payments held in the WPLATY_POBRANIA table, and defines a
 * small holder for a database update step. The read method builds one SQL query that joins each
 * active payment to its list and to the users who entered and last changed it, then turns every
 * returned row into a display object. The two delete methods never remove rows: they set
 * CZY_AKTYWNY to '0', which hides those payments from later reads, and record who made the change
 * and when.
 */
using FirebirdSql.Data.FirebirdClient;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.POBRANIA;
using DorvaTor.Model.RAPORTY;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.ModelSTD;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DorvaTor.Model.HISTORIA
{
    public partial class Historia : HistoriaPp,
        ILogowanieUzytkownika,
        IUzytkownicyPoLoginie,
        IUzytkownicyPoPinie,
        IUzytkownicyPoKodzie,
        IHistoriaUprawnienia,
        IBazaDostaw,
        IHistoriaSlowniki,
        ModelSTD.HISTORIA.INTERFEJSY.IHistoriaSlownikiOdczyt,
        IHistoriaStawkiPodatkow,
        IHistoriaKraje,
        IhistoriaPobieranieKrajow,
        IHistoriaSlownikPaczek,
        IHistoriaList,
        ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien,
        Model.INTERFEJSY.IHistoriaStatusow,
        IZmianaStatusuNaZamkniety,
        IHistoriaDodanieStatusuCmd,
        IRepozytoriumRaportow,
        IZarzadzanieRaportami,
        IHistoriaPatronService,
        Model.INTERFEJSY.IHistoriaInPostService,
        IHistoriaDpd,
        Model.INTERFEJSY.IHistoriaRozliczeniaPobran,
        IUsuwanieListu,
        ModelSTD.INTERFEJSY.IPobieraListyHistoryczneDoPowiadomien,
        IHistoriaDaneUzytkownika,
        IHistoriaDaneDoRozliczeniaPobrania,
        IHistoriaStanyHistoryczne,
        IHistoriaZapisStanow,
        IPocztaWyszukiwaniePlacowek,
        IHistoriaManifest
    {
        public List<WplataPobraniaDoWyswietlenia> PobierzWplatyPobrania(DateTime dataOd, DateTime dataDo)
        {
            StringBuilder sb = new StringBuilder();

            // Payment columns keep their own names, while the joined columns get L_, UW_ and UM_
            // prefixes so that the two joins on the same user table do not produce clashing column
            // names.
            sb.Append("SELECT w." + "" + "*, ");

            sb.AppendLine("l.NUMER_LP AS L_NUMER_LP,");
            sb.AppendLine("l.POBRANIE_KWOTA AS L_POBRANIE_KWOTA,");
            sb.AppendLine("l.DATA_EKSPORTU AS L_DATA_EKSPORTU,");
            sb.AppendLine("l.DATA_ZAMKNIECIA AS L_DATA_ZAMKNIECIA,");
            sb.AppendLine("l.DATA_WYSTAPIENIA_STATUSU AS L_DATA_WYSTAPIENIA_STATUSU,");
            sb.AppendLine("l.SYMBOL_STATUSU AS L_SYMBOL_STATUSU,");
            sb.AppendLine("l.METODA_EKSPORTU AS L_METODA_EKSPORTU,");

            sb.AppendLine(" uw.ID AS UW_ID,");
            sb.AppendLine(" uw.LOGIN AS UW_LOGIN,");
            sb.AppendLine(" uw.IMIE AS UW_IMIE,");
            sb.AppendLine(" uw.NAZWISKO AS UW_NAZWISKO,");

            sb.AppendLine(" um.ID AS UM_ID,");
            sb.AppendLine(" um.LOGIN AS UM_LOGIN,");
            sb.AppendLine(" um.IMIE AS  UM_IMIE,");
            sb.AppendLine(" um.NAZWISKO AS UM_NAZWISKO ");

            sb.AppendLine("FROM WPLATY_POBRANIA w ");

            // Outer joins keep a payment in the result even when its list or either user is
            // absent; the joined columns then come back null.
            sb.AppendLine(" LEFT OUTER JOIN LIST l ON (w.ID_LIST = l.ID)");
            sb.AppendLine(" LEFT OUTER JOIN UZYTKOWNIK uw ON (w.ID_UZYT_WPR = uw.ID)");
            sb.AppendLine(" LEFT OUTER JOIN UZYTKOWNIK um ON (w.ID_UZYT_MOD = um.ID)");

            sb.AppendLine("WHERE w.CZY_AKTYWNY = '1'");

            // DateTime.MinValue and DateTime.MaxValue mean no bound, so that side of the range
            // adds no condition.
            if (dataOd > DateTime.MinValue)
            {
                // The date is written month first with no zero padding, so the fifth of March
                // becomes 3/5/ followed by the year. The start bound is taken from midnight and
                // the end bound runs to 23:59:59, so both days are included whole.
                sb.AppendLine(string.Format(" AND w.DATA_WPLATY >= '{0}/{1}/{2} 00:00:00'", dataOd.Month, dataOd.Day, dataOd.Year));
            }

            if (dataDo < DateTime.MaxValue)
            {
                sb.AppendLine(string.Format(" AND w.DATA_WPLATY <= '{0}/{1}/{2} 23:59:59'", dataDo.Month, dataDo.Day, dataDo.Year));
            }

            sb.AppendLine(" ORDER BY w.ID DESC");

            // A null result or a result with no rows gives an empty list, not null.
            var dt = Baza.UruchomQuery(sb.ToString());

            var listaWplat = new List<WplataPobraniaDoWyswietlenia>();
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Kultura is passed so the converter can read culture-dependent values in the
                    // row.
                    var wplata = WplataPobraniaDoWyswietlenia.Konwertuj(dr, Kultura);
                    listaWplat.Add(wplata);
                }
            }

            return listaWplat;
        }

        public bool UsunWplatyPobrania(List<int> idWplat, int idUzytkownika)
        {
            // A null or empty id list is rejected before any SQL is built, because an empty IN
            // clause is not valid SQL.
            if (idWplat == null || idWplat.Count == 0)
                throw new ArgumentException("Musi być podany conajmniej jeden identyfikator wpłaty do usunięcia");

            // Zero is an allowed user id; only negative values are rejected.
            if (idUzytkownika < 0)
                throw new ArgumentException("ID użytkownika musi być większe lub równe zero", "idUzytkownika");

            var command = new FbCommand("UPDATE WPLATY_POBRANIA SET CZY_AKTYWNY = '0', ID_UZYT_MOD = @ID_UZYT_MOD, DATA_MODYFIKACJI = cast('NOW' as timestamp) WHERE ID IN (" + ModelSTD.UTILS.Laczenie.ZlaczKlauzuleIN(idWplat) + ")");
            command.Parameters.AddWithValue("ID_UZYT_MOD", idUzytkownika);

            var wynik = Baza.UruchomNonQuery(command);
            // True when at least one payment was marked inactive; ids that match no row are simply
            // skipped.
            return wynik > 0;
        }

        public bool UsunWplatePobrania(int idWplaty, int idUzytkownika)
        {
            // A single payment id must be positive, which is stricter than the check on the user
            // id.
            if (idWplaty <= 0)
                throw new ArgumentException("Id wpłaty musi być większe do zera", "idWplaty");

            if (idUzytkownika < 0)
                throw new ArgumentException("ID użytkownika musi być większe lub równe zero", "idUzytkownika");

            var command = new FbCommand("UPDATE WPLATY_POBRANIA SET CZY_AKTYWNY = '0', ID_UZYT_MOD = @ID_UZYT_MOD, DATA_MODYFIKACJI = cast('NOW' as timestamp) WHERE ID = @ID");
            command.Parameters.AddWithValue("ID", idWplaty);
            command.Parameters.AddWithValue("ID_UZYT_MOD", idUzytkownika);
            var wynik = Baza.UruchomNonQuery(command);
            return wynik > 0;

        }



    }

    /// <summary>
    /// Holds the version range an update covers and the statements it runs; the constructor stores
    /// them without checking them.
    /// </summary>
    public class AktualizacjaBazy
    {
        public AktualizacjaBazy(int wersjaOd, int wersjaDo, List<string> aktualizacje)
        {
            this.wersjaDo = wersjaDo;
            WersjaOd = wersjaOd;
            Aktualizacje = aktualizacje;
        }

        public int WersjaOd { get; private set; }
        public int wersjaDo { get; private set; }
        public List<String> Aktualizacje { get; private set; }
    }
}
