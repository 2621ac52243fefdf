/*
 * Maps one row into a TransakcjaDoWyswietleniaRest, keeping form, buyer, payment and delivery
 * identifiers as strings and amounts as decimal. The buyer address and the pickup point are always
 * created. A row with no pickup point data still yields a PunktOdbioruAllegro whose fields are
 * empty strings.
 */
using DorvaTor.Model.ALLEGRO.ENUMS;
using DorvaTor.Model.ALLEGRO.MODEL;
using System;
using System.Data;
using System.Globalization;

namespace DorvaTor.Model.ALLEGRO.KONWERTERY
{
    public static class TransakcjaDoWyswietleniaRestKonwerter
    {
        /// <summary>
        /// ID, ID_KONTA, DO_ZAPLATY_KWOTA and KOSZT_DOSTAWY_KWOTA have no DBNull check, so a NULL
        /// in any of them makes its Convert call throw InvalidCastException. By contrast, a NULL
        /// PLA_WPLACONO_KWOTA becomes decimal.Zero.
        /// </summary>
        public static TransakcjaDoWyswietleniaRest Konwertuj(DataRow dr, CultureInfo kultura)
        {
            // A NULL PLA_TYP defaults to TypPlatnosciAllegro.ZaPobraniem; any other value is read
            // as Int16 and cast to the enum without a range check. CZY_FAKTURA counts as true only
            // for the text "1".
            var transakcja = new TransakcjaDoWyswietleniaRest
            {
                ID = Convert.ToInt64(dr["ID"]),
                DataZapisu = dr["DATA_UTWORZENIA"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(dr["DATA_UTWORZENIA"].ToString(), kultura),

                IdFormularza = dr["ID_FOD"].ToString(),
                IdKupujacego = dr["KUPUJACY_ID"].ToString(),
                LoginKupujacego = dr["KUPUJACY_LOGIN"].ToString(),
                EmailKupujacego = dr["KUPUJACY_EMAIL"].ToString(),
                LacznaCena = Convert.ToDecimal(dr["DO_ZAPLATY_KWOTA"]),
                KosztDostawy = Convert.ToDecimal(dr["KOSZT_DOSTAWY_KWOTA"]),
                CzyFakturaVat = dr["CZY_FAKTURA"].ToString() == "1",
                WiadomoscDlaSprzedajacego = dr["WIADOMOSC"].ToString(),
                TypMetodyPlatnosci = dr["PLA_TYP"] == DBNull.Value ? TypPlatnosciAllegro.ZaPobraniem : (TypPlatnosciAllegro)Convert.ToInt16(dr["PLA_TYP"]),
                IdPlatnosci = dr["PLA_ID"].ToString(),

                KwotaWplacona = dr["PLA_WPLACONO_KWOTA"] != DBNull.Value ? Convert.ToDecimal(dr["PLA_WPLACONO_KWOTA"]) : decimal.Zero,

                IdSposobuDostawy = dr["SPOS_DOSTAWY_ID"].ToString(),
                SposobDostawy = dr["SPOS_DOSTAWY_NAZWA"].ToString(),
                IdKonta = Convert.ToInt32(dr["ID_KONTA"]),
                NazwaKonta = dr["NAZWA_KONTA"].ToString(),

                AdresKupujacego = new AdresAllegroRest
                {
                    NazwaFirmy = dr["ADR_NAZWA"].ToString(),
                    Nazwisko = dr["ADR_NAZWISKO"].ToString(),
                    Imie = dr["ADR_IMIE"].ToString(),
                    KodKraju = dr["ADR_KRAJ"].ToString(),
                    KodPocztowy = dr["ADR_KOD_POCZT"].ToString(),
                    Miejscowosc = dr["ADR_MIEJSCOWOSC"].ToString(),
                    Ulica = dr["ADR_ULICA"].ToString(),
                    Telefon = dr["ADR_TELEFON"].ToString()
                },

                PunktOdbioru = new PunktOdbioruAllegro
                {
                    Id = dr["PKT_ODB_ID"].ToString(),
                    Nazwa = dr["PKT_ODB_NAZWA"].ToString(),
                    Opis = dr["PKT_ODB_OPIS"].ToString(),
                    KodPocztowy = dr["PKT_ODB_KOD_POCZT"].ToString(),
                    Miejscowosc = dr["PKT_ODB_MIEJSCOWOSC"].ToString(),
                    Ulica = dr["PKT_ODB_ULICA"].ToString()
                }
            };

            // Only DATA_UTWORZENIA is parsed with kultura; it lands in DataZapisu, and a NULL
            // gives DateTime.MinValue.
            return transakcja;
        }
    }
}
