/*
 * Reads integer, text and decimal values from one DataRow by column name, returning a neutral
 * default when a column is absent or holds DBNull. Each type has two public entry points. The
 * PodanaOrazIstnieje variant returns the default for a blank column name, while the Istnieje
 * variant rejects a null or empty name with ArgumentException. Both reach a private reader only
 * after checking that the column exists, and conversion failures are rethrown with the raw value
 * and the table name.
 */
using System;
using System.Data;

namespace DorvaTor.ModelSTD.UTILS
{
    public class WierszeParser
    {
        private readonly DataRow _odczytywanyWiersz;

        /// <summary>
        /// The row is required, and a null row throws here, so the later reads dereference it
        /// without checks.
        /// </summary>
        public WierszeParser(DataRow odczytywanyWiersz)
        {
            _odczytywanyWiersz = odczytywanyWiersz ?? throw new ArgumentNullException(nameof(odczytywanyWiersz));
        }

        /// <summary>
        /// A null, empty or whitespace-only name yields 0 instead of throwing.
        /// </summary>
        public int OdczytajLiczbeValrelioPodanaOrazIstnieje(string nazwaKolumny)
        {
            if (string.IsNullOrWhiteSpace(nazwaKolumny))
                return 0;

            return OdczytajLiczbeValrelioIstnieje(nazwaKolumny);
        }

        /// <summary>
        /// A name made only of spaces passes the empty check and then yields 0, unless the table
        /// has a column with that exact name.
        /// </summary>
        public int OdczytajLiczbeValrelioIstnieje(string nazwaKolumny)
        {
            if (string.IsNullOrEmpty(nazwaKolumny))
                throw new ArgumentException("Value cannot be null or empty.", nameof(nazwaKolumny));

            if (CzyKolumnaIstnieje(nazwaKolumny))
                return OdczytajLiczbe(nazwaKolumny);
            
            return 0;
        }

        private int OdczytajLiczbe(string nazwaKolumny)
        {
            UpewnijSieZeIstniejeKolumna(nazwaKolumny);

            if (!CzyKolumnaMaWartosc(nazwaKolumny))
                return 0;

            try
            {
                // Convert.ToInt32 accepts numeric types and numeric strings. A double such as 2.5
                // is rounded to the nearest even integer, 2, rather than truncated.
                return Convert.ToInt32(_odczytywanyWiersz[nazwaKolumny]);
            }
            catch (Exception e)
            {
                // Any conversion failure, including a value beyond the int range, is wrapped with
                // the offending value and the table name. The original exception is kept as
                // InnerException.
                throw new Exception($"Nie udało się skonwertować wartości '{_odczytywanyWiersz[nazwaKolumny].ToString()}' z tabeli '{GetNazwaTablicy()}' jako liczby.", e);
            }
        }

        public string OdczytajTekstValrelioPodanaOrazIstnieje(string nazwaKolumny)
        {
            if(string.IsNullOrWhiteSpace(nazwaKolumny))
                return string.Empty;

            return OdczytajTekstValrelioIstnieje(nazwaKolumny);
        }

        public string OdczytajTekstValrelioIstnieje(string nazwaKolumny)
        {
            if (string.IsNullOrEmpty(nazwaKolumny))
                throw new ArgumentException("Value cannot be null or empty.", nameof(nazwaKolumny));

            if (CzyKolumnaIstnieje(nazwaKolumny))
                return OdczytajTekst(nazwaKolumny);

            return string.Empty;
        }

        private string OdczytajTekst(string nazwaKolumny)
        {
            UpewnijSieZeIstniejeKolumna(nazwaKolumny);
            
            // Non-null values are converted with ToString, so numbers and dates come back in the
            // current culture's format.
            if(CzyKolumnaMaWartosc(nazwaKolumny))
                return _odczytywanyWiersz[nazwaKolumny].ToString();

            return string.Empty;
        }

        public decimal OdczytajDecimalValrelioPodanaOrazIstnieje(string nazwaKolumny)
        {
            if(string.IsNullOrWhiteSpace(nazwaKolumny))
                return 0.00M;

            return OdczytajDecimalValrelioIstnieje(nazwaKolumny);
        }

        public decimal OdczytajDecimalValrelioIstnieje(string nazwaKolumny)
        {
            if (string.IsNullOrEmpty(nazwaKolumny))
                throw new ArgumentException("Value cannot be null or empty.", nameof(nazwaKolumny));

            if (CzyKolumnaIstnieje(nazwaKolumny))
                return OdczytajDecimal(nazwaKolumny);

            return 0.00M;
        }

        private decimal OdczytajDecimal(string nazwaKolumny)
        {
            UpewnijSieZeIstniejeKolumna(nazwaKolumny);

            if (!CzyKolumnaMaWartosc(nazwaKolumny))
                return 0.00M;

            try
            {
                return Convert.ToDecimal(_odczytywanyWiersz[nazwaKolumny]);
            }
            catch (Exception e)
            {
                throw new Exception($"Nie udało się odczytać liczby dziesietnej z wartosci '{_odczytywanyWiersz[nazwaKolumny]}' z tabeli '{GetNazwaTablicy()}'", e);
            }
        }

        /// <summary>
        /// This check comes before any indexer access because reading a missing column from a
        /// DataRow throws.
        /// </summary>
        private bool CzyKolumnaIstnieje(string nazwaKolumny)
        {
            if(string.IsNullOrEmpty(nazwaKolumny))
                return false;

            return _odczytywanyWiersz.Table.Columns.Contains(nazwaKolumny);
        }

        private void UpewnijSieZeIstniejeKolumna(string nazwaKolumny)
        {
            if (!_odczytywanyWiersz.Table.Columns.Contains(nazwaKolumny))
                throw new Exception($"W tablicy '{GetNazwaTablicy()}' nie ma kolumny '{nazwaKolumny}' z której mają być odczytane dane.");
            
            if (string.IsNullOrEmpty(nazwaKolumny))
                throw new ArgumentException("Value cannot be null or empty.", nameof(nazwaKolumny));
        }
        
        /// <summary>
        /// Only DBNull counts as empty. An empty string or a zero in the cell is a real value.
        /// </summary>
        private bool CzyKolumnaMaWartosc(string nazwaKolumny)
        {
            if (string.IsNullOrEmpty(nazwaKolumny))
                throw new ArgumentException("Value cannot be null or empty.", nameof(nazwaKolumny));

            return (_odczytywanyWiersz[nazwaKolumny] != DBNull.Value);
        }

        /// <summary>
        /// An unnamed DataTable has an empty TableName, so a placeholder keeps the error messages
        /// readable.
        /// </summary>
        private string GetNazwaTablicy()
        {
            string nazwaTablicy = _odczytywanyWiersz.Table.TableName;

            return string.IsNullOrEmpty(nazwaTablicy) ? "<brak nazwy>" : nazwaTablicy;
        }
    }
}
