/*
 * Reads and writes postal-code exclusion rules in table SLO_WYKL_KOD_POCZT through the database
 * object of the injected general history, building SQL text by hand. Reads join the country table
 * to add country code and name and return only active rows. Deletion is a soft delete that clears
 * CZY_AKTYWNY, while update sets it back to active. Allowed export methods are stored in one text
 * column as enum names joined by SeparatorMetod and split back on read, and ZabezpieczTekst
 * doubles apostrophes in free-text values placed inside quotes.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SLOWNIKI.ENUMS;
using DorvaTor.Model.SLOWNIKI.INTERFEJSY;
using System.Collections.Generic;
using System;
using System.Data;
using System.Linq;
using System.Text;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.SLOWNIKI
{
    public class HistoriaWykluczeniaKodowPocztowych : IHistoriaSlownikWykluczenKodowPocztowych, IHistoriaWyszukanieWSlownikuWykluczenKodowPocztowych
    {
        /// <summary>
        /// Polacz and Rozlacz must share this character, or stored method lists would not split
        /// back into the same values.
        /// </summary>
        private const char SeparatorMetod = ';';
        IHistoriaOgolna _ogolna;

        public HistoriaWykluczeniaKodowPocztowych(IHistoriaOgolna ogolna)
        {
            _ogolna = ogolna;
        }


        public List<WyswietlanaWartoscSlownikaWykluczenKodowPocztowych> PobierzWartosci()
        {
            // An empty country code means no country filter, so this returns every active rule.
            return PobierzWartosci(string.Empty);
        }

        public List<WyswietlanaWartoscSlownikaWykluczenKodowPocztowych> PobierzWartosci(string kodKraju)
        {
            string query = "SELECT sw.*, \r\n                " +
                           "k.KOD AS K_KOD, k.NAZWA AS K_NAZWA  \r\n                " +
                           "FROM SLO_WYKL_KOD_POCZT sw \r\n                " +
                           "LEFT OUTER JOIN SLO_KRAJ k ON (sw.ID_KRAJU = k.ID) \r\n                " +
                           "WHERE sw.CZY_AKTYWNY = '1' ";

            // Example: kodKraju "PL" appends AND k.KOD = 'PL', while a blank or whitespace-only
            // code adds no condition.
            if (!string.IsNullOrWhiteSpace(kodKraju))
            {
                query += " AND k.KOD = '" + ZabezpieczTekst(kodKraju) + "'";
            }


            var wynik = _ogolna.Baza.UruchomQuery(query);
            // A null result and a result with zero rows both fall through to a new empty list, so
            // callers never receive null.
            if (wynik != null && wynik.Rows.Count > 0)
            {
                List<WyswietlanaWartoscSlownikaWykluczenKodowPocztowych> zwracam = new List<WyswietlanaWartoscSlownikaWykluczenKodowPocztowych>();
                foreach (DataRow item in wynik.Rows)
                {
                    // Convert.ToInt32 throws on a NULL ID or ID_KRAJU, so every active row must
                    // have both. A NULL OPERACJA is read as Blokada.
                    var wyswietlanaWartoscSlownika = new WyswietlanaWartoscSlownikaWykluczenKodowPocztowych
                    {
                        Id = Convert.ToInt32(item["ID"]),
                        CzyAktywna = item["CZY_AKTYWNY"].ToString() == "1",
                        IdKraju = Convert.ToInt32(item["ID_KRAJU"]),
                        KodKraju = item["K_KOD"].ToString(),
                        NazwaKraju = item["K_NAZWA"].ToString(),
                        Nazwa = item["NAZWA"].ToString(),
                        KodOd = item["KOD_OD"].ToString(),
                        KodDo = item["KOD_DO"].ToString(),
                        Operacja = item["OPERACJA"] == DBNull.Value ? RodzajOperacjiPrzyWeryfikacjiKodu.Blokada : (RodzajOperacjiPrzyWeryfikacjiKodu)Convert.ToInt16(item["OPERACJA"]),
                        TrescDlaUzytkownika = item["KOMUNIKAT"].ToString(),
                        DopuszczalneMetody = Rozlacz(item["METODY"].ToString())
                    };

                    zwracam.Add(wyswietlanaWartoscSlownika);
                }

                return zwracam;
            }

            return new List<WyswietlanaWartoscSlownikaWykluczenKodowPocztowych>();
        }

        public int DodajWartosc(WartoscSlownikaWykluczenKodowPocztowych nowaWartosc, int idUzytkownika)
        {

            // The id is drawn from the generator before the insert, so it is consumed even when no
            // row ends up written.
            int newId = _ogolna.Baza.GenerujId("GEN_SLO_WYKL_KOD_POCZT_ID");

            StringBuilder queryBuild = new StringBuilder();
            queryBuild.AppendLine("INSERT INTO SLO_WYKL_KOD_POCZT(ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, CZY_AKTYWNY, NAZWA, KOMUNIKAT, OPERACJA, ID_KRAJU, KOD_OD, KOD_DO, METODY)  VALUES( ");
            queryBuild.AppendLine($"{newId} , ");
            // Creation and modification stamps both get the server's current time, and the
            // creating user is recorded as both creator and modifier.
            queryBuild.AppendLine("CAST('NOW' AS TIMESTAMP) , ");
            queryBuild.AppendLine("CAST('NOW' AS TIMESTAMP) , ");
            queryBuild.AppendLine($"{idUzytkownika} , ");
            queryBuild.AppendLine($"{idUzytkownika} , ");
            queryBuild.AppendLine($"'1' , ");
            queryBuild.AppendLine("'" + ZabezpieczTekst(nowaWartosc.Nazwa) + "' , ");
            queryBuild.AppendLine("'" + ZabezpieczTekst(nowaWartosc.TrescDlaUzytkownika) + "' , ");
            queryBuild.AppendLine($"{(int)nowaWartosc.Operacja}, ");
            queryBuild.AppendLine($"{nowaWartosc.IdKraju}, ");
            queryBuild.AppendLine("'" + ZabezpieczTekst(nowaWartosc.KodOd) + "', ");
            queryBuild.AppendLine("'" + ZabezpieczTekst(nowaWartosc.KodDo) + "', ");
            // DopuszczalneMetody must not be null, since Polacz enumerates it; an empty list
            // stores an empty string, which Rozlacz reads back as an empty list.
            string metody = Polacz(nowaWartosc.DopuszczalneMetody);
            queryBuild.AppendLine("'" + metody + "');");
            int ilosc = _ogolna.Baza.UruchomNonQuery(queryBuild.ToString());
            // The new id is returned only when the insert affected a row; otherwise the result is
            // 0.
            if (ilosc > 0)
            {
                return newId;
            }
            return 0;
        }



        public bool AktualizujWartosc(int idWartosci, WartoscSlownikaWykluczenKodowPocztowych nowaWartosc, int idUzytkownika)
        {
            StringBuilder queryBuild = new StringBuilder();
            queryBuild.AppendLine("UPDATE SLO_WYKL_KOD_POCZT SET");
            queryBuild.AppendLine("DATA_MODYFIKACJI = CAST('NOW' AS TIMESTAMP) , ");
            queryBuild.AppendLine($"ID_UZYT_MOD = {idUzytkownika} , ");
            // Writing CZY_AKTYWNY = '1' means updating a soft-deleted id brings that rule back
            // into PobierzWartosci results.
            queryBuild.AppendLine($"CZY_AKTYWNY = '1' , ");
            queryBuild.AppendLine("NAZWA = '" + ZabezpieczTekst(nowaWartosc.Nazwa) + "' , ");
            queryBuild.AppendLine("KOMUNIKAT = '" + ZabezpieczTekst(nowaWartosc.TrescDlaUzytkownika) + "' , ");
            queryBuild.AppendLine($"OPERACJA = {(int)nowaWartosc.Operacja}, ");
            queryBuild.AppendLine($"ID_KRAJU = {nowaWartosc.IdKraju}, ");
            queryBuild.AppendLine("KOD_OD = '" + ZabezpieczTekst(nowaWartosc.KodOd) + "', ");
            queryBuild.AppendLine("KOD_DO = '" + ZabezpieczTekst(nowaWartosc.KodDo) + "',");
            string metody = Polacz(nowaWartosc.DopuszczalneMetody);
            queryBuild.AppendLine("METODY= '" + metody + "'");
            queryBuild.AppendLine("WHERE ID = " + idWartosci.ToString());

            // Every column is overwritten, and the result is true only if a row with idWartosci
            // exists, judged by the affected row count.
            int ilosc = _ogolna.Baza.UruchomNonQuery(queryBuild.ToString());
            if (ilosc > 0)
            {
                return true;
            }
            return false;
        }



        private string Polacz(List<MetodaEksportuEnum> metody)
        {
            // Uses enum names, not numbers: values X and Y become "X;Y".
            return String.Join(SeparatorMetod.ToString(), metody.Select(x => x.ToString()));
        }

        private List<MetodaEksportuEnum> Rozlacz(string polaczoneMetody)
        {
            if (string.IsNullOrWhiteSpace(polaczoneMetody))
            {
                return new List<MetodaEksportuEnum>();
            }
            // Parts that are not a valid enum name or number, such as the empty part in "X;;Y",
            // are dropped instead of failing the read.
            var split = polaczoneMetody.Split(SeparatorMetod);
            List<MetodaEksportuEnum> zwracam = new List<MetodaEksportuEnum>();
            foreach (var item in split)
            {
                if (Enum.TryParse(item, out MetodaEksportuEnum wynik))
                {
                    zwracam.Add(wynik);
                }
            }
            return zwracam;
        }

        private static string ZabezpieczTekst(string wartosc)
        {
            // Doubles each apostrophe so the value stays one SQL string literal, turning it's into
            // it''s; null stays null and, placed between quotes, becomes ''.
            return wartosc?.Replace("'", "''");
        }


        /// <summary>
        /// Soft delete: the row stays and only the active flag and modification stamp change, so
        /// PobierzWartosci stops returning it while AktualizujWartosc would reactivate it.
        /// </summary>
        public bool UsunWartosc(int idWartosci, int idUzytkownika)
        {
            StringBuilder queryBuild = new StringBuilder();
            queryBuild.AppendLine("UPDATE SLO_WYKL_KOD_POCZT SET");
            queryBuild.AppendLine("DATA_MODYFIKACJI = CAST('NOW' AS TIMESTAMP) , ");
            queryBuild.AppendLine($"ID_UZYT_MOD = {idUzytkownika} , ");
            queryBuild.AppendLine($"CZY_AKTYWNY = '0'  ");
            queryBuild.AppendLine("WHERE ID = " + idWartosci.ToString());

            int ilosc = _ogolna.Baza.UruchomNonQuery(queryBuild.ToString());
            if (ilosc > 0)
            {
                return true;
            }
            return false;
        }
    }
}
