/*
 * Builds the field definitions for the InPost ShipX export methods: standard courier, parcel
 * lockers, and the Allegro variants for lockers, registered mail and courier. Each public method
 * creates a new list in a fixed order, tagging every definition with its own MetodaEksportuEnum
 * value. Fields with a closed set of values get the allowed strings from enum lists or from the
 * courier service catalogue. Every list ends with the same two print settings from
 * GetUstawieniaWydruku, so label format and label kind are always the last two entries.
 */
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.Model.Etykietator.POLA
{
   public static class DefinicjePolPrzewoznikaShipX
   {
       /// <summary>
       /// Shared tail for every ShipX method: two enum fields (label format, then label kind). Each
       /// call builds new definitions, so the lists of different methods share no instances.
       /// </summary>
       private static List<DefinicjaPolaPrzewoznika> GetUstawieniaWydruku(MetodaEksportuEnum metoda)
      {
          return new List<DefinicjaPolaPrzewoznika>
          {
              DefinicjaPolaPrzewoznikaFactory.GetEnum(IdPolaPrzewoznika.InPostShipXFormatEtykiety,metoda, EnumExtension.GetListString<FormatEtykietyShipXEnum>()),
              DefinicjaPolaPrzewoznikaFactory.GetEnum(IdPolaPrzewoznika.InPostShipXRodzajEtykiety,metoda, EnumExtension.GetListString<RodzajEtykietyShipXEnum>())
          };
      }

      /// <summary>
      /// Standard courier list: seven courier fields followed by the two print settings, nine
      /// entries in all.
      /// </summary>
      public static List<DefinicjaPolaPrzewoznika> GetPolaInPostShipXKurier()
      {
          var dpp = new List<DefinicjaPolaPrzewoznika>();

          // The same method value goes into every definition below, which ties the fields to this
          // export method.
          MetodaEksportuEnum metoda = MetodaEksportuEnum.InPostShipXKurier;
        

          // The allowed values are the courier services from UslugiInPostShipx.Kurierskie(),
          // turned into strings with ToString, so this list follows that catalogue.
          dpp.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.InPostShipXKurierSerwis, metoda, UslugiInPostShipx.Kurierskie().Select(x=>x.ToString()).ToList(), IdPolaPrzewoznika.InPostShipXKurierSerwis.GetOpis()));
          // Null is passed for the allowed values; the description still comes from GetOpis of the
          // field id, as in the neighbouring entries.
          dpp.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.InPostShipXKurierReferencja, metoda, null, IdPolaPrzewoznika.InPostShipXKurierReferencja.GetOpis()));
          // GetDozwoloneBool supplies the allowed values, so this flag and the next three accept
          // only the values it returns.
          dpp.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.InPostShipXKurierPaczkaNiestandard, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool(), IdPolaPrzewoznika.InPostShipXKurierPaczkaNiestandard.GetOpis()));
          dpp.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.InPostShipXKurierDoreczenieWSobote, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool(), IdPolaPrzewoznika.InPostShipXKurierDoreczenieWSobote.GetOpis()));
          dpp.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.InPostShipXKurierSerwisEmail, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool(), IdPolaPrzewoznika.InPostShipXKurierSerwisEmail.GetOpis()));
          dpp.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.InPostShipXKurierSerwisSma, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool(), IdPolaPrzewoznika.InPostShipXKurierSerwisSma.GetOpis()));
          // Unlike the lines above, this uses the two-argument constructor, with no allowed values
          // and no GetOpis description.
          dpp.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.InPostShipXKurierUwagi, metoda));
          // AddRange keeps the print settings after the courier fields.
          dpp.AddRange(GetUstawieniaWydruku(metoda));
          return dpp;
      }

      /// <summary>
      /// Parcel locker list: reference, size, target and sending locker, sending method and
      /// remarks, then the print settings, eight entries in all.
      /// </summary>
      public static List<DefinicjaPolaPrzewoznika> GetInPostShipXPaczkomaty()
      {
          var dpp = new List<DefinicjaPolaPrzewoznika>();

          MetodaEksportuEnum metoda = MetodaEksportuEnum.InPostShipXPaczkomaty;


          dpp.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.InPostShipXPaczkomatyReferencja, metoda));
          // The size field takes its allowed values from the TypPaczkiPaczkomat enum list, shared
          // with the Allegro locker variant.
          dpp.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.InPostShipXPaczkomatyGabaryt, metoda, EnumExtension.GetListString<TypPaczkiPaczkomat>()));
          dpp.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.InPostShipXPaczkomatyPaczkomatDocelowy, metoda));
          dpp.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.InPostShipXPaczkomatyPaczkomatNadawczy, metoda));
          dpp.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.InPostShipXPaczkomatySposobNadania, metoda, EnumExtension.GetListString<SposobNadaniaPrzesylki>()));
          dpp.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.InPostShipXPaczkomatyUwagi, metoda));
          dpp.AddRange(GetUstawieniaWydruku(metoda));

          return dpp;
      }


      /// <summary>
      /// Same shape as the locker list, plus the seller and transaction ids before the remarks, ten
      /// entries in all.
      /// </summary>
      public static List<DefinicjaPolaPrzewoznika> GetInPostShipXAllegroPaczkomaty()
      {
          var dpp = new List<DefinicjaPolaPrzewoznika>();

          MetodaEksportuEnum metoda = MetodaEksportuEnum.InPostShipXAllegroPaczkomaty;


          dpp.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.InPostShipXAllegroPaczkomatyReferencja, metoda));
          dpp.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.InPostShipXAllegroPaczkomatyGabaryt, metoda, EnumExtension.GetListString<TypPaczkiPaczkomat>()));
          dpp.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.InPostShipXAllegroPaczkomatyPaczkomatDocelowy, metoda));
          dpp.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.InPostShipXAllegroPaczkomatyPaczkomatNadawczy, metoda));
          dpp.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.InPostShipXAllegroPaczkomatySposobNadania, metoda, EnumExtension.GetListString<SposobNadaniaPrzesylki>()));
          // These two ids appear in every Allegro variant in this class but not in the non-Allegro
          // lists.
          dpp.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.InPostShipXAllegroPaczkomatyIdSprzedajacego, metoda));
          dpp.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.InPostShipXAllegroPaczkomatyIdTransakcji, metoda));
          dpp.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.InPostShipXAllegroPaczkomatyUwagi, metoda));
          dpp.AddRange(GetUstawieniaWydruku(metoda));

          return dpp;
      }



      /// <summary>
      /// Allegro registered mail has no locker or size fields: reference, transaction id, seller
      /// id, sending method and remarks, then the print settings.
      /// </summary>
      public static List<DefinicjaPolaPrzewoznika> GetInPostShipXAllegroPolecony()
      {
          var dpp = new List<DefinicjaPolaPrzewoznika>();

          MetodaEksportuEnum metoda = MetodaEksportuEnum.InPostShipXAllegroPolecony;


          dpp.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.InPostShipXAllegroPoleconyReferencja, metoda));
          dpp.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.InPostShipXAllegroPoleconyIdTransakcji, metoda));
          dpp.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.InPostShipXAllegroPoleconyIdSprzedajacego, metoda));
          // The sending method is limited to the SposobNadaniaPrzesylki enum list, which all four
          // locker and Allegro lists here share.
          dpp.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.InPostShipXAllegroPoleconySposobNadania, metoda, EnumExtension.GetListString<SposobNadaniaPrzesylki>()));
          dpp.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.InPostShipXAllegroPoleconyUwagi, metoda));
          dpp.AddRange(GetUstawieniaWydruku(metoda));

          return dpp;
      }



      /// <summary>
      /// Same fields and order as the Allegro registered-mail list, built for the Allegro courier
      /// method, seven entries in all.
      /// </summary>
      public static List<DefinicjaPolaPrzewoznika> GetInPostShipXAllegroKurier()
      {
          var dpp = new List<DefinicjaPolaPrzewoznika>();

          MetodaEksportuEnum metoda = MetodaEksportuEnum.InPostShipXAllegroKurier;


          dpp.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.InPostShipXAllegroKurierReferencja, metoda));
          dpp.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.InPostShipXAllegroKurierIdTransakcji, metoda));
          dpp.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.InPostShipXAllegroKurierIdSprzedajacego, metoda));
          dpp.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.InPostShipXAllegroKurierSposobNadania, metoda, EnumExtension.GetListString<SposobNadaniaPrzesylki>()));
          dpp.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.InPostShipXAllegroKurierUwagi, metoda));
          dpp.AddRange(GetUstawieniaWydruku(metoda));
          return dpp;
      }
   }
}
