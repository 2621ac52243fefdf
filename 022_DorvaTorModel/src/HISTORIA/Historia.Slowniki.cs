/*
 * Manages dictionary definitions in SLO_DEFINICJE and their values in SLO_WARTOSC. It validates
 * and inserts values, updates them, marks them inactive, reads active definitions, and saves a
 * simple dictionary with its values in one batch. Value inserts take their ID from the
 * GEN_SLO_WARTOSC_ID generator while the command is built, so the ID can be read back from the
 * command's parameter after execution. Deletion is soft: the row stays and CZY_AKTYWNY becomes
 * '0'. Validation failures and failed inserts are passed to ZglosWyjatekDodania with the object
 * serialised to text.
 */
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.SLOWNIKI;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Data;
using DorvaTor.Model.COMON;

namespace DorvaTor.Model.HISTORIA
{
    public partial class Historia
    {
        public int DodajWartoscSlownika(WartoscSlownika nowaWartosc)
        {
            // A null argument throws at once. Every later check goes through ZglosWyjatekDodania
            // with the serialised value and no command text.
            if (nowaWartosc == null) throw new InvalidOperationException("Brak obiektu do dodania");

            if (nowaWartosc.IdSlownika == 0)
            {
                ZglosWyjatekDodania("Walidacja - dodawanie wartości słownika: brak wskazania słownika", Serializacja.SerializeObjectToString(nowaWartosc), string.Empty);
            }
            if (string.IsNullOrWhiteSpace(nowaWartosc.Nazwa))
            {
                ZglosWyjatekDodania("Walidacja - Wartość słownikowa musi posiadać nazwę", Serializacja.SerializeObjectToString(nowaWartosc), string.Empty);
            }
            // Audit data is required because the insert reads the entering user, the modifying
            // user and the active flag from it.
            if (nowaWartosc.Audyt == null || nowaWartosc.Audyt.IdUzytkownikaWprowadzajacego == 0)
            {
                ZglosWyjatekDodania("Walidacja - dodawanie wartości słownika: Brak danych audytowych", Serializacja.SerializeObjectToString(nowaWartosc), string.Empty);
            }
            if (string.IsNullOrWhiteSpace(nowaWartosc.Nazwa))
            {
                ZglosWyjatekDodania("Walidacja - dodawanie wartości słownikowej: Brak nazwy", Serializacja.SerializeObjectToString(nowaWartosc), string.Empty);
            }

            var skrypt = DodajWartoscSlownikaCmd(nowaWartosc);

            // A row count below one is reported together with the SQL text of the command.
            if (Baza.UruchomNonQuery(skrypt)<1)
                ZglosWyjatekDodania("Dodawanie nowego statusu", Serializacja.SerializeObjectToString(nowaWartosc), skrypt.CommandText);

            // The ID was set when DodajWartoscSlownikaCmd drew it from the generator, so it
            // matches the inserted row. For example, if the generator yields 57, both the
            // parameter and the new row hold 57.
            return Convert.ToInt32(skrypt.Parameters["ID"].Value);
        }

        /// <summary>
        /// Performs no validation, so AktualizujSlownikProsty can add inserts of new values to the
        /// same batch as the dictionary update.
        /// </summary>
        public FbCommand DodajWartoscSlownikaCmd(WartoscSlownika nowaWartosc)
        {
            int IdSestemowe = Baza.GenerujId("GEN_SLO_WARTOSC_ID");
            FbCommand skrypt = new FbCommand(
                @"INSERT INTO SLO_WARTOSC(ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, ID_SLOWNIKA, NAZWA, OPIS, CZY_AKTYWNY)
                 VALUES(
                @ID,
                @DATA_UTWORZENIA,
                @DATA_MODYFIKACJI,
                @ID_UZYT_WPR,
                @ID_UZYT_MOD,
                @ID_SLOWNIKA,
                @NAZWA,
                @OPIS,
                @CZY_AKTYWNY);");

            skrypt.Parameters.AddWithValue("ID", IdSestemowe);
            skrypt.Parameters.AddWithValue("DATA_UTWORZENIA", DateTime.Now);
            skrypt.Parameters.AddWithValue("DATA_MODYFIKACJI", DateTime.Now);
            skrypt.Parameters.AddWithValue("ID_UZYT_WPR", nowaWartosc.Audyt.IdUzytkownikaWprowadzajacego);
            skrypt.Parameters.AddWithValue("ID_UZYT_MOD", nowaWartosc.Audyt.IdUzytkownikaModyfikujacego);
            skrypt.Parameters.AddWithValue("ID_SLOWNIKA", nowaWartosc.IdSlownika);
            skrypt.Parameters.AddWithValue("NAZWA", nowaWartosc.Nazwa);
            skrypt.Parameters.AddWithValue("OPIS", nowaWartosc.Opis);
            // The boolean becomes the integer 1 or 0 here, whereas the update commands pass the
            // text "1" or "0".
            skrypt.Parameters.AddWithValue("CZY_AKTYWNY", Convert.ToInt32(nowaWartosc.Audyt.CzyAktywny));
            return skrypt;
        }

        /// <summary>
        /// Only the dictionary reference and the value ID are checked. The row is matched by ID
        /// alone, and IdSlownika is never written by the update.
        /// </summary>
        public bool AktualizujWartoscSlownikowa(WartoscSlownika wartosc)
        {
            if (wartosc.IdSlownika == 0)
            {
                ZglosWyjatekDodania("Walidacja - aktualizacja wartości słownika: brak wskazania słownika", Serializacja.SerializeObjectToString(wartosc), string.Empty);
            }
            if (wartosc.ID == 0)
            {
                ZglosWyjatekDodania("Walidacja - aktualizacja wartości słownika: brak id wartości", Serializacja.SerializeObjectToString(wartosc), string.Empty);
            }
            
            var skrypt = AktualizujWartoscSlownikowaCmd(wartosc);
            // Returns true when at least one row matched the ID.
            var wynik = Baza.UruchomNonQuery(skrypt);

            return wynik > 0;
        }

        private FbCommand AktualizujWartoscSlownikowaCmd(WartoscSlownika wartosc)
        {
            FbCommand skrypt = new FbCommand(
                @"UPDATE SLO_WARTOSC SET
                DATA_MODYFIKACJI = @DATA_MODYFIKACJI,
                ID_UZYT_MOD = @ID_UZYT_MOD,
                NAZWA = @NAZWA,
                OPIS = @OPIS,
                CZY_AKTYWNY = @CZY_AKTYWNY
                WHERE ID = @ID");

            // The modification time comes from the caller's audit data, not from the clock, so it
            // must be set before calling.
            skrypt.Parameters.AddWithValue("DATA_MODYFIKACJI", wartosc.Audyt.DataModyfikacji);
            skrypt.Parameters.AddWithValue("ID_UZYT_MOD", wartosc.Audyt.IdUzytkownikaModyfikujacego);
            skrypt.Parameters.AddWithValue("NAZWA", wartosc?.Nazwa ?? string.Empty);
            skrypt.Parameters.AddWithValue("OPIS", wartosc?.Opis ?? string.Empty);
            skrypt.Parameters.AddWithValue("CZY_AKTYWNY", wartosc.Audyt.CzyAktywny ? "1" : "0");
            skrypt.Parameters.AddWithValue("ID", wartosc.ID);

            return skrypt;
        }

        /// <summary>
        /// Soft deletion keeps the row and changes only the active flag, the modification time and
        /// the user. The date is stored exactly as passed in.
        /// </summary>
        public bool UsunWartoscSlownikowa(int idWartosci, DateTime data, int idUzytkownika)
        {
            FbCommand skrypt = new FbCommand(
               @"UPDATE SLO_WARTOSC SET 
                CZY_AKTYWNY = '0',
                 DATA_MODYFIKACJI = @DATA_MODYFIKACJI,
                ID_UZYT_MOD = @ID_UZYT_MOD
                WHERE ID = @ID");

            skrypt.Parameters.AddWithValue("ID", idWartosci);
            skrypt.Parameters.AddWithValue("DATA_MODYFIKACJI", data);
            skrypt.Parameters.AddWithValue("ID_UZYT_MOD", idUzytkownika);

            if (Baza.UruchomNonQuery(skrypt) > 0) return true;
            return false;
        }

        public List<DorvaTor.Model.SLOWNIKI.Slownik> PobierzSlowniki()
        {
            // Only active dictionary definitions are read.
            string skrypt = "SELECT * FROM SLO_DEFINICJE WHERE CZY_AKTYWNY = '1'";
            DataTable tabela = Baza.UruchomQuery(skrypt);

            List<DorvaTor.Model.SLOWNIKI.Slownik> slowniki = new List<DorvaTor.Model.SLOWNIKI.Slownik>();
            
            if (tabela != null && tabela.Rows.Count > 0)
            {
                // Dictionary values are loaded only when at least one active dictionary exists.
                PobierzWartosciSlownikowe();
                foreach (DataRow wiersz in tabela.Rows)
                {
                    // Each row becomes a Slownik via Slownik.Konwertuj; a null or empty table
                    // yields an empty list.
                    var slownik = DorvaTor.Model.SLOWNIKI.Slownik.Konwertuj(wiersz);
                    slowniki.Add(slownik);
                }
            }

            return slowniki;
        }

        /// <summary>
        /// The dictionary header update always comes first, then one command per value: ID 0 means
        /// insert, and any other ID means update.
        /// </summary>
        public bool AktualizujSlownikProsty(DorvaTor.Model.SLOWNIKI.SlownikProsty slownik)
        {
            List<FbCommand> skrypty = new List<FbCommand>();
            skrypty.Add(AktualizujSlownikProstyCmd(slownik));
            // A null or empty value list leaves only the header update in the batch.
            if(slownik.Wartosci!=null && slownik.Wartosci.Count > 0)
            {
                foreach(WartoscSlownika str in slownik.Wartosci)
                {
                    if (str.ID == 0)
                        skrypty.Add(DodajWartoscSlownikaCmd(str));
                    else
                        skrypty.Add(AktualizujWartoscSlownikowaCmd(str));
                }
            }
            var wiersze = Baza.UruchomNonQuery(skrypty);
            return wiersze > 0;
        }

        private FbCommand AktualizujSlownikProstyCmd(DorvaTor.Model.SLOWNIKI.Slownik slownik)
        {
            // Flattens the dictionary and its audit data into the arguments AktualizujSlownikCmd
            // takes. The modification time again comes from the audit data.
            return AktualizujSlownikCmd(slownik.ID, slownik.Audyt.DataModyfikacji, slownik.Audyt.IdUzytkownikaModyfikujacego, slownik.Nazwa, slownik.Opis, slownik.Audyt.CzyAktywny);
        }

        private FbCommand AktualizujSlownikCmd(int id, DateTime dataMod, int idUzytMod, string nazwa, string opis, bool czyAkt)
        {
            FbCommand skrypt = new FbCommand(
                @"UPDATE SLO_DEFINICJE SET
                DATA_MODYFIKACJI = @DATA_MODYFIKACJI,
                ID_UZYT_MOD = @ID_UZYT_MOD,
                NAZWA = @NAZWA,
                OPIS = @OPIS,
                CZY_AKTYWNY = @CZY_AKTYWNY
                WHERE ID = @ID");

            skrypt.Parameters.AddWithValue("DATA_MODYFIKACJI", dataMod);
            skrypt.Parameters.AddWithValue("ID_UZYT_MOD", idUzytMod);
            skrypt.Parameters.AddWithValue("NAZWA", nazwa);
            skrypt.Parameters.AddWithValue("OPIS", opis);
            skrypt.Parameters.AddWithValue("CZY_AKTYWNY", czyAkt ? "1" : "0");
            skrypt.Parameters.AddWithValue("ID", id);

            return skrypt;
        }
    }
}
