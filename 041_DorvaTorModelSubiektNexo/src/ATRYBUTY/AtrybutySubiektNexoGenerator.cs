/*
 * Builds the list of attributes offered for a document. It starts with three general attributes,
 * adds a fixed set of built-in document attributes, then adds one attribute per user-defined field
 * that has a supported type and belongs to a document table. Field definitions come from the
 * injected source each time the list is built.
 */
using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;

using DorvaTor.Model.SubiektNexo.ATRYBUTY.ENUMS;
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;

using System;
using System.Collections.Generic;

namespace DorvaTor.Model.SubiektNexo.ATRYBUTY
{
   public class AtrybutySubiektNexoGenerator
   {
      #region Fields
      private readonly ISubiektNexoDefinicjePolWlasnych PolaWlasne;
      #endregion

      public AtrybutySubiektNexoGenerator(ISubiektNexoDefinicjePolWlasnych polaWlasne)
      {
         // Fails at construction rather than on the first GetDoDokumentu call.
         if (polaWlasne == null) throw new ArgumentNullException("polaWlasne");
         PolaWlasne = polaWlasne;
      }


      /// <summary>
      /// The order is fixed: 3 general attributes, then 11 built-in ones, then the user-defined
      /// fields in the order their definitions are returned. The first 14 entries are therefore the
      /// same on every call.
      /// </summary>
      public List<AtrybutBase> GetDoDokumentu()
      {
         List<AtrybutBase> atrybuty = new List<AtrybutBase>();

         var atrybutyOgolne = GetOgolne();
         atrybuty.AddRange(atrybutyOgolne);
         atrybuty.Add(new ProstyAtrybutSubiektNexo(RodzajAtrybutuSubiektNexo.NumerDokumentu));
         atrybuty.Add(new ProstyAtrybutSubiektNexo(RodzajAtrybutuSubiektNexo.NumerKoncowy));
         atrybuty.Add(new ProstyAtrybutSubiektNexo(RodzajAtrybutuSubiektNexo.Podtytul));
         atrybuty.Add(new ProstyAtrybutSubiektNexo(RodzajAtrybutuSubiektNexo.Kategoria));
         atrybuty.Add(new ProstyAtrybutSubiektNexo(RodzajAtrybutuSubiektNexo.Flaga));
         atrybuty.Add(new ProstyAtrybutSubiektNexo(RodzajAtrybutuSubiektNexo.Uwagi));
         atrybuty.Add(new ProstyAtrybutSubiektNexo(RodzajAtrybutuSubiektNexo.ListaPlatnosci));
         atrybuty.Add(new ProstyAtrybutSubiektNexo(RodzajAtrybutuSubiektNexo.SposobDostawy));
         atrybuty.Add(new CalkowityAtrybutSubiektNexo(RodzajAtrybutuSubiektNexo.LiczbaCalkowita));
         atrybuty.Add(new RzeczywistyAtrybutSubiektNexo(RodzajAtrybutuSubiektNexo.WartoscBruttoDokumentu));
         atrybuty.Add(new RzeczywistyAtrybutSubiektNexo(RodzajAtrybutuSubiektNexo.WagaCalkowita));


         var definicjePolWlasnych = PolaWlasne.PobierzDefinicjePolWlasnychV2();
         // A new lookup is created per call and shared by the whole loop.
         var tabeleZPolami = new TabeleZPolamiWlasnymiDokumentow();
         foreach (var definicjaPola in definicjePolWlasnych)
         {
            // Fields of unsupported types are skipped before their table is looked up.
            if (CzyObslugiwanyTypPola(definicjaPola.Typ) == true)
            {
               var tabelaPolWlasnychDokumentu = tabeleZPolami.GetPoNazwieZBazy(definicjaPola.NazwaTabeli);
               // Fields defined on tables that are not document tables are left out.
               if (tabeleZPolami.CzyTabelaDokumentu(tabelaPolWlasnychDokumentu) == true)
               {
                  AtrybutPolaWlasnegoSubiektNexo atrybutPolaWlasnego = new AtrybutPolaWlasnegoSubiektNexo(definicjaPola, RodzajAtrybutuSubiektNexo.PoleWlasne);
                  atrybuty.Add(atrybutPolaWlasnego);
               }
            }
         }

         return atrybuty;
      }

      private bool CzyObslugiwanyTypPola(TypPola2NexoEnum typPola)
      {
         // Only these four types return true. Every other value falls through to false.
         switch (typPola)
         {
            case TypPola2NexoEnum.LiczbaRzeczywista:
            case TypPola2NexoEnum.LiczbaCalkowita:
            case TypPola2NexoEnum.Guid:
            case TypPola2NexoEnum.Tekst:
               return true;
         }

         return false;
      }


      private List<AtrybutBase> GetOgolne()
      {
         // Built with parameterless constructors, so each takes its kinds from its own constructor
         // defaults.
         return new List<AtrybutBase>() { new AtrybutSubiektNexoStalyTekst() , new CalkowityAtrybutSubiektNexo() , new RzeczywistyAtrybutSubiektNexo()};
      }
   }
}
