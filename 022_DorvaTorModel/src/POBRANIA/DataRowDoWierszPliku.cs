/*
 * Builds one WierszPlikuWplatyPobrania from a DataRow by reading each field from the column named
 * in the given UstawieniaImportuWplat template. The Lp and Ref columns are optional and are
 * skipped when the template leaves them unnamed. NazwaData, NazwaNumerListu and NazwaKwota must be
 * named, or an InvalidOperationException with the template name is thrown. Failed number, date or
 * amount conversions are rethrown as InvalidCastException, carrying the raw text and the settings
 * used.
 */
using System;
using System.Data;
using System.Globalization;

namespace DorvaTor.Model.POBRANIA
{
    public static class DataRowDoWierszPliku
    {
        public static WierszPlikuWplatyPobrania KonwertujWiersz(DataRow dr, UstawieniaImportuWplat ustawienia)
        {
            var row = new WierszPlikuWplatyPobrania();

            // Lp is read only when the column is both named and present in the table, so a
            // template naming a missing column leaves Lp at its default instead of failing.
            if (!string.IsNullOrEmpty(ustawienia.NazwaLp) &&
                dr.Table.Columns.Contains(ustawienia.NazwaLp))
            {
                var tLp = dr[ustawienia.NazwaLp].ToString();
                if (!string.IsNullOrEmpty(tLp))
                {
                    try
                    {
                        // Convert.ToInt32 parses with the current culture, so text such as "12.5"
                        // or "abc" fails and is rethrown with the offending value.
                        row.Lp = Convert.ToInt32(tLp);
                    }
                    catch (Exception exception)
                    {
                        throw new InvalidCastException("nie udało się skonwertować wartości: '" + tLp + "' jako liczby", exception);
                    }
                }
            }


            if (string.IsNullOrEmpty(ustawienia.NazwaData))
            {
                throw new InvalidOperationException("Brak przypisanej kolumny dla daty wpłaty w szablonie: " +
                                                    ustawienia.NazwaSzablonu);
            }
            // Unlike Lp, this column name is not checked against the table, so an unknown name
            // makes the indexer throw. An empty cell leaves DataWplaty at its default.
            var tDataWplaty = dr[ustawienia.NazwaData].ToString();
            if (!string.IsNullOrEmpty(tDataWplaty))
            {
                try
                {
                    if (ustawienia.CzyDataNiestandardowa)
                    {
                        var kultura = new CultureInfo(ustawienia.KulturaDaty);
                        // The text must match FormatDaty exactly, read with KulturaDaty's names
                        // and separators. An invalid KulturaDaty also lands in the catch below.
                        row.DataWplaty =
                            DateTime.ParseExact(tDataWplaty, ustawienia.FormatDaty,
                                kultura);
                    }
                    else
                    {
                        // DateTime.Parse uses the current thread culture, so the same cell can
                        // give different dates on differently configured machines.
                        row.DataWplaty = DateTime.Parse(tDataWplaty);
                    }
                }
                catch (Exception exception)
                {
                    throw new InvalidCastException(
                        $"Nie udało się skonwertować daty: '{tDataWplaty}' jako data wpłaty (czy nst: {ustawienia.CzyDataNiestandardowa} ,kultura: '{ustawienia.KulturaDaty}', format: {ustawienia.FormatDaty}')",
                        exception);
                }
            }

            if (string.IsNullOrEmpty(ustawienia.NazwaNumerListu))
            {
                throw new InvalidOperationException("Brak przypisanej kolumny dla numeru listu w szablonie: " +
                                                    ustawienia.NazwaSzablonu);
            }

            row.NumerListu = dr[ustawienia.NazwaNumerListu].ToString();

            if (!string.IsNullOrEmpty(ustawienia.NazwaRef))
            {
                row.Referencja = dr[ustawienia.NazwaRef].ToString();
            }

            if (string.IsNullOrEmpty(ustawienia.NazwaKwota))
            {
                throw new InvalidOperationException("Brak przypisanej kolumny dla kwoty wpłaty w szablonie: " +
                                                    ustawienia.NazwaSzablonu);
            }

            var tKwotaWplaty = dr[ustawienia.NazwaKwota].ToString();
            if (!string.IsNullOrEmpty(tKwotaWplaty))
            {
                try
                {
                    if (ustawienia.CzyKwotaNiestandardowa)
                    {
                        var kultura = new CultureInfo(ustawienia.KulturaKwoty);
                        // The raw cell object is converted, not tKwotaWplaty, so a numeric cell
                        // converts directly and the culture matters only for string cells. For
                        // example, "1,50" gives 1.5 under a culture whose decimal separator is a
                        // comma.
                        row.KwotaWplaty = Convert.ToDecimal(dr[ustawienia.NazwaKwota], kultura);
                    }
                    else
                    {
                        row.KwotaWplaty = Convert.ToDecimal(dr[ustawienia.NazwaKwota]);
                    }
                }
                catch (Exception exception)
                {
                    throw new InvalidCastException(
                        $"Nie udało się skonwertować '{tKwotaWplaty}' jako kwoty wpłaty (czy nst: {ustawienia.CzyKwotaNiestandardowa}, kultura: '{ustawienia.KulturaKwoty}'",
                        exception);
                }
            }
            else
            {
                // An empty amount cell becomes -1, so it stays distinguishable from a real zero
                // amount.
                row.KwotaWplaty = (decimal)-1;
            }

            return row;
        }
    }
}
