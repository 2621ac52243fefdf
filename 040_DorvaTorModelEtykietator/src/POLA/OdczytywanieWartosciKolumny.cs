/*
 * Fills a field value by replacing column tokens from IdentyfikatoryKolumm with data from one
 * source record, its package rows or its goods rows. OdczytajWartoscZTabeli chooses the table. The
 * matching helper extracts the column names with the table's regex. Each name that exists as a
 * column has its full token swapped for the cell's text. Tokens naming unknown columns, or
 * belonging to another table, stay in the text.
 */
using System;
using System.Data;
using DorvaTor.Model.Etykietator.ENUMS;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.Etykietator.POLA
{
   public class OdczytywanieWartosciKolumny : IOdczytywanieWartosciKolumny
   {
      private readonly DataRow _rekordZrodlowy;
      private readonly DataTable _rekordyPodpaczek;
      private readonly DataTable _rekordyTowarow;

      public OdczytywanieWartosciKolumny(DataRow rekordZrodlowy, DataTable rekordyPodpaczek, DataTable rekordyTowarow)
      {
         _rekordZrodlowy = rekordZrodlowy;
         _rekordyPodpaczek = rekordyPodpaczek;
         _rekordyTowarow = rekordyTowarow;
      }

      /// <summary>
      /// indeks selects the row for the package and goods tables and is ignored for the main table.
      /// Any other table kind throws NotImplementedException.
      /// </summary>
      public String OdczytajWartoscZTabeli(int indeks, RodzajTabeliEtykietatora tabela, String wartosc)
      {
         switch (tabela)
         {
            case RodzajTabeliEtykietatora.Glowna:
               return OdczytajWartoscTabeliGlownej(wartosc);
            case RodzajTabeliEtykietatora.Podpaczki:
               return OdczytajWartoscTabeliPodpaczek(wartosc, indeks);
            case RodzajTabeliEtykietatora.Towary:
               return OdczytajWartoscTabeliTowarow(wartosc, indeks);
            default:
               throw new NotImplementedException($"Brak mechanizmu odczytywania wartości z tabeli: {tabela}");
         }
      }

      private String OdczytajWartoscTabeliGlownej(String wartosc)
      {
         // Only tokens with the "kol" id match here. "[kolPodpaczki::X]" does not, because the
         // pattern requires "::" right after "kol".
         var identyfikatoryKolumn = StringUtilsStd.OdczytajPasujaceDoWyrazenia(wartosc, IdentyfikatoryKolumm.WyrazenieGlowna);
         
         foreach (var identyfikatorKolumny in identyfikatoryKolumn)
         {
            if (_rekordZrodlowy.Table.Columns.Contains(identyfikatorKolumny))
            {
               var wartoscWKolumnie = _rekordZrodlowy[identyfikatorKolumny].ToString();
               // Replace swaps every occurrence, so a token repeated in the value is filled in one
               // pass. DBNull turns into an empty string through ToString.
               wartosc = wartosc.Replace(IdentyfikatoryKolumm.OpakujGlowna(identyfikatorKolumny), wartoscWKolumnie);
            }
         }
         
         return wartosc;
      }

      private String OdczytajWartoscTabeliPodpaczek(String wartosc, Int32 indeks)
      {
         // With no package table or no rows, the value comes back with its tokens unchanged
         // instead of throwing.
         if (_rekordyPodpaczek == null || _rekordyPodpaczek.Rows.Count == 0)
         {
            return wartosc;
         }

         // Any indeks from the row count upward is an error: with 2 package rows, indeks 2 throws.
         if (indeks >= _rekordyPodpaczek.Rows.Count)
         {
            throw new InvalidOperationException($"Indeks ({indeks}) większy niż liczba wierszy podpaczek: {_rekordyPodpaczek.Rows.Count}");
         }

         var identyfikatoryKolumn = StringUtilsStd.OdczytajPasujaceDoWyrazenia(wartosc, IdentyfikatoryKolumm.WyrazeniePaczki);
         
         foreach (var identyfikatorKolumny in identyfikatoryKolumn)
         {
            // Rows[0].Table is the package table itself, so this checks the column against the
            // whole table.
            if (_rekordyPodpaczek.Rows[0].Table.Columns.Contains(identyfikatorKolumny))
            {
               // Example: for "[kolPodpaczki::Waga] kg" with indeks 1 and Waga in row 1 holding 3,
               // the result is "3 kg".
               var wartoscWKolumnie = _rekordyPodpaczek.Rows[indeks][identyfikatorKolumny]?.ToString() ?? string.Empty;
               wartosc = wartosc.Replace(IdentyfikatoryKolumm.OpakujPaczki(identyfikatorKolumny), wartoscWKolumnie);
            }
         }
         
         return wartosc;
      }

      private String OdczytajWartoscTabeliTowarow(String wartosc, Int32 indeks)
      {
         // Same rules as the package reader, applied to the goods rows and the "kolTowary" tokens.
         if (_rekordyTowarow == null || _rekordyTowarow.Rows.Count == 0)
         {
            return wartosc;
         }

         if (indeks >= _rekordyTowarow.Rows.Count)
         {
            // An indeks equal to or above the goods row count throws here before any token is
            // replaced.
            throw new InvalidOperationException($"Indeks ({indeks}) większy niż liczba wierszy towarów: {_rekordyTowarow.Rows.Count}");
         }

         var identyfikatoryKolumn = StringUtilsStd.OdczytajPasujaceDoWyrazenia(wartosc, IdentyfikatoryKolumm.WyrazenieTowary);
         
         foreach (var identyfikatorKolumny in identyfikatoryKolumn)
         {
            if (_rekordyTowarow.Rows[0].Table.Columns.Contains(identyfikatorKolumny))
            {
               // Returns the cell from the requested goods row. A null result from the lookup
               // becomes an empty string, so the token is removed rather than left in place.
               var wartoscWKolumnie = _rekordyTowarow.Rows[indeks][identyfikatorKolumny]?.ToString() ?? string.Empty;
               wartosc = wartosc.Replace(IdentyfikatoryKolumm.OpakujTowary(identyfikatorKolumny), wartoscWKolumnie);
            }
         }
         
         return wartosc;
      }
   }
}
