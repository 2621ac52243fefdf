/*
 * Defines the text tokens that stand for column references in field values and the regex that
 * finds them. A reference has the form Prefix + table id + Separator + column + Sufix, for example
 * "[kol::Miasto]" for a main-table column or "[kolPodpaczki::Waga]" for a package column.
 * OdczytywanieWartosciKolumny uses the Wyrazenie* patterns to pull out column names and the
 * Opakuj* methods to rebuild the exact token it replaces.
 */
using System;

namespace DorvaTor.Model.Etykietator.POLA
{
   public static class IdentyfikatoryKolumm
   {
      public static String Glowna = "kol";
      public static String Paczki = "kolPodpaczki";
      public static String Towary = "kolTowary";

      public static String Prefix = "[";
      public static String Sufix = "]";
      /// <summary>
      /// Every derived string reads these fields at call time, so changing any of them changes
      /// every token and pattern built afterwards.
      /// </summary>
      public static String Separator = "::";

      public static String OpakowanaGlowna
      {
         get
         {
            return Opakuj(Glowna);
         }
      }
      public static String OpakowanaPaczki
      {
         get
         {
            return Opakuj(Paczki);
         }
      }
      public static String OpakowanaTowary
      {
         get
         {
            return Opakuj(Towary);
         }
      }

      private static string Opakuj(String identyfikator)
      {
         // Builds the token with an empty column name, for example "[kol::]".
         return Prefix + identyfikator + Separator + Sufix;
      }

      public static String WyrazenieGlowna
      {
         get
         {
            return WyrazenieWyszukujace(Glowna);
         }
      }
      public static String WyrazeniePaczki
      {
         get
         {
            return WyrazenieWyszukujace(Paczki);
         }
      }
      public static String WyrazenieTowary
      {
         get
         {
            return WyrazenieWyszukujace(Towary);
         }
      }

      private static string WyrazenieWyszukujace(String identyfikator)
      {
         // For Glowna this gives (?<=\[kol::).*?(?=\]). The lazy .*? stops at the first "]", so
         // "[kol::A] i [kol::B]" yields A and B. The backslash escapes only one character, which
         // fits the one-character Prefix and Sufix.
         return @"(?<=\"+Prefix + identyfikator + Separator+@").*?(?=\"+Sufix+")";
      }

      public static string OpakujGlowna(string kolumna)
      {
         return OpakujNazweKolumny(Glowna, kolumna);
      }
      public static string OpakujPaczki(string kolumna)
      {
         return OpakujNazweKolumny(Paczki, kolumna);
      }
      public static string OpakujTowary(string kolumna)
      {
         return OpakujNazweKolumny(Towary, kolumna);
      }

      private static string OpakujNazweKolumny(string identyfikator, string kolumna)
      {
         // Must match the pattern above exactly, because the reader replaces this string
         // literally.
         return Prefix + identyfikator + Separator + kolumna + Sufix;
      }
   }
}
