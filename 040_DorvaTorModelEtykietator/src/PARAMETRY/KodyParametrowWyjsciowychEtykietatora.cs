/*
 * Defines the placeholder tokens, each written as {$NAME$}, used by the labeler: tokens for output
 * values of a prepared list, tokens that may appear in query text, and tokens for the own label
 * output. Only the query class does work: Zamien and ZamienReferencje replace tokens in a query
 * string and escape text values for single-quoted literals. ID_OBIEKTU and NUMER_OBIEKTU have the
 * same token strings in all three classes.
 */
using System.Collections.Generic;

namespace DorvaTor.Model.Etykietator.PARAMETRY
{
    /// <summary>
    /// Output tokens for a processed record: its list and parcel numbers, preparation state, export
    /// method, errors and label file paths.
    /// </summary>
    public class KodyParametrowWyjsciowychEtykietatora
    {
        public static string NUMER_LISTU = "{$NUMER_LISTU$}";
        public static string NUMERY_PACZEK = "{$NUMERY_PACZEK$}";
        public static string ID_LISTU_HISTORIA = "{$ID_LISTU_HISTORIA$}";
        public static string ID_OBIEKTU = "{$ID_OBIEKTU$}";
        public static string NUMER_OBIEKTU = "{$NUMER_OBIEKTU$}";
        public static string SCIEZKA_ETYKIETY = "{$SCIEZKA_ETYKIETY$}";

        public static string STAN_PRZYGOTOWANIA = "{$STAN_PRZYGOTOWANIA$}";
        public static string STAN_PRZYGOTOWANIA_KOD = "{$STAN_PRZYGOTOWANIA_KOD$}";
        public static string STAN_PRZYGOTOWANIA_NAZWA = "{$STAN_PRZYGOTOWANIA_NAZWA$}";

        public static string METODA_ID = "{$METODA_ID$}";
        public static string METODA_KOD = "{$METODA_KOD$}";
        public static string METODA_NAZWA = "{$METODA_NAZWA$}";
        public static string BLEDY = "{$BLEDY$}";

        /// <summary>
        /// Builds one line per output token, token first and then a Polish description; each of the
        /// 13 tokens appears once, and several descriptions give a length limit such as 100 or 1000
        /// characters.
        /// </summary>
        public static List<string> GetWszystkieZOpisami()
        {
            return new List<string>()
            {
                 ID_OBIEKTU + " - identyfikator obiektu z bazy źródłowej do którego przygotowywany był list",
                 NUMER_OBIEKTU + " - numer obiektu źródłowego - wielkość nielimitowana",
                 NUMER_LISTU + " - numer listu przewozowego - wielkość nielimitowana",
                 NUMERY_PACZEK + " - numery paczek w przesyłce  (jeżeli zwracane przez przewoźnika) - wielkość nielimitowana",
                 STAN_PRZYGOTOWANIA +" - status przetworzenia rekordu w postaci liczbowej",
                 STAN_PRZYGOTOWANIA_KOD + " - status przetworzenia w postaci kodu - max 100 znaków",
                 STAN_PRZYGOTOWANIA_NAZWA + " - status przetworzenia w postaci opisowej - max 100 znaków",
                 METODA_ID + " - identyfikator liczbowy metody eksportu, którą był przygotowany list",
                 METODA_KOD + " - identyfikator alfanumeryczny metody eksportu którą był utworzony list - max. 100 znaków",
                 METODA_NAZWA + " - nazwa metody eksportu którą był utworzony list - max 100 znaków",
                  BLEDY+ " - komunikaty o problemach - max 1000 znaków",
                 ID_LISTU_HISTORIA + " - identyfikator przesyłki w bazie ProstejPaczki",
                  SCIEZKA_ETYKIETY + " - ścieżki do zapisanych plików z etykietami rozdzielonymi znakiem nowej linii - wielkość nielimitowana"
            };
        }
    }

    /// <summary>
    /// Tokens a query may contain for a date range, the source object and a reference number.
    /// </summary>
    public class KodyParametrowZapytaniaEtykietatora
    {

        public static string DATA_OD_YYYY_MM_DD = "{$DATA_OD$}";
        public static string DATA_OD_YYYY = "{$DATA_OD:YYYY$}";
        public static string DATA_OD_MM = "{$DATA_OD:MM$}";
        public static string DATA_OD_DD = "{$DATA_OD:DD$}";
        public static string DATA_DO_YYYY_MM_DD = "{$DATA_DO$}";
        public static string DATA_DO_YYYY = "{$DATA_DO:YYYY$}";
        public static string DATA_DO_MM = "{$DATA_DO:MM$}";
        public static string DATA_DO_DD = "{$DATA_DO:DD$}";
        public static string ID_OBIEKTU = "{$ID_OBIEKTU$}";
        public static string NUMER_OBIEKTU = "{$NUMER_OBIEKTU$}";
        public static string NUMER_REFERENCYJNY = "{$NUMER_REFERENCYJNY$}";

        /// <summary>
        /// Replaces the date tokens first, then the object id and number; each Contains check only
        /// skips a Replace that would find nothing.
        /// </summary>
        public static string Zamien(string select, System.DateTime dataOd, System.DateTime dataDo, string idObiketu, string numerObiektu)
        {
            // A null or empty query gives an empty string, never null.
            if (string.IsNullOrEmpty(select))
            {
                return string.Empty;
            }

            if (select.Contains(DATA_OD_YYYY_MM_DD))
            {
                // The full-date token becomes a four-digit year, a two-digit month and a two-digit
                // day joined by hyphens; it cannot match the part tokens, which have a colon
                // before the closing $}.
                select = select.Replace(DATA_OD_YYYY_MM_DD, $"{dataOd:yyyy}-{dataOd:MM}-{dataOd:dd}");
            }
            if (select.Contains(DATA_OD_YYYY))
            {
                select = select.Replace(DATA_OD_YYYY, $"{dataOd:yyyy}");
            }
            if (select.Contains(DATA_OD_MM))
            {
                select = select.Replace(DATA_OD_MM, $"{dataOd:MM}");
            }
            if (select.Contains(DATA_OD_DD))
            {
                select = select.Replace(DATA_OD_DD, $"{dataOd:dd}");
            }
            if (select.Contains(DATA_DO_YYYY_MM_DD))
            {
                select = select.Replace(DATA_DO_YYYY_MM_DD, $"{dataDo:yyyy}-{dataDo:MM}-{dataDo:dd}");
            }
            if (select.Contains(DATA_DO_YYYY))
            {
                select = select.Replace(DATA_DO_YYYY, $"{dataDo:yyyy}");
            }
            if (select.Contains(DATA_DO_MM))
            {
                select = select.Replace(DATA_DO_MM, $"{dataDo:MM}");
            }
            if (select.Contains(DATA_DO_DD))
            {
                select = select.Replace(DATA_DO_DD, $"{dataDo:dd}");
            }

            if (select.Contains(ID_OBIEKTU))
            {
                // A null id makes Replace remove the token, because Escapuj returns null for null
                // input.
                select = select.Replace(ID_OBIEKTU, Escapuj(idObiketu));
            }

            // A blank number leaves the NUMER_OBIEKTU token in the query unchanged.
            if (!string.IsNullOrWhiteSpace(numerObiektu) && select.Contains(NUMER_OBIEKTU))
            {
                select = select.Replace(NUMER_OBIEKTU, Escapuj(numerObiektu));
            }


            return select;
        }


        /// <summary>
        /// The reference number is filled in by this separate call, not by Zamien.
        /// </summary>
        public static string ZamienReferencje(string select, string numerReferencyjny)
        {
            return select.Replace(NUMER_REFERENCYJNY, Escapuj(numerReferencyjny));
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside a quoted literal, e.g. a'b becomes a''b;
        /// null stays null.
        /// </summary>
        private static string Escapuj(string wartosc)
        {
            return wartosc?.Replace("'", "''");
        }

    }


    /// <summary>
    /// Tokens for the own label output: object id and number, a state and a message.
    /// </summary>
    public class KodyParametrowWyjsciowychEtykietyWlasnej
    {

        public static string ID_OBIEKTU = "{$ID_OBIEKTU$}";
        public static string NUMER_OBIEKTU = "{$NUMER_OBIEKTU$}";
        public static string STAN = "{$STAN$}";
        public static string WIADOMOSC = "{$WIADOMOSC$}";
    }
}
