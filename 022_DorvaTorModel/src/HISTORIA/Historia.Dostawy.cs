/*
 * Saves deliveries together with their status entries by building parameterised Firebird commands
 * and passing them to Baza.UruchomNonQuery as one list. For a new delivery, DodajDostaweCmd draws
 * the row ID from the GEN_DOSTAWA_ID generator before anything runs. DodajDostawe can therefore
 * stamp that ID onto each status as IdObiektu and build the status inserts in the same batch.
 * Updating reuses the status command builders from the status part of Historia, choosing insert or
 * update for each status by its ID.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.DOSTAWY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.SLOWNIKI;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.HISTORIA
{
    public partial class Historia
    {
        public int DodajDostawe(DostawaPelna nowaDostawa)
        {
            // The delivery insert goes first in the list, followed by the status inserts that
            // refer to it.
            List<FbCommand> skrypty = new List<FbCommand>();
            var skryptDostawa = DodajDostaweCmd(nowaDostawa.DaneDostawy);
            // The ID is already in the parameter because DodajDostaweCmd fetched it from the
            // generator. Reading it here, before execution, lets the statuses point at a row that
            // is inserted later in the same batch.
            int IdDostawy = Convert.ToInt32(skryptDostawa.Parameters["ID"].Value);
            skrypty.Add(skryptDostawa);

            if(nowaDostawa.Statusy!=null && nowaDostawa.Statusy.Any())
            {
                foreach (var status in nowaDostawa.Statusy)
                {
                    // Overwrites any IdObiektu the caller set, tying every status to this
                    // delivery.
                    status.IdObiektu = IdDostawy;
                    var skryptStatus = DodajStatusCmd(status);
                    skrypty.Add(skryptStatus);
                }
            }

            // Nothing reaches the database until this call, and the returned row count is not
            // checked here.
            Baza.UruchomNonQuery(skrypty);
            return IdDostawy;
        }


        private FbCommand DodajDostaweCmd(Dostawa nowaDostawa)
        {
            // Taking the ID from the generator up front, rather than inside the SQL, makes it
            // known to the caller before the insert runs. NUMER, by contrast, is filled by
            // gen_id(GEN_DOSTAWA_NR,1) inside the statement, so its value is not returned to the
            // caller.
            int IdSystemowe = Baza.GenerujId("GEN_DOSTAWA_ID");
            FbCommand skrypt = new FbCommand(
              @"INSERT INTO DOSTAWA (ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, CZY_AKTYWNY,
                    ID_RODZAJU, NR_DOK_ZRODLOWEGO, DATA_DOSTAWY, NAZWA_NADAWCY, ID_NADAWCY, MIEJSCE_DOSTAWY, 
                    ID_MIEJSCA_DOSTAWY, PRODUKTY, UWAGA, NUMER, ZRODLO, ID_ZRODLA, BAZA_ZRODLA, NUMER_ZRODLOWY)
                 VALUES (
                @ID, 
                @DATA_UTWORZENIA, 
                @DATA_MODYFIKACJI, 
                @ID_UZYT_WPR, 
                @ID_UZYT_MOD, 
                @CZY_AKTYWNY, 
                @ID_RODZAJU, 
                @NR_DOK_ZRODLOWEGO, 
                @DATA_DOSTAWY, 
                @NAZWA_NADAWCY, 
                @ID_NADAWCY, 
                @MIEJSCE_DOSTAWY, 
                @ID_MIEJSCA_DOSTAWY, 
                @PRODUKTY, 
                @UWAGA,
                gen_id(GEN_DOSTAWA_NR,1),
                @ZRODLO,
                @ID_ZRODLA,
                @BAZA_ZRODLA,
                @NUMER_ZRODLOWY);"
            );

            skrypt.Parameters.AddWithValue("ID", IdSystemowe);
            // Creation and modification times both come from the local clock when the command is
            // built, not when it is executed.
            skrypt.Parameters.AddWithValue("DATA_UTWORZENIA", DateTime.Now);
            skrypt.Parameters.AddWithValue("DATA_MODYFIKACJI", DateTime.Now);
            skrypt.Parameters.AddWithValue("ID_UZYT_WPR", nowaDostawa.Audyt.IdUzytkownikaWprowadzajacego);
            skrypt.Parameters.AddWithValue("ID_UZYT_MOD", nowaDostawa.Audyt.IdUzytkownikaModyfikujacego);
            // The active flag is stored as the text "1" or "0".
            skrypt.Parameters.AddWithValue("CZY_AKTYWNY", nowaDostawa.Audyt.CzyAktywny ? "1" : "0");
            skrypt.Parameters.AddWithValue("ID_RODZAJU", nowaDostawa.Rodzaj.ID);
            skrypt.Parameters.AddWithValue("NR_DOK_ZRODLOWEGO", nowaDostawa.NumerDokumentu);
            skrypt.Parameters.AddWithValue("DATA_DOSTAWY", nowaDostawa.PlanowanaDataPrzybycia);
            skrypt.Parameters.AddWithValue("NAZWA_NADAWCY", nowaDostawa.NazwaNadawcy);
            // Sender and delivery-place IDs are always written as 0; only the sender name and
            // place text are stored.
            skrypt.Parameters.AddWithValue("ID_NADAWCY", 0);
            skrypt.Parameters.AddWithValue("MIEJSCE_DOSTAWY", nowaDostawa.MiejsceOdbioru);
            skrypt.Parameters.AddWithValue("ID_MIEJSCA_DOSTAWY", 0);
            skrypt.Parameters.AddWithValue("PRODUKTY", nowaDostawa.Produkty);
            skrypt.Parameters.AddWithValue("UWAGA", nowaDostawa.Uwaga);
            // The source is stored as its enum's integer value.
            skrypt.Parameters.AddWithValue("ZRODLO", (int)nowaDostawa.Zrodlo);
            skrypt.Parameters.AddWithValue("ID_ZRODLA", nowaDostawa.IdZrodla);
            skrypt.Parameters.AddWithValue("BAZA_ZRODLA", nowaDostawa.ZrodloNazwaBazy);
            skrypt.Parameters.AddWithValue("NUMER_ZRODLOWY", nowaDostawa.NumerZrodla);
            return skrypt;
        }

        public bool AktualizujDostawe(DostawaPelna edytowana, int idUzytkownika)
        {
            List<FbCommand> skrypty = new List<FbCommand>();
            var skryptDostawa = AktualizujDostaweCmd(edytowana.DaneDostawy, idUzytkownika);
            skrypty.Add(skryptDostawa);

            if (edytowana.Statusy != null && edytowana.Statusy.Any())
            {
                foreach (var status in edytowana.Statusy)
                {
                    // A positive ID marks an existing status row to update, and zero or a negative
                    // ID means a new row to insert. New statuses added here keep whatever
                    // IdObiektu they already carry.
                    if (status.ID > 0)
                    {
                        var skryptStatus = AktualizujStatusCmd(status);
                        skrypty.Add(skryptStatus);
                    }
                    else
                    {
                        var skryptStatus = DodajStatusCmd(status);
                        skrypty.Add(skryptStatus);
                    }
                }
            }


            // Returns true when the count reported for the whole batch is above zero.
            return Baza.UruchomNonQuery(skrypty) > 0;
        }
    }
}
