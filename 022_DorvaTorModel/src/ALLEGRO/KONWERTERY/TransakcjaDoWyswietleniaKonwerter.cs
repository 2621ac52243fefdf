/*
 * Maps one row of a transaction view into a TransakcjaDoWyswietlenia for display, with three
 * AdresAllegro objects built from the INVOICE_, SHIPMENT_ and GD_ column groups. Each nullable
 * numeric column falls back to 0 and each nullable date to DateTime.MinValue. Text columns go
 * through ToString, so NULL text becomes an empty string. The country name for each address is
 * kept beside it as a separate string, not inside the address.
 */
using DorvaTor.Model.ALLEGRO.ENUMS;
using DorvaTor.Model.ALLEGRO.MODEL;
using System;
using System.Data;
using System.Globalization;

namespace DorvaTor.Model.ALLEGRO.KONWERTERY
{
    /// <summary>
    /// The class holds only the static Konwertuj method and has no instance state.
    /// </summary>
    public class TransakcjaDoWyswietleniaKonwerter
    {
        /// <summary>
        /// ID, FORM_ID, BUYER_ID and ID_KONTA are read without a DBNull check, so the row must
        /// carry values there. A NULL makes Convert.ToInt32 throw InvalidCastException, and
        /// long.Parse of the resulting empty string throws FormatException. kultura is passed only
        /// to DateTime.Parse; the numeric conversions do not receive it.
        /// </summary>
        public static TransakcjaDoWyswietlenia Konwertuj(DataRow dr, CultureInfo kultura)
        {
            // All three address blocks follow one pattern: country id and address type default to
            // 0 when NULL, and the creation date defaults to DateTime.MinValue. The type number is
            // cast to TypAdresuAllegro without a range check, so a stored number outside the enum
            // is kept as that number. Amounts are double; for example, AMOUNT NULL and
            // POSTAGE_AMOUNT 12.5 give LacznaCena 0 and KosztDostawy 12.5. CzyFakturaVat is true
            // only when INVOICE_OPTION reads "1". A NULL DATE_INIT, DATE_RECV or DATE_CANCEL stays
            // at DateTime.MinValue.
            var transakcja = new TransakcjaDoWyswietlenia
            {
                ID = Convert.ToInt32(dr["ID"]),
                DataZapisu = dr["DATA_ZAPISU"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(dr["DATA_ZAPISU"].ToString(), kultura),

                IdFormularza = long.Parse(dr["FORM_ID"].ToString()),
                IdKupujacego = long.Parse(dr["BUYER_ID"].ToString()),
                LoginKupujacego = dr["BYER_LOGIN"].ToString(),
                EmailKupujacego = dr["BUYER_EMAIL"].ToString(),
                LacznaCena = dr["AMOUNT"] != DBNull.Value ? Convert.ToDouble(dr["AMOUNT"]) : 0,
                KosztDostawy = dr["POSTAGE_AMOUNT"] != DBNull.Value ? Convert.ToDouble(dr["POSTAGE_AMOUNT"]) : 0,
                CzyFakturaVat = dr["INVOICE_OPTION"].ToString() == "1",
                WiadomoscDlaSprzedajacego = dr["MSG_TO_SELLER"].ToString(),
                DaneDoFaktury = new AdresAllegro
                {
                    IdKraju = dr["INVOICE_COUNTRY"] != DBNull.Value ? Convert.ToInt32(dr["INVOICE_COUNTRY"]) : 0,
                    Ulica = dr["INVOICE_STREET"].ToString(),
                    KodPocztowy = dr["INVOICE_POSTCODE"].ToString(),
                    Miejscowosc = dr["INVOICE_CITY"].ToString(),
                    Nazwa = dr["INVOICE_FULLNAME"].ToString(),
                    NazwaFirmy = dr["INVOICE_COMPANY"].ToString(),
                    Telefon = dr["INVOICE_PHONE"].ToString(),
                    Nip = dr["INVOICE_NIP"].ToString(),
                    DataUtworzenia = dr["INVOICE_CREATED_DATE"] != DBNull.Value
                        ? DateTime.Parse(dr["INVOICE_CREATED_DATE"].ToString(), kultura)
                        : DateTime.MinValue,
                    Typ = (TypAdresuAllegro)(dr["INVOICE_ADR_TYPE"] != DBNull.Value ? Convert.ToInt32(dr["INVOICE_ADR_TYPE"]) : 0)
                },
                DaneDoFakturyNazwaKraju = dr["INVOICE_NAZWA_KRAJU"].ToString(),
                DaneDoWysylki = new AdresAllegro
                {
                    IdKraju = dr["SHIPMENT_COUNTRY"] != DBNull.Value ? Convert.ToInt32(dr["SHIPMENT_COUNTRY"]) : 0,
                    Ulica = dr["SHIPMENT_STREET"].ToString(),
                    KodPocztowy = dr["SHIPMENT_POSTCODE"].ToString(),
                    Miejscowosc = dr["SHIPMENT_CITY"].ToString(),
                    Nazwa = dr["SHIPMENT_FULLNAME"].ToString(),
                    NazwaFirmy = dr["SHIPMENT_COMPANY"].ToString(),
                    Telefon = dr["SHIPMENT_PHONE"].ToString(),
                    Nip = dr["SHIPMENT_NIP"].ToString(),
                    DataUtworzenia = dr["SHIPMENT_CREATED_DATE"] != DBNull.Value
                        ? DateTime.Parse(dr["SHIPMENT_CREATED_DATE"].ToString(), kultura)
                        : DateTime.MinValue,
                    Typ = (TypAdresuAllegro)(dr["SHIPMENT_ADR_TYPE"] != DBNull.Value ? Convert.ToInt32(dr["SHIPMENT_ADR_TYPE"]) : 0)
                },
                DaneDoWysylkiNazwaKraju = dr["SHIPMENT_NAZWA_KRAJU"].ToString(),
                DanePunktuOdbioru = new AdresAllegro
                {
                    IdKraju = dr["GD_COUNTRY"] != DBNull.Value ? Convert.ToInt32(dr["GD_COUNTRY"]) : 0,
                    Ulica = dr["GD_STREET"].ToString(),
                    KodPocztowy = dr["GD_POSTCODE"].ToString(),
                    Miejscowosc = dr["GD_CITY"].ToString(),
                    Nazwa = dr["GD_FULLNAME"].ToString(),
                    NazwaFirmy = dr["GD_COMPANY"].ToString(),
                    Telefon = dr["GD_PHONE"].ToString(),
                    Nip = dr["GD_NIP"].ToString(),
                    DataUtworzenia =
                        dr["GD_CREATED_DATE"] != DBNull.Value ? DateTime.Parse(dr["GD_CREATED_DATE"].ToString(), kultura) : DateTime.MinValue,
                    Typ = (TypAdresuAllegro)(dr["GD_ADR_TYPE"] != DBNull.Value ? Convert.ToInt32(dr["GD_ADR_TYPE"]) : 0)
                },
                DanePunktuOdbioruNazwaKraju = dr["GD_NAZWA_KRAJU"].ToString(),
                DodatkoweInfoPunktuOdbioru =
                    dr["GD_ADDITIONAL_INFO"].ToString(),
                TypMetodyPlatnosci = dr["PAY_TYPE"].ToString(),
                IdPlatnosci = dr["PAY_ID"] != DBNull.Value ? long.Parse(dr["PAY_ID"].ToString()) : 0,
                StatusTransakcji = dr["PAY_STATUS"].ToString(),
                DataRozpoczecia =
                    dr["DATE_INIT"] != DBNull.Value ? DateTime.Parse(dr["DATE_INIT"].ToString(), kultura) : DateTime.MinValue,
                DataZakonczenia =
                    dr["DATE_RECV"] != DBNull.Value ? DateTime.Parse(dr["DATE_RECV"].ToString(), kultura) : DateTime.MinValue,
                DataAnulowania =
                    dr["DATE_CANCEL"] != DBNull.Value ? DateTime.Parse(dr["DATE_CANCEL"].ToString(), kultura) : DateTime.MinValue,
                IdSposobuDostawy = dr["SHIPMENT_ID"] != DBNull.Value ? Convert.ToInt32(dr["SHIPMENT_ID"]) : 0,
                SposobDostawy = dr["SPOSOB_DOSTAWY"].ToString(),
                KwotaWplacona = dr["PAYMENT_AMOUNT"] != DBNull.Value ? Convert.ToDouble(dr["PAYMENT_AMOUNT"]) : 0,
                KosztUslugDodatkowych = dr["ADDIT_SERV_AMOUNT"] != DBNull.Value ? Convert.ToDouble(dr["ADDIT_SERV_AMOUNT"]) : 0,
                LiczbaZakupionychPrzedmiotow = dr["ITEM_QUANTITY"] != DBNull.Value ? long.Parse(dr["ITEM_QUANTITY"].ToString()) : 0,
                ZakupionePrzedmioty = dr["ITEM_NAME"].ToString(),
                NazwaKonta = dr["NAZWA_KONTA"].ToString(),
                IdKonta = Convert.ToInt32(dr["ID_KONTA"])
            };

            // Every property is set inside the initializer above, so a failed conversion there
            // throws before anything is returned and no partly filled object escapes.
            return transakcja;
        }
    }
}
