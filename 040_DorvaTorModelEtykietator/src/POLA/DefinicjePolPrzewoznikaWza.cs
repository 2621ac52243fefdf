/*
 * Builds the WysylamZAllegro field definitions by asking MetodyEksportu for that interface's
 * export methods. Only methods available to the Etykietator source are kept. GetPolaWzaDlaMetody
 * then produces the same thirteen fields for each of them, differing only in the method value. The
 * lists are joined into one flat list.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.Etykietator.ENUMS;

namespace DorvaTor.Model.Etykietator.POLA
{
   /// <summary>
   /// Field definitions for the WysylamZAllegro interface, repeated once for each of its export
   /// methods.
   /// </summary>
   public static class DefinicjePolPrzewoznikaWza
   {
      /// <summary>
      /// The result is built eagerly, so later changes to the method registry do not affect a list
      /// already returned. With N matching methods it holds 13·N entries, for example 39 for three
      /// methods.
      /// </summary>
      public static IEnumerable<DefinicjaPolaPrzewoznika> GetPola()
      {
         // Only methods available for the Etykietator source are included; if none match, the
         // result is an empty list.
         var operacjuEkspotu = MetodyEksportu.Instance.GetMetodyInterfejsu(InterfejsPrzewoznika.WysylamZAllegro).Where(x => x.DostepneDla.Contains(Zrodlo.Etykietator));
         var listaWynikowa = new List<DefinicjaPolaPrzewoznika>();
         // Fields are grouped by method in the order the registry yields them, thirteen per
         // method.
         foreach (var operacja in operacjuEkspotu)
         {
            // Each method gets its own new definition instances.
            var definicjePol = GetPolaWzaDlaMetody(operacja.Metoda);
            listaWynikowa.AddRange(definicjePol);
         }
         return listaWynikowa;
      }

      /// <summary>
      /// Thirteen fields: eight on the main record, then three tagged
      /// RodzajTabeliEtykietatora.Podpaczki, a per-package currency field from the factory, and a
      /// label format enum from FormatEtykietyWza.
      /// </summary>
      private static IEnumerable<DefinicjaPolaPrzewoznika> GetPolaWzaDlaMetody(MetodaEksportuEnum metoda)
      {
         // Only WzaPobranieExpress among the plain constructor calls is limited to
         // GetDozwoloneBool values; the other main-record fields carry no allowed-value list.
         return new List<DefinicjaPolaPrzewoznika>
         {
            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.WzaGuidListu, metoda),
            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.WzaIdPunktuOdbioru, metoda),
            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.WzaReferencja, metoda),
            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.WzaPobranieWlasicielRachunku, metoda),
            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.WzaPobranieExpress, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.WzaIdUslugi, metoda),
            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.WzaUslugiDodatkowe, metoda),
            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.WzaIdPunktuNadania, metoda),

            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.WzaPaczkaWartosc, metoda, RodzajTabeliEtykietatora.Podpaczki),
            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.WzaPaczkaOpis, metoda, RodzajTabeliEtykietatora.Podpaczki),
            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.WzaPaczkaRodzaj, metoda, RodzajTabeliEtykietatora.Podpaczki),

            DefinicjaPolaPrzewoznikaFactory.GetPaczkiTekst(IdPolaPrzewoznika.WzaPaczkaWartoscWaluta, metoda),

            DefinicjaPolaPrzewoznikaFactory.GetEnum(IdPolaPrzewoznika.WzaFormatEtykiety,metoda, EnumExtension.GetListString<FormatEtykietyWza>())
         };
      }
   }
}
