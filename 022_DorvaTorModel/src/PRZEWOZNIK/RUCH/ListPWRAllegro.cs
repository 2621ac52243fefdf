/*
 * Extends a parcel record with Allegro data and turns the whole record into the text of one SQL
 * INSERT into RUCH_PWR_LIST. GetInsertQueryList writes the column list, then one value per line in
 * the same order. The values come from the base record, its recipient, sender and return address,
 * and finally the four DaneAllegro values. It only returns the text and does not run it.
 */
namespace DorvaTor.Model.PRZEWOZNIK.RUCH
{
    using System;
    using System.Globalization;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;
    using System.Text;
    using DorvaTor.ModelSTD.INTERFEJSY;

    [Serializable]
    public class ListPWRAllegro : ListPWR, IZapytanieHistorii
    {
        private DaneAllegroPwr daneAllegroInfo;

        public ListPWRAllegro()
        {
            // New records start with an empty DaneAllegroPwr, whose null fields the insert writes
            // as ''.
            DaneAllegro = new DaneAllegroPwr( );
        }

        public DaneAllegroPwr DaneAllegro
        {
            get => daneAllegroInfo;
            set
            {
                if (Equals(daneAllegroInfo, value)) 
                    return;
                
                daneAllegroInfo = value;
                OnPropertyChanged( jq.DaneAllegro );
            }
        }

        /// <summary>
        /// The statement has 53 columns and 53 value lines, matched only by position. Adding,
        /// removing or reordering one side without the other shifts every later value into the
        /// wrong column.
        /// </summary>
        public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
        {
            var stb = new StringBuilder();

            stb.AppendLine("INSERT INTO RUCH_PWR_LIST(ID, NUMER_LP, NUMER_ZEWNETRZNY, TYP_PACZKI, POPER_ODB, POPER_ODB_ALT, ODBIORCA_NAZWA, ODBIORCA_NAZWISKO, ODBIORCA_IMIE, ODBIORCA_MIASTO, ODBIORCA_KOD_POCZTOWY, ODBIORCA_ULICA, ODBIORCA_NR_DOM, ODBIORCA_NR_LOKAL, ODBIORCA_TELEFON, ODBIORCA_EMAIL, POBRANIE_KWOTA, POBRANIE_TYTUL, WARTOSC, CZY_UBEZPIECZENIE, NADAWCA_NAZWA, NADAWCA_NAZWISKO, NADAWCA_IMIE, NADAWCA_EMAIL, NADAWCA_TELEFON, NADAWCA_KOD_POCZTOWY, NADAWCA_MIASTO, NADAWCA_ULICA, NADAWCA_NR_DOM, NADAWCA_NR_LOKAL, CZY_LP_ZWROTNY, POPER_ZWROT, CZY_MOZE_ZWROCIC, ZWROT_ILOSC_P, ZWROT_RODZ_ADR, ZWROT_NAZWA, ZWROT_NAZWISKO, ZWROT_IMIE, ZWROT_EMAIL, ZWROT_TELEFON, ZWROT_KOD_POCZTOWY, ZWROT_MIASTO, ZWROT_ULICA, ZWROT_NR_DOM, ZWROT_NR_LOKAL, RES_POPER, RES_CENA, RES_KOD_PSD, RES_OPLACONA, ALLEGRO_ID_SPRZED, ALLEGRO_ID_DEAL, ALLEGRO_ID_SP_DOST, ALLEGRO_TYP_PLATNOSCI) VALUES(");

            // id is written without quotes, as are the enum casts, counts and amounts below; text
            // values and the Convert.ToInt16 flags are wrapped in single quotes.
            stb.AppendLine($"{id},");

            stb.AppendLine($"'{Escape(NumerListu)}',");
            stb.AppendLine($"'{Escape(NumerZewnetrzny, 100)}',");
            // Casting the enum writes its underlying number, so the enum's numbering becomes part
            // of the stored data.
            stb.AppendLine($"{(int)TypPaczki},");

            stb.AppendLine($"'{Escape(KodPOPeR)}',");
            stb.AppendLine($"'{Escape(KodPOPeRAlt)}',");

            // When Odbiorca is null, ?. yields null and ?? turns it into an empty string, so all
            // ten recipient columns get '' instead of an exception. The Nadawca, AdresZwrotu and
            // DaneAllegro groups work the same way.
            stb.AppendLine($"'{Escape(Odbiorca?.NazwaFirmy ?? string.Empty, 200)}',");
            stb.AppendLine($"'{Escape(Odbiorca?.Nazwisko ?? string.Empty, 200)}',");
            stb.AppendLine($"'{Escape(Odbiorca?.Imie ?? string.Empty, 100)}',");
            stb.AppendLine($"'{Escape(Odbiorca?.Miasto ?? string.Empty, 150)}',");
            stb.AppendLine($"'{Escape(Odbiorca?.KodPocztowy ?? string.Empty)}',");
            stb.AppendLine($"'{Escape(Odbiorca?.Ulica ?? string.Empty, 200)}',");
            stb.AppendLine($"'{Escape(Odbiorca?.NumerDomu ?? string.Empty, 20)}',");
            stb.AppendLine($"'{Escape(Odbiorca?.NumerLokalu ?? string.Empty, 20)}',");
            stb.AppendLine($"'{Escape(Odbiorca?.Telefon ?? string.Empty, 80)}',");
            stb.AppendLine($"'{Escape(Odbiorca?.Email ?? string.Empty, 300)}',");

            // Amounts use the "0.00" pattern with the given culture; with
            // CultureInfo.InvariantCulture, 12.5 becomes 12.50 and 3 becomes 3.00.
            stb.AppendLine($"{KwotaCOD.ToString("0.00", kultura)},");
            stb.AppendLine($"'{Escape(TytulPrzelewuCOD, 300)}',");

            stb.AppendLine($"{Wartosc.ToString("0.00", kultura)},");
            // Convert.ToInt16 maps true to 1 and false to 0, written here inside quotes as '1' or
            // '0'.
            stb.AppendLine($"'{Convert.ToInt16(CzyUbezpieczenie)}',");

            stb.AppendLine($"'{Escape(Nadawca?.NazwaFirmy ?? string.Empty, 200)}',");
            // The second Escape argument differs between groups for the same field, for example
            // 200 for the recipient surname and 100 here, so copy it per column rather than across
            // groups.
            stb.AppendLine($"'{Escape(Nadawca?.Nazwisko ?? string.Empty, 100)}',");
            stb.AppendLine($"'{Escape(Nadawca?.Imie ?? string.Empty, 200)}',");
            stb.AppendLine($"'{Escape(Nadawca?.Email ?? string.Empty, 300)}',");
            stb.AppendLine($"'{Escape(Nadawca?.Telefon ?? string.Empty, 100)}',");
            stb.AppendLine($"'{Escape(Nadawca?.KodPocztowy ?? string.Empty)}',");
            stb.AppendLine($"'{Escape(Nadawca?.Miasto ?? string.Empty, 100)}',");
            stb.AppendLine($"'{Escape(Nadawca?.Ulica ?? string.Empty, 200)}',");
            stb.AppendLine($"'{Escape(Nadawca?.NumerDomu ?? string.Empty, 20)}',");
            stb.AppendLine($"'{Escape(Nadawca?.NumerLokalu ?? string.Empty, 20)}',");

            stb.AppendLine($"'{Convert.ToInt16(CzyPaczkaZwrotna)}',");
            stb.AppendLine($"'{Escape(KodPOPeRZwrot)}',");
            stb.AppendLine($"'{Convert.ToInt16(CzyMoznaNadacZwrot)}',");
            stb.AppendLine($"{IloscPaczekWZwrocie},");
            stb.AppendLine($"{(int)AdresDoZwrotu},");

            stb.AppendLine($"'{Escape(AdresZwrotu?.NazwaFirmy ?? string.Empty, 200)}',");
            stb.AppendLine($"'{Escape(AdresZwrotu?.Nazwisko ?? string.Empty, 100)}',");
            stb.AppendLine($"'{Escape(AdresZwrotu?.Imie ?? string.Empty, 200)}',");
            stb.AppendLine($"'{Escape(AdresZwrotu?.Email ?? string.Empty, 300)}',");
            stb.AppendLine($"'{Escape(AdresZwrotu?.Telefon ?? string.Empty, 100)}',");
            stb.AppendLine($"'{Escape(AdresZwrotu?.KodPocztowy ?? string.Empty)}',");
            stb.AppendLine($"'{Escape(AdresZwrotu?.Miasto ?? string.Empty, 100)}',");
            stb.AppendLine($"'{Escape(AdresZwrotu?.Ulica ?? string.Empty, 200)}',");
            stb.AppendLine($"'{Escape(AdresZwrotu?.NumerDomu ?? string.Empty, 20)}',");
            stb.AppendLine($"'{Escape(AdresZwrotu?.NumerLokalu ?? string.Empty, 20)}',");

            // The RES_ columns take KodPoperZwrocony, Cena, KodPSD and CzyOplacona, not the POPER
            // values used for the recipient and return above.
            stb.AppendLine($"'{Escape(KodPoperZwrocony)}',");
            stb.AppendLine($"{Cena.ToString("0.00", kultura)},");
            stb.AppendLine($"'{Escape(KodPSD)}',");

            stb.AppendLine($"'{Convert.ToInt16(CzyOplacona)}', ");

            stb.AppendLine($"'{Escape(DaneAllegro?.IdUzytkownikaAllegro ?? string.Empty, 20)}',");
            stb.AppendLine($"'{Escape(DaneAllegro?.IdTransakcjiAllegro ?? string.Empty, 50)}',");
            stb.AppendLine($"'{Escape(DaneAllegro?.IdSposobuDostawyAllegro ?? string.Empty, 50)}',");
            // The last value closes both the VALUES list and the statement, so a column added
            // after it needs this line's " );" moved to the new last line.
            stb.AppendLine($"'{Escape(DaneAllegro?.TypPlatnosciAllegro ?? string.Empty, 50)}' );");
            

            return stb.ToString();
        }
    }
}
