/*
 * Extends the ShipX shipment with extra parameters and additional services, and converts it to and
 * from history storage. GetRekordHistorii flattens recipient, amounts and package totals into a
 * RekordHistorii. GetInsertQueryList and GetInsertQueryPodpaczki build literal SQL INSERT text for
 * the shipment row and for one row per package, and Konwertuj reads a shipment row back from a
 * DataRow using the same column names. Package data passes through SetPaczki, which numbers
 * packages from 1, and ZapiszIdPodpaczek, which attaches history ids; both values end up in the
 * package INSERT. Property setters skip unchanged values and otherwise raise change notification.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX
{
    /// <summary>
    /// Wszystko co jest w <see cref="ListInPostShipX"/> plus wszystko co dodatkowo w <see cref="ParametryShipX"/> i <see cref="UslugiDodatkoweShipX"/>
    /// </summary>
    [Serializable]
    public class ListInPostShipXFull : ListInPostShipX, IZapytanieHistorii
    {
        /// <summary>
        /// Null until assigned or filled by Konwertuj; GetInsertQueryList reads it through ?. and
        /// falls back to false for each flag and to Brak for the delivery hour.
        /// </summary>
        private UslugiDodatkoweShipX _uslugiDodatkowe;
        /// <summary>
        /// Null until assigned or filled by Konwertuj; GetInsertQueryList falls back to empty
        /// strings for all four point and transaction columns when it is null.
        /// </summary>
        private ParametryShipX _parametry;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ListInPostShipXFull() { }

        /// <summary>
        /// Pole opisuje usługi dodatkowe
        /// </summary>
        public UslugiDodatkoweShipX UslugiDodatkowe
        {
            get { return _uslugiDodatkowe; }
            set
            {
                // Assigning the same instance, or one that Equals reports as equal, returns early,
                // so listeners get no notification for a no-op set.
                if (Equals(_uslugiDodatkowe, value)) return;
                _uslugiDodatkowe = value;
                OnPropertyChanged(jq.UslugiDodatkowe);
            }
        }

        /// <summary>
        /// Pole opisuje parametry
        /// </summary>
        public ParametryShipX Parametry
        {
            get { return _parametry; }
            set
            {
                // Same early return as UslugiDodatkowe: only a real change reaches
                // OnPropertyChanged.
                if (Equals(_parametry, value)) return;
                _parametry = value;
                OnPropertyChanged(jq.Parametry);
            }
        }

        /// <summary>
        /// Pobiera rekord historii <see cref="RekordHistorii"/>
        /// </summary>
        /// <param name="sloKraje">Słownik krajów</param>
        /// <returns><see cref="RekordHistorii"/></returns>
        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow sloKraje)
        {
            var historiarekord = new RekordHistorii();

            historiarekord.ZapiszDaneZrodla(this);

            historiarekord.CzyIgnorowany = false;
            // A missing Pobranie is recorded as 0 rather than left null, so the record always
            // carries a numeric amount; Ubezpieczenie below follows the same rule.
            historiarekord.KwotaPobrania = Pobranie == null ? 0M : Pobranie.Kwota;
            historiarekord.KwotaUbezpieczenia = Ubezpieczenie == null ? 0M : Ubezpieczenie.Kwota;
            historiarekord.OpisZawartosci = Referencja;
            historiarekord.Uwagi = string.Empty;
            // Podpaczki is dereferenced directly here, so it must be set before this call; for
            // packages weighing 2.5 and 1.5 the record gets LiczbaPaczek 2 and WagaPaczek 4.0.
            historiarekord.LiczbaPaczek = Podpaczki.Count;
            historiarekord.WagaPaczek = Podpaczki.Sum(x => x.Waga);
            historiarekord.Status = Status;

            // String concatenation turns null parts into empty text: company "ABC" and name "Jan"
            // give "ABC Jan", and a null Odbiorca gives a single space.
            historiarekord.NazwaOdbiorcy = Odbiorca?.NazwaFirmy + @" " + Odbiorca?.Nazwa;
            historiarekord.NumerNIPOdbiorcy = string.Empty;
            historiarekord.ImieOdbiorcy = Odbiorca?.Imie ?? string.Empty;
            historiarekord.NazwiskoOdbiorcy = Odbiorca?.Nazwisko ?? string.Empty;
            historiarekord.KodKrajuOdbiorcy = Odbiorca?.Adres?.KodKraju ?? string.Empty;
            // sloKraje is only used when a country code is present, so a blank code leaves
            // NazwakrajuOdbiorcy unset and never calls the dictionary.
            if (!string.IsNullOrWhiteSpace(historiarekord.KodKrajuOdbiorcy))
                historiarekord.NazwakrajuOdbiorcy = sloKraje.GetNazwaKraju(historiarekord.KodKrajuOdbiorcy);
            historiarekord.KodPocztowyOdbiorcy = Odbiorca?.Adres?.KodPocztowy ?? string.Empty;
            historiarekord.MiastoOdbiorcy = Odbiorca?.Adres?.Miejscowosc ?? string.Empty;
            historiarekord.UlicaOdbiorcy = Odbiorca?.Adres?.Ulica ?? string.Empty;
            historiarekord.NumerDomuOdbiorcy = Odbiorca?.Adres?.NumerDomu ?? string.Empty;
            historiarekord.NumerLokaluOdbiorcy = string.Empty;
            historiarekord.EmailOdbiorcy = Odbiorca?.Email ?? string.Empty;
            historiarekord.TelefonOdbiorcy = Odbiorca?.Telefon ?? string.Empty;
            // A company name of only whitespace, or none at all, marks the recipient as a private
            // person.
            historiarekord.CzyFirma = !string.IsNullOrWhiteSpace(Odbiorca?.NazwaFirmy ?? string.Empty);

            return historiarekord;
        }

        /// <summary>
        /// Pobiera liczbę podpaczek
        /// </summary>
        /// <returns>Liczba podpaczek np. 1</returns>
        public int GetLiczbaPodpaczek()
        {
            // Null or empty Podpaczki both yield 0 instead of throwing.
            if (Podpaczki?.Any() == true)
                return Podpaczki.Count;
            
            return 0;
        }

        /// <summary>
        /// Zapisuje identnyfikatory podpaczek przechowywanych w momencie wysyłki listu do encji historii
        /// </summary>
        /// <param name="identyfikatory">Identyfikatory w bazie historii</param>
        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
            // identyfikatory is matched to packages by position and must hold at least as many
            // entries as Podpaczki; extra entries are ignored.
            if (Podpaczki?.Any() == true)
            {
                for (var i = 0; i < Podpaczki.Count; i++)
                    Podpaczki[i].IdHistorii = identyfikatory[i];
            }
        }

        /// <summary>
        /// Pobiera instrukcję insert list dla historii
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="kultura">Kultura</param>
        /// <param name="formatDaty">Format daty dla zapytania</param>
        /// <returns>Instrukcja insert</returns>
        public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
        {
            var query = new StringBuilder();
            // The column list and the value lines below are paired purely by order, so adding or
            // moving a column means editing both in step; REFERENCJA sits before USL_DOR_WEEK to
            // match the value order.
            query.AppendLine(" INSERT INTO INPOST_SHIPX_LIST(ID, ID_SHIPX,NUMER_LP, NAD_ID, NAD_NAZWA, NAD_NAZWA_FIRMY, NAD_NAZWISKO, NAD_IMIE, NAD_TELEFON, NAD_EMAIL, NAD_ADR_ID, NAD_KOD_KRAJ, NAD_KOD_POCZT, NAD_MIEJSCOWOSC, NAD_ULICA, NAD_NR_DOM, ODB_ID, ODB_NAZWA, ODB_NAZWA_FIRMY, ODB_NAZWISKO, ODB_IMIE, ODB_TELEFON, ODB_EMAIL, ODB_ADR_ID, ODB_KOD_KRAJ, ODB_KOD_POCZT, ODB_MIEJSCOWOSC, ODB_ULICA, ODB_NR_DOM, POBR_KWOTA, POBR_WALUTA, UBEZP_KWOTA, UBEZP_WALUTA, SP_NADANIA, SERWIS, PUNKT_DOCELOWY, PUNKT_NADAWCZY, ID_TRANSAKCJI, ID_UZYTKOWNIKA, USL_SMS, USL_EMAIL, USL_ZWROT_DOK, USL_SOBOTA, USL_17_20, USL_DOR_NA_GODZ, REFERENCJA, USL_DOR_WEEK)  VALUES( ");
            // The key comes from the caller's id parameter, not from this object's ID property.
            query.AppendLine(string.Format("{0},", id));
            // Embedded single quotes are doubled so the literal stays intact, e.g. O'Neil becomes
            // 'O''Neil'; the other text columns go through Escape with a per-column number
            // instead.
            query.AppendLine("'" + (IdShpX ?? string.Empty).Replace("'", "''") + "',");
            query.AppendLine("'" + (NumerListu ?? string.Empty).Replace("'", "''") + "',");
            // A null Nadawca writes 0 for its id and empty strings for every sender column, so the
            // statement keeps all its values.
            query.AppendLine(string.Format("{0},", Nadawca?.Id ?? 0));
            query.AppendLine("'" + Escape(Nadawca?.Nazwa ?? string.Empty, 200) + "',");
            query.AppendLine("'" + Escape(Nadawca?.NazwaFirmy ?? string.Empty, 200) + "',");
            query.AppendLine("'" + Escape(Nadawca?.Nazwisko ?? string.Empty, 200) + "',");
            query.AppendLine("'" + Escape(Nadawca?.Imie ?? string.Empty, 200) + "',");
            query.AppendLine("'" + Escape(Nadawca?.Telefon ?? string.Empty, 80) + "',");
            query.AppendLine("'" + Escape(Nadawca?.Email ?? string.Empty, 255) + "',");
            query.AppendLine(string.Format("{0},", Nadawca?.Adres?.Id ?? 0));
            query.AppendLine("'" + Escape(Nadawca?.Adres?.KodKraju ?? string.Empty, 2) + "',");
            query.AppendLine("'" + Escape(Nadawca?.Adres?.KodPocztowy ?? string.Empty, 20) + "',");
            query.AppendLine("'" + Escape(Nadawca?.Adres?.Miejscowosc ?? string.Empty, 200) + "',");
            query.AppendLine("'" + Escape(Nadawca?.Adres?.Ulica ?? string.Empty, 255) + "',");
            query.AppendLine("'" + Escape(Nadawca?.Adres?.NumerDomu ?? string.Empty, 30) + "',");
            query.AppendLine(string.Format("{0},", Odbiorca?.Id ?? 0));
            query.AppendLine("'" + Escape(Odbiorca?.Nazwa ?? string.Empty, 200) + "',");
            query.AppendLine("'" + Escape(Odbiorca?.NazwaFirmy ?? string.Empty, 200) + "',");
            query.AppendLine("'" + Escape(Odbiorca?.Nazwisko ?? string.Empty, 200) + "',");
            query.AppendLine("'" + Escape(Odbiorca?.Imie ?? string.Empty, 200) + "',");
            query.AppendLine("'" + Escape(Odbiorca?.Telefon ?? string.Empty, 80) + "',");
            query.AppendLine("'" + Escape(Odbiorca?.Email ?? string.Empty, 255) + "',");
            query.AppendLine(string.Format("{0},", Odbiorca?.Adres?.Id ?? 0));
            query.AppendLine("'" + Escape(Odbiorca?.Adres?.KodKraju ?? string.Empty, 2) + "',");
            query.AppendLine("'" + Escape(Odbiorca?.Adres?.KodPocztowy ?? string.Empty, 20) + "',");
            query.AppendLine("'" + Escape(Odbiorca?.Adres?.Miejscowosc ?? string.Empty, 200) + "',");
            query.AppendLine("'" + Escape(Odbiorca?.Adres?.Ulica ?? string.Empty, 255) + "',");
            query.AppendLine("'" + Escape(Odbiorca?.Adres?.NumerDomu ?? string.Empty, 30) + "',");
            // The amount is formatted with the caller's culture and written unquoted, so kultura
            // needs a dot decimal separator: 12.5 becomes 12.50, while a comma-separator culture
            // would produce 12,50 and split the value.
            query.AppendLine(string.Format(kultura, "{0:0.00},", Pobranie?.Kwota ?? 0));
            query.AppendLine("'" + Escape(Pobranie?.Waluta ?? string.Empty, 5) + "',");
            query.AppendLine(string.Format(kultura, "{0:0.00},", Ubezpieczenie?.Kwota ?? 0));
            query.AppendLine("'" + Escape(Ubezpieczenie?.Waluta ?? string.Empty, 5) + "',");
            // Enums are stored as their integer values; Konwertuj casts the same integers back.
            query.AppendLine(string.Format("{0},", (int) SposobNadania));
            query.AppendLine(string.Format("{0},", (int) Usluga));
            query.AppendLine("'" + Escape(Parametry?.NazwaPunktuDocelowego ?? string.Empty, 10) + "',");
            query.AppendLine("'" + Escape(Parametry?.NazwaPunktuNadawczego ?? string.Empty, 10) + "',");
            query.AppendLine("'" + Escape(Parametry?.IdTransakcjiAllegro ?? string.Empty, 50) + "',");
            query.AppendLine("'" + Escape(Parametry?.IdUzytkownikaAllegro ?? string.Empty, 20) + "',");
            // Convert.ToInt16 turns true into 1 and false into 0, written quoted; Konwertuj
            // restores the flag by comparing the column text with "1".
            query.AppendLine(string.Format("'{0}',", Convert.ToInt16(UslugiDodatkowe?.SerwisSms ?? false)));
            query.AppendLine(string.Format("'{0}',", Convert.ToInt16(UslugiDodatkowe?.SerwisEmail ?? false)));
            query.AppendLine(string.Format("'{0}',", Convert.ToInt16(UslugiDodatkowe?.ZwrotDokumentow ?? false)));
            query.AppendLine(string.Format("'{0}',", Convert.ToInt16(UslugiDodatkowe?.DoreczeneiWSobote ?? false)));
            query.AppendLine(string.Format("'{0}',", Convert.ToInt16(UslugiDodatkowe?.Doreczenie1720 ?? false)));
            // A missing UslugiDodatkowe stores the integer of Brak for the delivery-hour option.
            query.AppendLine(string.Format("'{0}', ", (int)(UslugiDodatkowe?.DoreczenieNaGodzine ?? ENUMS.DoreczenieNaGodzineShpiX.Brak)));
            query.AppendLine("'" + Escape(Referencja, 100) + "',");
            // PaczkaWWeekend is the last value and closes the statement with its terminating
            // parenthesis and semicolon.
            query.AppendLine(string.Format("'{0}' );", Convert.ToInt32(UslugiDodatkowe?.PaczkaWWeekend ?? false)));
            return query.ToString();
        }

        /// <summary>
        /// Pobiera instrukcję insert podpaczek dla historii
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="kultura">Kultura</param>
        /// <param name="formatDaty">Format daty dla zapytania</param>
        /// <returns>Instrukcja insert</returns>
        public string GetInsertQueryPodpaczki(int id, CultureInfo kultura, string formatDaty)
        {
            // Produces one INSERT per package, concatenated; an empty list gives an empty string,
            // and a null Podpaczki throws when the loop starts.
            var query = new StringBuilder();

            foreach (var podpaczka in Podpaczki)
            {
                query.AppendLine(" INSERT INTO INPOST_SHIPX_PACZKA(ID, ID_LIST, ID_SHIPX, NUMER, SZABLON, WAGA, DLUGOSC, SZEROKOSC, WYSOKOSC, CZY_NIE_STD, ID_LIST_PACZKA)  VALUES( ");
                // Each package row gets its key from the database generator, which increments by 1
                // per inserted row.
                query.AppendLine("gen_id(GEN_INPOST_SIHPX_PACZKA_ID, 1), ");
                // id ties every package row to the list row written by GetInsertQueryList with the
                // same id.
                query.AppendLine(string.Format("{0}, ", id));
                // podpaczka.Id is the 1-based position assigned by SetPaczki, not a database key.
                query.AppendLine(string.Format("{0}, ", podpaczka.Id));
                query.AppendLine("'" + (podpaczka.Numer ?? string.Empty).Replace("'", "''") + "', ");
                query.AppendLine("'" + Escape(podpaczka.Szablon, 20) + "', ");
                // Weight and dimensions follow the same culture rule as the amounts in
                // GetInsertQueryList, e.g. 3 becomes 3.00.
                query.AppendLine(string.Format(kultura, "{0:0.00},", podpaczka.Waga));
                query.AppendLine(string.Format(kultura, "{0:0.00},", podpaczka.Dlugosc));
                query.AppendLine(string.Format(kultura, "{0:0.00},", podpaczka.Szerokosc));
                query.AppendLine(string.Format(kultura, "{0:0.00},", podpaczka.Wysokosc));
                query.AppendLine(string.Format("'{0}', ", Convert.ToInt16(podpaczka.CzyNiestandard)));
                // IdHistorii is whatever ZapiszIdPodpaczek stored, or 0 if it was not called
                // first.
                query.AppendLine(string.Format("{0} );", podpaczka.IdHistorii));
            }

            return query.ToString();
        }

        /// <summary>
        /// Mapuje wiersz <see cref="DataRow"/> na obiekt
        /// </summary>
        /// <param name="dr">wiersz <see cref="DataRow"/></param>
        /// <param name="kultura">Kultura formatu</param>
        /// <param name="formatDaty">format daty</param>
        public void Konwertuj(DataRow dr, CultureInfo kultura, string formatDaty)
        {
            // ID and SERWIS are converted without a DBNull check, so those columns must hold
            // values or Convert throws.
            ID = Convert.ToInt32(dr["ID"]);
            // DBNull.ToString() returns an empty string, so null text columns become "" rather
            // than null throughout this method.
            IdShpX = dr["ID_SHIPX"].ToString();
            NumerListu = dr["NUMER_LP"].ToString();

            Referencja = dr["REFERENCJA"].ToString();

            // New sender, recipient, amount, parameter and service objects replace whatever this
            // instance held before.
            Nadawca = new KontrahentInPostShipX();
            // Null ids read back as 0, the same value GetInsertQueryList writes for a missing id.
            Nadawca.Id = dr["NAD_ID"] != DBNull.Value ? Convert.ToInt64(dr["NAD_ID"]) : 0;
            Nadawca.Nazwa = dr["NAD_NAZWA"].ToString();
            Nadawca.NazwaFirmy = dr["NAD_NAZWA_FIRMY"].ToString();
            Nadawca.Nazwisko = dr["NAD_NAZWISKO"].ToString();
            Nadawca.Imie = dr["NAD_IMIE"].ToString();
            Nadawca.Telefon = dr["NAD_TELEFON"].ToString();
            Nadawca.Email = dr["NAD_EMAIL"].ToString();
            
            Nadawca.Adres = new AdresInPostShipX();
            Nadawca.Adres.Id = dr["NAD_ADR_ID"] != DBNull.Value ? Convert.ToInt64(dr["NAD_ADR_ID"]) : 0;
            Nadawca.Adres.KodKraju = dr["NAD_KOD_KRAJ"].ToString();
            Nadawca.Adres.KodPocztowy = dr["NAD_KOD_POCZT"].ToString();
            Nadawca.Adres.Miejscowosc = dr["NAD_MIEJSCOWOSC"].ToString();
            Nadawca.Adres.Ulica = dr["NAD_ULICA"].ToString();
            Nadawca.Adres.NumerDomu = dr["NAD_NR_DOM"].ToString();

            Odbiorca = new KontrahentInPostShipX();
            Odbiorca.Id = dr["ODB_ID"] != DBNull.Value ? Convert.ToInt64(dr["ODB_ID"]) : 0;
            Odbiorca.Nazwa = dr["ODB_NAZWA"].ToString();
            Odbiorca.NazwaFirmy = dr["ODB_NAZWA_FIRMY"].ToString();
            Odbiorca.Nazwisko = dr["ODB_NAZWISKO"].ToString();
            Odbiorca.Imie = dr["ODB_IMIE"].ToString();
            Odbiorca.Telefon = dr["ODB_TELEFON"].ToString();
            Odbiorca.Email = dr["ODB_EMAIL"].ToString();
            
            Odbiorca.Adres = new AdresInPostShipX();
            Odbiorca.Adres.Id = dr["ODB_ADR_ID"] != DBNull.Value ? Convert.ToInt64(dr["ODB_ADR_ID"]) : 0;
            Odbiorca.Adres.KodKraju = dr["ODB_KOD_KRAJ"].ToString();
            Odbiorca.Adres.KodPocztowy = dr["ODB_KOD_POCZT"].ToString();
            Odbiorca.Adres.Miejscowosc = dr["ODB_MIEJSCOWOSC"].ToString();
            Odbiorca.Adres.Ulica = dr["ODB_ULICA"].ToString();
            Odbiorca.Adres.NumerDomu = dr["ODB_NR_DOM"].ToString();

            Pobranie = new KwotaInPost();
            // A null amount reads back as 0, matching the 0 written for a missing Pobranie.
            Pobranie.Kwota = dr["POBR_KWOTA"] != DBNull.Value ? Convert.ToDecimal(dr["POBR_KWOTA"]) : 0;
            Pobranie.Waluta = dr["POBR_WALUTA"].ToString();
            
            Ubezpieczenie = new KwotaInPost();
            Ubezpieczenie.Kwota = dr["UBEZP_KWOTA"] != DBNull.Value ? Convert.ToDecimal(dr["UBEZP_KWOTA"]) : 0;
            Ubezpieczenie.Waluta = dr["UBEZP_WALUTA"].ToString();
            
            // SERWIS has no null fallback, unlike SP_NADANIA below.
            Usluga = (ENUMS.UslugaInPostShipX) Convert.ToInt16(dr["SERWIS"]);

            Parametry = new ParametryShipX();
            // A null SP_NADANIA maps to the enum member with value 0.
            SposobNadania = (ENUMS.SposobNadaniaPrzesylki) (dr["SP_NADANIA"] == DBNull.Value ? 0 : Convert.ToInt16(dr["SP_NADANIA"]));

            Parametry.NazwaPunktuDocelowego = dr["PUNKT_DOCELOWY"].ToString();
            Parametry.NazwaPunktuNadawczego = dr["PUNKT_NADAWCZY"].ToString();
            Parametry.IdTransakcjiAllegro = dr["ID_TRANSAKCJI"].ToString();
            Parametry.IdUzytkownikaAllegro = dr["ID_UZYTKOWNIKA"].ToString();
            
            //Usługi dodatkowe
            UslugiDodatkowe = new UslugiDodatkoweShipX();
            // Only the exact text "1" gives true, which is what GetInsertQueryList writes for a
            // set flag; null, "0" or any other text gives false.
            UslugiDodatkowe.SerwisSms = dr["USL_SMS"].ToString() == "1";
            UslugiDodatkowe.SerwisEmail = dr["USL_EMAIL"].ToString() == "1";
            UslugiDodatkowe.ZwrotDokumentow = dr["USL_ZWROT_DOK"].ToString() == "1";
            UslugiDodatkowe.DoreczeneiWSobote = dr["USL_SOBOTA"].ToString() == "1";
            UslugiDodatkowe.Doreczenie1720 = dr["USL_17_20"].ToString() == "1";
            // A null column maps to the enum member with value 0.
            UslugiDodatkowe.DoreczenieNaGodzine = (ENUMS.DoreczenieNaGodzineShpiX) (dr["USL_DOR_NA_GODZ"] == DBNull.Value ? 0 : Convert.ToInt16(dr["USL_DOR_NA_GODZ"]));
            UslugiDodatkowe.PaczkaWWeekend = dr["USL_DOR_WEEK"].ToString() == "1";
        }

        /// <summary>
        /// Ustawia listę paczek dostosowując identyfikatory pozycji (weryfikacja duplikatów)
        /// </summary>
        /// <param name="podpaczki">Lista paczek</param>
        public void SetPaczki(List<PodpaczkaInPostShipX> podpaczki)
        {
            // Package Ids are overwritten with their list position, so duplicates disappear: three
            // packages with Ids 5, 5 and 0 become 1, 2 and 3.
            Podpaczki = podpaczki;

            var id = 1;
            foreach (var podpaczka in Podpaczki)
                podpaczka.Id = id++;
        }
    }
}
