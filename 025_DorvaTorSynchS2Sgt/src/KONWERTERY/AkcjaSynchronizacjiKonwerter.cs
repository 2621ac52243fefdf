/*
 * Turns one data row describing a synchronization action into an AkcjaSynchronizacji, reading
 * fixed column names and parsing the creation date with the supplied culture.
 */
using DorvaTor.Synch.S2Sgt.MODEL;
using System;
using System.Globalization;
using System.Data;
using DorvaTor.Synch.S2Sgt.ENUMS;

namespace DorvaTor.Synch.S2Sgt.KONWERTERY
{
    class AkcjaSynchronizacjiKonwerter
    {

        public static AkcjaSynchronizacji Konwertuj(DataRow dr, CultureInfo kultura)
        {

            AkcjaSynchronizacji akcja;

            // ID and TYP_AKCJI must hold values, because Convert throws on DBNull. The integer is
            // cast to the enum without checking that it is defined.
            akcja = new AkcjaSynchronizacji
            {
                Id = Convert.ToInt64(dr["ID"]),
                Guid = dr["GUID"].ToString(),
                Nazwa = dr["NAZWA"].ToString(),
                Typ = (TypAkcjiSynchronizacji)Convert.ToInt32(dr["TYP_AKCJI"]),
            };
                              
            akcja.DataWykonania = dr["DATA_UTWORZENIA"] != DBNull.Value ? DateTime.Parse(dr["DATA_UTWORZENIA"].ToString(), kultura) : DateTime.MinValue;

            akcja.Stan = new StanOperacji();
            // Success is set only for the exact text "1". A null column yields an empty string and
            // so counts as failure.
            akcja.Stan.CzySukces = dr["STAN_OPERACJI"].ToString() =="1" ;
            akcja.Stan.Komunikat = dr["KOMENTARZ"].ToString();

            return akcja;
        }
    }
}
