/*
 * Stores and reads status entries in the STATUS table, each tied to an object through ID_OBIEKTU
 * and an object-kind code in ID_RODZAJU_OBIEKTU. The *Cmd methods only build parameterised
 * commands, so callers such as the delivery code can collect several into one batch. DodajStatus
 * and AktualizujStatus each run a single command themselves. New IDs come from the GEN_STATUS_ID
 * generator while the command is built. Deletion only sets CZY_AKTYWNY to '0', and PobierzStatusy
 * reads only active rows for one object.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.SLOWNIKI;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace DorvaTor.Model.HISTORIA
{
    public partial class Historia
    {
        public int DodajStatus(StatusWewnetrzny nowyStatus)
        {
            // A null argument throws at once. A missing or zero kind is reported through
            // ZglosWyjatekDodania with the serialised status.
            if (nowyStatus == null) throw new InvalidOperationException("Brak obiektu do dodania");

            if (nowyStatus.Rodzaj == null || nowyStatus.Rodzaj.ID == 0)
            {
                ZglosWyjatekDodania("Walidacja - dodawanie statusu: brak wskazania rodzaju", Serializacja.SerializeObjectToString(nowyStatus), string.Empty);
            }

            var skrypt = DodajStatusCmd(nowyStatus);

            // A row count below one is reported together with the command's SQL text.
            if(Baza.UruchomNonQuery(skrypt)<1)
                ZglosWyjatekDodania("Dodawanie nowego statusu", Serializacja.SerializeObjectToString(nowyStatus), skrypt.CommandText);

            // Returns the ID drawn from the generator when the command was built.
            return Convert.ToInt32(skrypt.Parameters["ID"].Value);
        }

        public FbCommand DodajStatusCmd(StatusWewnetrzny nowyStatus)
        {
            // Drawing the ID before execution lets a caller read it from the command parameter and
            // use it in other commands of the same batch.
            int idSestemowe = Baza.GenerujId("GEN_STATUS_ID");

            FbCommand skrypt = new FbCommand(
                  @"INSERT INTO STATUS (ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, ID_OBIEKTU, ID_RODZAJU_OBIEKTU, ID_RODZAJU, DATA_STANU, UWAGA, CZY_AKTYWNY)
                     VALUES (
                    @ID, 
                    @DATA_UTWORZENIA, 
                    @DATA_MODYFIKACJI, 
                    @ID_UZYT_WPR, 
                    @ID_UZYT_MOD, 
                    @ID_OBIEKTU, 
                    @ID_RODZAJU_OBIEKTU, 
                    @ID_RODZAJU, 
                    @DATA_STANU, 
                    @UWAGA,
                    @CZY_AKTYWNY);");

            skrypt.Parameters.AddWithValue("ID", idSestemowe);
            skrypt.Parameters.AddWithValue("DATA_UTWORZENIA", DateTime.Now);
            skrypt.Parameters.AddWithValue("DATA_MODYFIKACJI", DateTime.Now);
            skrypt.Parameters.AddWithValue("ID_UZYT_WPR", nowyStatus.Audyt.IdUzytkownikaWprowadzajacego);
            skrypt.Parameters.AddWithValue("ID_UZYT_MOD", nowyStatus.Audyt.IdUzytkownikaModyfikujacego);
            skrypt.Parameters.AddWithValue("ID_OBIEKTU", nowyStatus.IdObiektu);
            // The object kind is stored as its enum's integer value.
            skrypt.Parameters.AddWithValue("ID_RODZAJU_OBIEKTU", (int)nowyStatus.RodzajObiektu);
            skrypt.Parameters.AddWithValue("ID_RODZAJU", nowyStatus.Rodzaj.ID);
            skrypt.Parameters.AddWithValue("DATA_STANU", nowyStatus.DataStanu);
            skrypt.Parameters.AddWithValue("UWAGA", nowyStatus.Komentarz);
            // Convert.ToInt16 writes the boolean as 1 or 0.
            skrypt.Parameters.AddWithValue("CZY_AKTYWNY", Convert.ToInt16(nowyStatus.Audyt.CzyAktywny));

            return skrypt;    
        }
        
        /// <summary>
        /// Returns true when a row with the status ID was updated.
        /// </summary>
        public bool AktualizujStatus(StatusWewnetrzny modStatus)
        {
            var skrypt = AktualizujStatusCmd(modStatus);
            var wynik = Baza.UruchomNonQuery(skrypt);

            return wynik > 0;
        }

        /// <summary>
        /// Rewrites every column except the creation data, including the owning object. The
        /// modification time comes from the caller's audit data.
        /// </summary>
        public FbCommand AktualizujStatusCmd(StatusWewnetrzny modStatus)
        {
            FbCommand skrypt = new FbCommand(
               @"UPDATE STATUS SET
                    DATA_MODYFIKACJI = @DATA_MODYFIKACJI, 
                   ID_UZYT_MOD = @ID_UZYT_MOD, 
                    ID_OBIEKTU = @ID_OBIEKTU, 
                    ID_RODZAJU_OBIEKTU = @ID_RODZAJU_OBIEKTU, 
                    ID_RODZAJU = @ID_RODZAJU, 
                    DATA_STANU = @DATA_STANU, 
                    UWAGA = @UWAGA,
                    CZY_AKTYWNY = @CZY_AKTYWNY
                    WHERE ID = @ID;");
            
            skrypt.Parameters.AddWithValue("ID", modStatus.ID);
            skrypt.Parameters.AddWithValue("DATA_MODYFIKACJI", modStatus.Audyt.DataModyfikacji);
            skrypt.Parameters.AddWithValue("ID_UZYT_MOD", modStatus.Audyt.IdUzytkownikaModyfikujacego);
            skrypt.Parameters.AddWithValue("ID_OBIEKTU", modStatus.IdObiektu);
            skrypt.Parameters.AddWithValue("ID_RODZAJU_OBIEKTU", (int)modStatus.RodzajObiektu);
            skrypt.Parameters.AddWithValue("ID_RODZAJU", modStatus.Rodzaj.ID);
            skrypt.Parameters.AddWithValue("DATA_STANU", modStatus.DataStanu);
            skrypt.Parameters.AddWithValue("UWAGA", modStatus.Komentarz);
            skrypt.Parameters.AddWithValue("CZY_AKTYWNY", Convert.ToInt16(modStatus.Audyt.CzyAktywny));

            return skrypt;
        }

        public List<StatusWewnetrzny> PobierzStatusy(int idObiektu, RodzajObiektu rodzObiektu, List<WartoscSlownika> wartosci)
        {
            // The filter combines the active flag, the object ID and the kind's integer value. For
            // example, idObiektu 12 with a kind whose value is 3 selects active rows where
            // ID_OBIEKTU = 12 and ID_RODZAJU_OBIEKTU = 3.
            string skrypt = "SELECT * FROM STATUS WHERE CZY_AKTYWNY = '1' AND ID_OBIEKTU = " + idObiektu + " AND ID_RODZAJU_OBIEKTU = "+ (int)rodzObiektu;

            DataTable dt = Baza.UruchomQuery(skrypt);

            var wynik = new List<StatusWewnetrzny>();
            foreach (DataRow wiersz in dt.Rows)
            {
                // Each row is converted using the supplied dictionary values, with an empty string
                // as the third argument.
                var status = StatusWewnetrzny.Konwertuj(wiersz, wartosci, "");
                wynik.Add(status);
            }

            return wynik;
        }
        
        /// <summary>
        /// Soft deletion: only the active flag, modification time and user change, so the entry
        /// stays in the table. Returns true when a row matched.
        /// </summary>
        public bool UsunStatus(int idStatusu, DateTime data, int idUzytkownika)
        {
            FbCommand skrypt = new FbCommand(
               @"UPDATE STATUS SET 
                CZY_AKTYWNY = '0',
                 DATA_MODYFIKACJI = @DATA_MODYFIKACJI,
                ID_UZYT_MOD = @ID_UZYT_MOD
                WHERE ID = @ID");

            skrypt.Parameters.AddWithValue("ID", idStatusu);
            skrypt.Parameters.AddWithValue("DATA_MODYFIKACJI", data);
            skrypt.Parameters.AddWithValue("ID_UZYT_MOD", idUzytkownika);

            if (Baza.UruchomNonQuery(skrypt)>0) return true;
            return false;
        }
    }
}
