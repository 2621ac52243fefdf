/*
 * Builds the UPS field definitions for whichever export method the caller passes in, so several
 * UPS methods can share one field set. Entries are made through DefinicjaPolaPrzewoznikaFactory as
 * text, bool or per-package text fields.
 */
using System.Collections.Generic;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.Etykietator.POLA
{
   public static class DefinicjePolPrzewoznikaUps
   {
      /// <summary>
      /// Sixteen entries in a fixed order. Each notification bool comes before its phone or email
      /// text fields. The three GetPaczkiTekst fields come last.
      /// </summary>
      public static List<DefinicjaPolaPrzewoznika> Get(MetodaEksportuEnum metoda)
      {
         // A new list is built on each call, so changing the returned definitions does not affect
         // later calls.
         return new List<DefinicjaPolaPrzewoznika>()
         {
            DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.UpsKodUslugi, metoda),
            DefinicjaPolaPrzewoznikaFactory.GetBool(IdPolaPrzewoznika.UpsZwrotDokumentow, metoda),
            DefinicjaPolaPrzewoznikaFactory.GetBool(IdPolaPrzewoznika.UpsDoreczenieWSobote, metoda),

            DefinicjaPolaPrzewoznikaFactory.GetBool(IdPolaPrzewoznika.UpsPowiadomienieAdl, metoda),
            DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.UpsPowiadomienieAdlTelefon, metoda),
            DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.UpsPowiadomienieAdlEmail, metoda),

            DefinicjaPolaPrzewoznikaFactory.GetBool(IdPolaPrzewoznika.UpsPowiadomienieQvWyjatek, metoda),
            DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.UpsPowiadomienieQvWyjatekEmail, metoda),

            DefinicjaPolaPrzewoznikaFactory.GetBool(IdPolaPrzewoznika.UpsPowiadomienieQvDoreczenie, metoda),
            DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.UpsPowiadomienieQvDoreczenieEmail, metoda),

            DefinicjaPolaPrzewoznikaFactory.GetBool(IdPolaPrzewoznika.UpsWylaczWalidacjeAdresu, metoda),

            DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.UpsReferencja1, metoda),

            DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.UpsReferencja2, metoda),

            DefinicjaPolaPrzewoznikaFactory.GetPaczkiTekst(IdPolaPrzewoznika.UpsPaczkaDeklarowanaWartosc, metoda),
            DefinicjaPolaPrzewoznikaFactory.GetPaczkiTekst(IdPolaPrzewoznika.UpsPaczkaWalutaWartosci, metoda),

            DefinicjaPolaPrzewoznikaFactory.GetPaczkiTekst(IdPolaPrzewoznika.UpsPaczkaKodOpakowania, metoda),
         };
      }
   }
}
