/*
 * Merges several Subiekt GT documents into one shipment and turns that combined document into
 * carrier shipment records. The first document added becomes the main one and later ones are kept
 * as additional documents. After each addition a combined copy is rebuilt from the main document,
 * with the additional documents' amounts summed and their numbers and remarks joined with ";".
 * Each converter method reads its settings, converts the combined copy and stamps source data
 * taken from the main document, plus a list of related source records for the additional
 * documents. Shipment records and completion state are pushed back to every member document, and
 * line items are fetched per document through the injected service, so DodajDokument must run
 * before anything that reads Glowny or Zlaczony.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.APACZKA;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.KOMPLETACJA;
using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.Model.PRZEWOZNIK.GLS_CZ;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE;
using DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.OMNISELL;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.Model.PRZEWOZNIK.PEKAES;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.RHENUS;
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK;
using DorvaTor.Model.PRZEWOZNIK.TBA;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.UTILS;
using DorvaTor.SUBIEKT_GT.DO_ALLEGRO_INPOST;
using DorvaTor.SUBIEKT_GT.DO_APACZKA;
using DorvaTor.SUBIEKT_GT.DO_CZECH_LOGISTIC;
using DorvaTor.SUBIEKT_GT.DO_DELTAKURIER;
using DorvaTor.SUBIEKT_GT.DO_DHL24;
using DorvaTor.SUBIEKT_GT.DO_DHL_PARCELSHOP;
using DorvaTor.SUBIEKT_GT.DO_DPD;
using DorvaTor.SUBIEKT_GT.DO_FEDEX;
using DorvaTor.SUBIEKT_GT.DO_GEIS;
using DorvaTor.SUBIEKT_GT.DO_GLS;
using DorvaTor.SUBIEKT_GT.DO_GLSCZ;
using DorvaTor.SUBIEKT_GT.DO_GLS_DE;
using DorvaTor.SUBIEKT_GT.DO_INPOST_KURIER;
using DorvaTor.SUBIEKT_GT.DO_JAS;
using DorvaTor.SUBIEKT_GT.DO_OMNISELL;
using DorvaTor.SUBIEKT_GT.DO_PACZKOMATY;
using DorvaTor.SUBIEKT_GT.DO_PATRONSERVICE;
using DorvaTor.SUBIEKT_GT.DO_PEKAES;
using DorvaTor.SUBIEKT_GT.DO_POCZTY;
using DorvaTor.SUBIEKT_GT.DO_POCZTY_ALLEGRO;
using DorvaTor.SUBIEKT_GT.DO_PWR;
using DorvaTor.SUBIEKT_GT.DO_SCHENKER;
using DorvaTor.SUBIEKT_GT.DO_SUUS;
using DorvaTor.SUBIEKT_GT.DO_SWIAT_PRZESYLEK;
using DorvaTor.SUBIEKT_GT.DO_UPS;
using DorvaTor.SUBIEKT_GT.DO_WZA;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.PACZKI;
using DorvaTor.SUBIEKT_GT.MODEL.POZYCJE;
using DorvaTor.ModelSTD;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using System.ComponentModel;
using System.Globalization;
using System.Text;

namespace DorvaTor.SUBIEKT_GT.MODEL
{
   /// <summary>
   /// Glowny and Zlaczony stay null until the first DodajDokument call, and most members here
   /// dereference one of them, so at least one document must be added before any export,
   /// notification or completion call.
   /// </summary>
   public class DokumentZbiorczySubiektGt : INotifyPropertyChanged, IEksportowalny, IDaneDoPowiadomien, IKompletowanyDokument,
      IDaneZrodla, IZwracajacyPozycjeDokumentuSubiektGt
   {
      /// <summary>
      /// Used only by GetPozycje to load line items for each member document; GetPozycje checks it
      /// for null before use.
      /// </summary>
      private readonly SubiektGTService _subiektGt;
      /// <summary>
      /// Passed unchanged to the converters that take the raw package-definition settings (the
      /// FedEx, InPost ShipX courier and DPD calls).
      /// </summary>
      private readonly DefinicjePaczekSubiektGtUstawienia _ustawieniaDefinicji;
      /// <summary>
      /// Built in the constructor from the same settings object as _ustawieniaDefinicji and passed
      /// to the converters that take the service form instead (the Geis and Schenker calls).
      /// </summary>
      private readonly DefinicjePaczekSubiektGtService _definicjePaczekService;
      private readonly MapowanieRodzajuOpakowaniaService _mapowanieService;
      /// <summary>
      /// Handed to every converter in the Wza family and to the pick-up-point converters
      /// constructed inside GetList.
      /// </summary>
      private readonly IWindowService _windowService;

      public DokumentZbiorczySubiektGt(
         SubiektGTService subiektGt,
         DefinicjePaczekSubiektGtUstawienia ustawieniaDefinicji,
         MapowanieRodzajuOpakowaniaService mapowanieService,
         IWindowService windowService )
      {
         _subiektGt = subiektGt;
         _ustawieniaDefinicji = ustawieniaDefinicji;
         _definicjePaczekService = new DefinicjePaczekSubiektGtService(ustawieniaDefinicji);
         _mapowanieService = mapowanieService;
         _windowService = windowService;
         // Starting with an empty list lets DodajDokument, PolaczDokumenty, GetDodatkoweZrodla and
         // SetNadanie enumerate Dodatkowe without a null check.
         Dodatkowe = new List<DokumentSubiektGT>();
      }

      private DokumentSubiektGT _zlaczony;
      /// <summary>
      /// Combined copy rebuilt by PolaczDokumenty and the input to every converter; the setter
      /// raises PropertyChanged only when the new value differs under Equals.
      /// </summary>
      public DokumentSubiektGT Zlaczony
      {
         get
         {
            return _zlaczony;
         }
         set
         {
            if ( Equals( _zlaczony, value ) )
            {
               return;
            }
            _zlaczony = value;
            OnPropertyChanged( new PropertyChangedEventArgs( nameof( Zlaczony ) ) );
         }
      }

      private DokumentSubiektGT _glowny;
      /// <summary>
      /// First document passed to DodajDokument; it supplies the ID, full number, database name and
      /// import date stamped on the shipment records.
      /// </summary>
      public DokumentSubiektGT Glowny
      {
         get
         {
            return _glowny;
         }
         set
         {
            if ( Equals( _glowny, value ) )
            {
               return;
            }
            _glowny = value;
            OnPropertyChanged( new PropertyChangedEventArgs( nameof( Glowny ) ) );
         }
      }

      private List<DokumentSubiektGT> _dodatkowe;

      /// <summary>
      /// Documents added after the main one, in the order they were added. The setter is private,
      /// so this list instance stays fixed; items added straight to it do not reach Zlaczony until
      /// PolaczDokumenty runs again.
      /// </summary>
      public List<DokumentSubiektGT> Dodatkowe
      {
         get
         {
            return _dodatkowe;
         }
         private set
         {
            if ( Equals( _dodatkowe, value ) )
            {
               return;
            }
            _dodatkowe = value;
            OnPropertyChanged( new PropertyChangedEventArgs( nameof( Dodatkowe ) ) );
         }
      }

      /// <summary>
      /// The first call fills Glowny and later calls append to Dodatkowe, then Zlaczony is rebuilt.
      /// Example: adding A, B, C gives Glowny = A, Dodatkowe = [B, C], and three rebuilds, the last
      /// one covering A+B+C. Duplicates are not checked, so the same document added twice is summed
      /// twice.
      /// </summary>
      public void DodajDokument( DokumentSubiektGT kolejnyDokument )
      {
         if ( Glowny == null )
         {
            Glowny = kolejnyDokument;
         }
         else
         {
            Dodatkowe.Add( kolejnyDokument );
         }
         PolaczDokumenty();
      }

      public void UsunDokument( int idDokumentu )
      {
         throw new Exception( "Przygotowanie listu dla tego przewoźnika nie jest obslugiwane." );
      }

      /// <summary>
      /// Builds Zlaczony from a fresh clone of Glowny on every call instead of adding onto the
      /// previous Zlaczony, so repeated calls never count an additional document more than once.
      /// Fields not touched below, such as the name, delivery address and Nadanie, come from Glowny
      /// alone.
      /// </summary>
      public void PolaczDokumenty()
      {
         // Example: Glowny cash on delivery 100, additional 50 and 30. After the third
         // DodajDokument the clone starts at 100 and gains 80, giving 180 rather than an
         // accumulated 230.
         Zlaczony = Serializacja.KlonujSerializujac( Glowny );
         // With no additional documents the clone is left as it is; without this guard each number
         // and remark would gain a trailing ";" followed by an empty join.
         if ( Dodatkowe.Any() )
         {
            // Every payment amount, the value and the weight are plain sums over all documents.
            // Example: Wartosc 200 on the main document plus 120 and 80 on the others gives 400.
            Zlaczony.KwotaPobrania += Dodatkowe.Sum( x => x.KwotaPobrania );
            Zlaczony.Wartosc += Dodatkowe.Sum( x => x.Wartosc );
            Zlaczony.KwotaPlatnosciGotowka += Dodatkowe.Sum( x => x.KwotaPlatnosciGotowka );
            Zlaczony.KwotaPlatnosciKarta += Dodatkowe.Sum( x => x.KwotaPlatnosciKarta );
            Zlaczony.KwotaPlatnosciKredytem += Dodatkowe.Sum( x => x.KwotaPlatnosciKredytem );
            Zlaczony.KwotaPlatnosciKredytemKupieckim += Dodatkowe.Sum( x => x.KwotaPlatnosciKredytemKupieckim );
            Zlaczony.KwotaPlatnosciPrzelewu += Dodatkowe.Sum( x => x.KwotaPlatnosciPrzelewu );
            Zlaczony.KwotaPrzedplaty += Dodatkowe.Sum( x => x.KwotaPrzedplaty );
            // The leading ";" separates the main document's value from the joined values of the
            // others. Example: main number "FS 1" and additional "FS 2" and "FS 3" give "FS 1;FS
            // 2;FS 3", and that joined text is what notifications and completion data later show.
            Zlaczony.NumerPelny += ";" + Laczenie.ZlaczStringi( Dodatkowe.Select( x => x.NumerPelny ).ToList(), ";" );
            Zlaczony.NumerKoncowy += ";" + Laczenie.ZlaczStringi( Dodatkowe.Select( x => x.NumerKoncowy ).ToList(), ";" );
            Zlaczony.NumerZrodlowy += ";" + Laczenie.ZlaczStringi( Dodatkowe.Select( x => x.NumerZrodlowy ).ToList(), ";" );
            Zlaczony.NumerOryginalu += ";" + Laczenie.ZlaczStringi( Dodatkowe.Select( x => x.NumerOryginalu ).ToList(), ";" );
            Zlaczony.Uwaga += ";" + Laczenie.ZlaczStringi( Dodatkowe.Select( x => x.Uwaga ).ToList(), ";" );
            // Weight is summed like the amounts, so carriers receive the combined weight of every
            // member document.
            Zlaczony.WagaPozycji += Dodatkowe.Sum( x => x.WagaPozycji );
         }
      }

      /// <summary>
      /// Source records of the additional documents and their linked documents. Each converter
      /// method stores this list in DodatkowoPowiazaneRekordyZrodla so the shipment stays tied to
      /// every merged document.
      /// </summary>
      public List<DaneZrodla> GetZrodlaDodatkowychDokumentow()
      {
         return GetDodatkoweZrodla();
      }

      /// <summary>
      /// Identity is taken from Glowny, not Zlaczony, so the shipment record refers to the main
      /// document's ID and not a combined value.
      /// </summary>
      public string GetIdPms()
      {
         return Glowny.ID.ToString();
      }

      public string GetNumerPms()
      {
         return Glowny.NumerPelny;
      }

      public Zrodlo GetZrodlo()
      {
         return Zrodlo.SubiektGT;
      }

      /// <summary>
      /// Same list as GetZrodlaDodatkowychDokumentow; the Wza branches of GetList use this name and
      /// assign the list only when it is non-empty.
      /// </summary>
      public List<DaneZrodla> GetDanePowiazanychZrodel()
      {
         return GetZrodlaDodatkowychDokumentow();
      }

      /// <summary>
      /// Export data pairs the main document's source record with its import date.
      /// </summary>
      public DaneObiektuEksportowalnego GetDaneObiektuEksportowalnego()
      {
         return new DaneObiektuEksportowalnego( GetDaneZrodla(), GetDataImportu() );
      }

      /// <summary>
      /// Reads the summed amount, so one additional document with a cash-on-delivery amount is
      /// enough. Example: main 0 and additional 25 gives a combined 25 and a result of true.
      /// </summary>
      public bool CzyListPobraniowy()
      {
         return Zlaczony.KwotaPobrania > 0;
      }

      /// <summary>
      /// Always true for this type, which lets callers tell a merged shipment from a single
      /// document.
      /// </summary>
      public bool CzyDokumentZbiorczy()
      {
         return true;
      }

      public string GetNazwaBazy()
      {
         return Glowny.GetNazwaBazy();
      }

      public DateTime GetDataImportu()
      {
         return Glowny.GetDataImportu();
      }

      /// <summary>
      /// Picks the postal converter through a chain of method checks, each returning at once. Some
      /// branches load settings from bazaUstawienPlikowych by file name and others use the static
      /// Odczytaj; where a branch passes a bool it is true for the priority, Paczka24 or
      /// priority-business variant. Records built here get no source fields from this method,
      /// unlike the other converter methods.
      /// </summary>
      public PrzesylkaType GetListPoczty( MetodaEksportuEnum metoda, IBazaUstawienPlikowych bazaUstawienPlikowych,
         IPocztaWyszukiwaniePlacowek punktyPoczty, KontoPocztyPolskiej konto )
      {
         // The Allegro postal branches each load two files: one specific to the method and the
         // shared Allegro postal settings.
         if ( metoda == MetodaEksportuEnum.AllegroPrzesylkaPolecona )
         {
            var ustawieniaPolecona =
               bazaUstawienPlikowych.ZPliku<SubiektGtDoAllegroPoleconaUstawienia>(
                  SubiektGtDoAllegroPoleconaUstawienia.NAZWA_PLIKU );
            var ustawieniaPoczta =
               bazaUstawienPlikowych.ZPliku<SubiektGtDoAllegroPocztaUstawienia>(
                  SubiektGtDoAllegroPocztaUstawienia.NAZWA_PLIKU );
            return SubiektGtDoAllegroPolecona.Go( Zlaczony, ustawieniaPolecona, ustawieniaPoczta );
         }
         if ( metoda == MetodaEksportuEnum.AllegroValroviaKurier48 )
         {
            var ustawieniaPolecona =
               bazaUstawienPlikowych.ZPliku<SubiektGtDoAllegroValrovia48Ustawienia>( SubiektGtDoAllegroValrovia48Ustawienia
                  .NAZWA_PLIKU );
            var ustawieniaPoczta =
               bazaUstawienPlikowych.ZPliku<SubiektGtDoAllegroPocztaUstawienia>(
                  SubiektGtDoAllegroPocztaUstawienia.NAZWA_PLIKU );
            return SubiektGtDoAllegroValrovia48.Konwertuj( Zlaczony, ustawieniaPolecona, ustawieniaPoczta, punktyPoczty,
               konto );
         }
         if ( metoda == MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie )
         {
            var ustawieniaPolecona =
               bazaUstawienPlikowych.ZPliku<SubiektGtDoAllegroPocztaOdbiorWPunkcieUstawienia>(
                  SubiektGtDoAllegroPocztaOdbiorWPunkcieUstawienia.NAZWA_PLIKU );
            var ustawieniaPoczta =
               bazaUstawienPlikowych.ZPliku<SubiektGtDoAllegroPocztaUstawienia>(
                  SubiektGtDoAllegroPocztaUstawienia.NAZWA_PLIKU );
            return SubiektGtDoAllegroPocztaOdbiorWPunkcie.Konwertuj( Zlaczony, ustawieniaPolecona, ustawieniaPoczta,
               punktyPoczty, konto );
         }
         if ( metoda == MetodaEksportuEnum.PocztaZwyklyEkonomiczny )
         {
            return SubiektGtDoListZwykly.Konwertuj( Zlaczony, SubiektGtDoListZwyklyUstawienia.Odczytaj(), false );
         }
         if ( metoda == MetodaEksportuEnum.PocztaZwyklyPriorytetowy )
         {
            return SubiektGtDoListZwykly.Konwertuj( Zlaczony, SubiektGtDoListZwyklyUstawienia.Odczytaj(), true );
         }
         // Both methods share one settings file and differ only in the flag passed through the
         // inner switch, which covers both values the outer check lets in.
         if ( metoda == MetodaEksportuEnum.PocztaNierejestrowanaKrajowaPriorytetowa ||
              metoda == MetodaEksportuEnum.PocztaNierejestrowanaKrajowaEkonomiczna )
         {
            var ustawienia =
               bazaUstawienPlikowych.ZPliku<SubiektGtDoNierejestrowanaKrajowaUstawienia>(
                  SubiektGtDoNierejestrowanaKrajowaUstawienia.NAZWA_PLIKU );
            switch ( metoda )
            {
               case MetodaEksportuEnum.PocztaNierejestrowanaKrajowaEkonomiczna:
                  return SubiektGtDoNierejestrowanaKrajowa.Konwertuj( Zlaczony, ustawienia, false );
               case MetodaEksportuEnum.PocztaNierejestrowanaKrajowaPriorytetowa:
                  return SubiektGtDoNierejestrowanaKrajowa.Konwertuj( Zlaczony, ustawienia, true );
            }
         }
         if ( metoda == MetodaEksportuEnum.PocztaPrzesylkaBiznesowa )
         {
            return SubiektGtDoKurieska48.Konwertuj( Zlaczony, SubiektGtDoKurieska48Ustawienia.Odczytaj(), punktyPoczty,
               konto );
         }
         if ( metoda == MetodaEksportuEnum.PocztaPoleconyPriorytetowy )
         {
            return SubiektGtDoPolecona.Go( Zlaczony, SubiektGtDoPoleconaUstawienia.Odczytaj(), true );
         }
         if ( metoda == MetodaEksportuEnum.PocztaPoleconyEkonomiczny )
         {
            return SubiektGtDoPolecona.Go( Zlaczony, SubiektGtDoPoleconaUstawienia.Odczytaj(), false );
         }
         if ( metoda == MetodaEksportuEnum.PocztaPrzesylkaFirmowaPoleconaPriorytetowa )
         {
            return SubiektGtDoFirmowaPolecona.Go( Zlaczony, SubiektGtDoFirmowaPoleconaUstawienia.Odczytaj(), true );
         }
         if ( metoda == MetodaEksportuEnum.PocztaPrzesylkaFirmowaPoleconaEkonomiczna )
         {
            return SubiektGtDoFirmowaPolecona.Go( Zlaczony, SubiektGtDoFirmowaPoleconaUstawienia.Odczytaj(), false );
         }
         if ( metoda == MetodaEksportuEnum.PocztaValrovia )
         {
            return SubiektGtDoUslugaKurierska.Go( Zlaczony, SubiektGtDoUslugaKurierskaUstawienia.Odczytaj(), punktyPoczty,
               konto );
         }
         if ( metoda == MetodaEksportuEnum.PocztaValroviaKurier2021 )
         {
            var ustawienia =
               bazaUstawienPlikowych.ZPliku<SubiektGtDoValrovia2021Ustawienia>(
                  SubiektGtDoValrovia2021Ustawienia.NAZWA_PLIKU );
            // This converter is an instance created with the post-office lookup, unlike the static
            // converters used by the other postal branches.
            var konwerter = new SubiektGtDoValrovia2021Konwerter( punktyPoczty );
            return konwerter.Konwertuj( Zlaczony, ustawienia, konto );
         }
         if ( metoda == MetodaEksportuEnum.PocztaPaczka24 )
         {
            return SubiektGtDoUslugaPaczkowa.Go( Zlaczony, SubiektGtDoUslugaPaczkowaUstawienia.Odczytaj(), true, konto );
         }
         if ( metoda == MetodaEksportuEnum.PocztaPaczka48 )
         {
            return SubiektGtDoUslugaPaczkowa.Go( Zlaczony, SubiektGtDoUslugaPaczkowaUstawienia.Odczytaj(), false, konto );
         }
         if ( metoda == MetodaEksportuEnum.PocztaPaczkaPocztowaEkonomiczna )
         {
            return SubiektGtDoPaczkaPocztowa.Konwertuj( Zlaczony, SubiektGtDoPaczkaPocztowaUstawienia.Odczytaj(), false );
         }
         if ( metoda == MetodaEksportuEnum.PocztaPaczkaPocztowaPriorytetowa )
         {
            return SubiektGtDoPaczkaPocztowa.Konwertuj( Zlaczony, SubiektGtDoPaczkaPocztowaUstawienia.Odczytaj(), true );
         }
         if ( metoda == MetodaEksportuEnum.PocztaGlobalExpres )
         {
            return SubiektGtDoGlobalExpres.Konwertuj( Zlaczony, SubiektGtDoGlobalExpresUstawienia.Odczytaj() );
         }
         if ( metoda == MetodaEksportuEnum.PocztaPrzesylkaPaletowa )
         {
            return SubiektGtDoPrzesylkaPaletowa.Konwertuj( Zlaczony, SubiektGtDoPrzesylkaPaletowaUstawienia.Odczytaj(),
               konto );
         }
         // Reached for any method the chain above does not handle.
         throw new Exception( "Przygotowanie listu dla tego przewoźnika nie jest obslugiwane." );
      }

      /// <summary>
      /// Passes this object, which implements IZwracajacyPozycjeDokumentuSubiektGt, plus the
      /// package-definition settings and packaging mapping, then stamps the record with the main
      /// document's ID, number, database name and import date.
      /// </summary>
      public RekordListuFedEx GetListFedEx( MetodaEksportuEnum metoda, KontoFedEx konto,
         IBazaUstawienPlikowych bazaUstawienPlikowych )
      {
         var list = SubiektGtDoFedEx.Go( Zlaczony, SubiektGtDoFedExUstawienia.Odczytaj(), konto, this,
            _ustawieniaDefinicji, _mapowanieService );
         // These four assignments, repeated in several methods below, tie the record to Glowny.
         // The related-sources list then adds the additional documents.
         list.IdPms = GetIdPms();
         list.NumerPms = GetNumerPms();
         list.NazwaBazy = GetNazwaBazy();
         list.DataImportu = GetDataImportu();
         list.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
         return list;
      }

      public ListTba GetListTba( MetodaEksportuEnum metoda )
      {
         throw new Exception( "Przygotowanie listu dla tego przewoźnika nie jest obslugiwane." );
      }

      /// <summary>
      /// Same conversion-then-stamp pattern: the combined document is converted with the sender
      /// location, then identified by the main document.
      /// </summary>
      public ListInPost GetListInPostTrucker( MetodaEksportuEnum metoda, Lokacja daneNadawacy )
      {
         var list = SubiektGtDoInPostKurier.Konwertuj( Zlaczony, SubiektGtDoInPostKurierUstawienia.Odczytaj(),
            daneNadawacy );
         list.IdPms = GetIdPms();
         list.NumerPms = GetNumerPms();
         list.NazwaBazy = GetNazwaBazy();
         list.DataImportu = GetDataImportu();
         list.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
         return list;
      }

      /// <summary>
      /// Converts with the sender location given for this carrier and stamps the record from the
      /// main document, as GetListInPostTrucker does.
      /// </summary>
      public Model.PRZEWOZNIK.PATRON_SERVICE.ListPatron GetListPatronService( LokacjaPatron daneNadawacy )
      {
         var list = SubiektGtDoPatronService.Konwertuj( Zlaczony, SubiektGtDoPatronServiceUstawienia.Odczytaj(),
            daneNadawacy );
         list.IdPms = GetIdPms();
         list.NumerPms = GetNumerPms();
         list.NazwaBazy = GetNazwaBazy();
         list.DataImportu = GetDataImportu();
         list.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
         return list;
      }

      /// <summary>
      /// The plain parcel-locker method and the Allegro variants use different converters; the
      /// Allegro converter also gets the method and the Allegro account lookup.
      /// </summary>
      public Model.PRZEWOZNIK.PACZKOKMATY.ListPaczkomat GetListPaczkomat( MetodaEksportuEnum metoda,
         KontoPaczkomaty daneNadawcy, IBazaUstawienPlikowych bazaUstawienPlikowych,
         IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro )
      {
         Model.PRZEWOZNIK.PACZKOKMATY.ListPaczkomat list = null;
         if ( metoda == MetodaEksportuEnum.Paczkomaty )
         {
            list = SubiektGtDoPaczkomaty.Konwertuj( Zlaczony, SubiektGtDoPaczkomatyUstawienia.Odczytaj(), daneNadawcy );
         }
         if ( metoda == MetodaEksportuEnum.InPostAllegroPaczkomaty ||
              metoda == MetodaEksportuEnum.InPostAllegroPaczkomaty ||
              metoda == MetodaEksportuEnum.InPostAllegroMiniPaczka )
         {
            list = SubiektGtDoAllegroInPost.Konwertuj( Zlaczony, daneNadawcy, SubiektGtDoAllegroInPostUstawienia.Odczytaj(),
               metoda, kontaAllegro );
         }
         list.IdPms = GetIdPms();
         list.NumerPms = GetNumerPms();
         list.NazwaBazy = GetNazwaBazy();
         list.DataImportu = GetDataImportu();
         list.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
         return list;
      }

      /// <summary>
      /// Settings come from a fixed file name. The source data and import date are read from the
      /// combined document itself rather than from this object's GetDaneZrodla.
      /// </summary>
      public Model.PRZEWOZNIK.SUUS.ListSuus GetListSuus( KontoSuus konto, IBazaUstawienPlikowych bazaUstawien )
      {
         var ustawienia = bazaUstawien.ZPliku<SubiektGtDoSuusUstawienia>( "subiekt_gt_suus_ustawienia.xml" );
         var konwerter = new SubiektGtDoSuus();
         var list = konwerter.Konwertuj( Zlaczony, ustawienia, konto );
         list.ZapiszDaneZrodla( Zlaczony.GetDaneZrodla(), Zlaczony.GetDataImportu(), konto );
         list.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
         return list;
      }

      public ListRhenus GetListRhenus()
      {
         throw new Exception( "Przygotowanie listu dla tego przewoźnika nie jest obslugiwane." );
      }

      /// <summary>
      /// Converts with the static settings and the given account, then stamps the main document's
      /// identity and the related sources.
      /// </summary>
      public ListDhl24 GetListDhl24( MetodaEksportuEnum metoda, KontoDhl24 konto,
         IBazaUstawienPlikowych baza )
      {
         var list = SubiektDoDhl24.Konwertuj( Zlaczony, SubiektDoDhl24Ustawienia.Odczytaj(), konto );
         list.IdPms = GetIdPms();
         list.NumerPms = GetNumerPms();
         list.NazwaBazy = GetNazwaBazy();
         list.DataImportu = GetDataImportu();
         list.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
         return list;
      }

      /// <summary>
      /// Same pattern as GetListDhl24, with this carrier's static settings.
      /// </summary>
      public ListGlsCz GetListGlsCz( KontoGlsCz konto )
      {
         var list = SubiektDoGlsCz.Konwertuj( Zlaczony, SubiektDoGlsCzUstawienia.Odczytaj(), konto );
         list.IdPms = GetIdPms();
         list.NumerPms = GetNumerPms();
         list.NazwaBazy = GetNazwaBazy();
         list.DataImportu = GetDataImportu();
         list.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
         return list;
      }

      /// <summary>
      /// Same pattern as GetListDhl24, with this carrier's static settings.
      /// </summary>
      public ListOmnisell GetListOmnisell( KontoOmnisell konto )
      {
         var list = SubiektDoOmnisell.Konwertuj( Zlaczony, SubiektDoOmnisellUstawienia.Odczytaj(), konto );
         list.IdPms = GetIdPms();
         list.NumerPms = GetNumerPms();
         list.NazwaBazy = GetNazwaBazy();
         list.DataImportu = GetDataImportu();
         list.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
         return list;
      }

      /// <summary>
      /// Two methods are handled. Each converts the combined document, then ZapiszDaneZrodla
      /// records the main document's source data, its import date and the account. Any other method
      /// throws with a message naming this object and the method.
      /// </summary>
      public ListUps GetListUps( KontoUps konto, MetodaEksportuEnum metoda, IBazaUstawienPlikowych baza )
      {
         if ( metoda == MetodaEksportuEnum.Ups )
         {
            var list = SubiektGtDoUps.Go( Zlaczony, SubiektGtDoUpsUstawienia.Odczytaj(), konto );
            list.ZapiszDaneZrodla( GetDaneZrodla(), GetDataImportu(), konto );
            list.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
            return list;
         }
         if ( metoda == MetodaEksportuEnum.UpsAccessPoint )
         {
            // The access-point variant reads its settings from a fixed file name instead of the
            // static Odczytaj used by the plain variant.
            var ustawienia = baza.ZPliku<SubiektGtDoUpsAccessPointUstawienia>(
               "subiekt_gt_ups_ap_ustawienia.xml" );
            var list = SubiektGtDoUpsAccessPoint.Go( Zlaczony, ustawienia, konto );
            list.ZapiszDaneZrodla( GetDaneZrodla(), GetDataImportu(), konto );
            list.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
            return list;
         }
         throw new Exception( $"Brak konwersji z {this} do: {metoda}" );
      }

      /// <summary>
      /// The method is passed to the converter, so one converter serves every method routed here.
      /// </summary>
      public ListApaczka GetListApaczka( MetodaEksportuEnum metoda, KontoApaczka konto )
      {
         var list = SubiektGtDoApaczka.Go( Zlaczony, SubiektGtDoApaczkaUstawienia.Odczytaj(), konto, metoda );
         list.IdPms = GetIdPms();
         list.NumerPms = GetNumerPms();
         list.NazwaBazy = GetNazwaBazy();
         list.DataImportu = GetDataImportu();
         list.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
         return list;
      }

      /// <summary>
      /// Fills one notification-template placeholder from the combined document and its shipment
      /// record; an unrecognised token yields an empty string. Every case except the amount reads
      /// Zlaczony.Nadanie directly, so the shipment record must be set through SetNadanie before
      /// they are used.
      /// </summary>
      public string GetParametrDoPowiaomienia( string nazwaParametru )
      {
         switch ( nazwaParametru )
         {
            case "[$#LIST_NUMER_LISTU#$]":
               return Zlaczony.Nadanie.NumerListu;
            case "[$#LIST_DATA_WYDANIA#$]":
               // Dates are written as year-month-day regardless of the current culture.
               return Zlaczony.Nadanie.DataZamkniecia.ToString( "yyyy-MM-dd" );
            case "[$#LIST_DATA_EKSPORTU#$]":
               return Zlaczony.Nadanie.DataEksportu.ToString( "yyyy-MM-dd" );
            case "[$#LIST_NAZWA_ODBIORCY#$]":
               return Zlaczony.Nadanie.NazwaOdbiorcy;
            case "[$#LIST_KRAJ_ODBIORCY#$]":
               return Zlaczony.Nadanie.KodKrajuOdbiorcy;
            case "[$#LIST_KOD_POCZTOWY_ODBIORCY#$]":
               return Zlaczony.Nadanie.KodPocztowyOdbiorcy;
            case "[$#LIST_MIASTO_ODBIORCY#$]":
               return Zlaczony.Nadanie.MiastoOdbiorcy;
            case "[$#LIST_ULICA_DOM_ODBIORCY#$]":
               return StringUtils.GetUlicaZNumerem(Zlaczony.Nadanie.UlicaOdbiorcy, Zlaczony.Nadanie.NumerDomuOdbiorcy, Zlaczony.Nadanie.NumerLokaluOdbiorcy );
            case "[$#LIST_EMAIL_ODBIORCY#$]":
               return Zlaczony.Nadanie.EmailOdbiorcy;
            case "[$#LIST_METODA_EKSPORTU#$]":
               return MetodyEksportu.Instance.GetMetoda( Zlaczony.Nadanie.MetodaEksportu ).NazwaDoPowiadomienEmail;
            // The three document-number tokens return the joined numbers, for example "FS 1;FS
            // 2;FS 3" for a three-document shipment.
            case "[$#DOKUMENT_NR_DOKUMENTU#$]":
               return Zlaczony.NumerPelny;
            case "[$#DOKUMENT_NR_DOK_FINALNEGO#$]":
               return Zlaczony.NumerKoncowy;
            case "[$#DOKUMENT_NR_DOK_ZRODLOWEGO#$]":
               return Zlaczony.NumerZrodlowy;
            case "[$#LIST_LINK_SLEDZENIA#$]":
               return Zlaczony.Nadanie.GetLinkTrackingu();
            case "[$#LIST_LICZBA_PODPACZEK#$]":
               return Zlaczony.Nadanie.LiczbaPaczek.ToString();
            case "[$#LIST_KWOTA_POBRANIA#$]":
               // Written with the invariant culture, so 12.5 becomes "12.5" and not "12,5". When
               // Nadanie is null the null-conditional gives null and the fallback gives "0".
               return Zlaczony.Nadanie?.KwotaPobrania.ToString( CultureInfo.InvariantCulture ) ?? "0";
         }
         return "";
      }

      /// <summary>
      /// Describes the shipment record and not the document: the kind is List, and the ID and
      /// number are the record's own, taken with the method, amount and recipient country from
      /// Zlaczony.Nadanie.
      /// </summary>
      public DaneObiektuZrodlowego GetDaneZrodla( AkcjaWywolaniaPowiadomienia akcja )
      {
         return new DaneObiektuZrodlowego
         {
            MetodaEksportu = Zlaczony.Nadanie.MetodaEksportu,
            KwotaPobrania = Zlaczony.Nadanie.KwotaPobrania,
            IdObiektu = Zlaczony.Nadanie.ID.ToString(),
            Rodzaj = RodzajObiektu.List,
            Numer = Zlaczony.Nadanie.NumerListu,
            Pochodzenie = GetZrodlo(),
            KodKrajuOdbiorcy = Zlaczony.Nadanie.KodKrajuOdbiorcy
         };
      }

      /// <summary>
      /// Reference number, document number and remarks come from the combined copy, so they carry
      /// the ";"-joined values of all documents; the address is the main document's, because
      /// PolaczDokumenty does not merge addresses.
      /// </summary>
      public DanaKompletowanegoDokumentu GetDaneKompletowanegoDokumentu()
      {
         return new DanaKompletowanegoDokumentu
         {
            NumerReferencyjny = Zlaczony.NumerOryginalu,
            AdresOdbiorcy = Zlaczony.AdresDostawy.GetAddressString(),
            NumerDokumentu = Zlaczony.NumerPelny,
            Uwagi = Zlaczony.Uwaga
         };
      }

      /// <summary>
      /// Source record of the main document only. The additional documents are covered by
      /// GetDodatkoweZrodla, and the two together describe the whole merged shipment.
      /// </summary>
      public DaneZrodla GetDaneZrodla()
      {
         return new DaneZrodla
         {
            Id = Glowny.ID.ToString(),
            Rodzaj = Zrodlo.SubiektGT,
            Numer = Glowny.NumerPelny,
            NazwaBazy = Glowny.NazwaBazyDanych
         };
      }

      /// <summary>
      /// The main document's own record is left out here because GetDaneZrodla supplies it. Its
      /// realized and realizing documents are added only when the matching flag is on. Each
      /// additional document then contributes its own record, followed by its linked ones under the
      /// same flags. Example: flags on, main realized, B plain, C realizing gives [main-realized,
      /// B, C, C-realizing].
      /// </summary>
      public List<DaneZrodla> GetDodatkoweZrodla()
      {
         var zrodla = new List<DaneZrodla>();
         if ( CzyRealizowanyJakoPowiazany && Glowny.CzyJestRealizowany )
         {
            zrodla.Add( Glowny.GetDaneRealizowanego() );
         }
         if ( CzyRealizujacyJakoPowiazany && Glowny.CzyJestRealizujacy )
         {
            zrodla.Add( Glowny.GetDaneRealizujacego() );
         }
         foreach ( var dodatkowy in Dodatkowe )
         {
            zrodla.Add( dodatkowy.GetDaneZrodla() );
            if ( CzyRealizowanyJakoPowiazany && dodatkowy.CzyJestRealizowany )
            {
               zrodla.Add( dodatkowy.GetDaneRealizowanego() );
            }
            if ( CzyRealizujacyJakoPowiazany && dodatkowy.CzyJestRealizujacy )
            {
               zrodla.Add( dodatkowy.GetDaneRealizujacego() );
            }
         }
         return zrodla;
      }

      private bool _czyRealizujacyJakoPowiazany;

      /// <summary>
      /// When true, GetDodatkoweZrodla adds the realizing document of every member that has one;
      /// when false those documents are left out.
      /// </summary>
      public bool CzyRealizujacyJakoPowiazany
      {
         get
         {
            return _czyRealizujacyJakoPowiazany;
         }
         set
         {
            if ( _czyRealizujacyJakoPowiazany == value )
            {
               return;
            }
            _czyRealizujacyJakoPowiazany = value;
            OnPropertyChanged( new PropertyChangedEventArgs( nameof( CzyRealizujacyJakoPowiazany ) ) );
         }
      }

      private bool _czyRealizowanyJakoPowiazany;

      /// <summary>
      /// When true, GetDodatkoweZrodla adds the realized document of every member that has one.
      /// </summary>
      public bool CzyRealizowanyJakoPowiazany
      {
         get
         {
            return _czyRealizowanyJakoPowiazany;
         }
         set
         {
            if ( _czyRealizowanyJakoPowiazany == value )
            {
               return;
            }
            _czyRealizowanyJakoPowiazany = value;
            OnPropertyChanged( new PropertyChangedEventArgs( nameof( CzyRealizowanyJakoPowiazany ) ) );
         }
      }

      /// <summary>
      /// Passes the same completion state to the main and every additional document; Zlaczony is
      /// not updated here.
      /// </summary>
      public void AktualizujInfoOKompletacji( StanWeryfikacjiKompletnosci stan )
      {
         Glowny.AktualizujInfoOKompletacji( stan );
         if ( Dodatkowe?.Any() == true )
         {
            foreach ( var dodatkowy in Dodatkowe )
            {
               dodatkowy.AktualizujInfoOKompletacji( stan );
            }
         }
      }

      /// <summary>
      /// Shipment record read from the combined copy, where SetNadanie stores it first.
      /// </summary>
      public RekordHistorii GetNadanie()
      {
         return Zlaczony.Nadanie;
      }

      public RekordHistoriiSkrocony GetSkroconeNadanie()
      {
         return Zlaczony.DaneNadania;
      }

      /// <summary>
      /// Gives the same shipment record to the combined copy, the main document and every
      /// additional document, so each merged document is marked with the shipment and the
      /// notification placeholders can read it from Zlaczony.
      /// </summary>
      public void SetNadanie( RekordHistorii nadanie )
      {
         Zlaczony.SetNadanie( nadanie );
         Glowny.SetNadanie( nadanie );
         foreach ( var dodatkowyDok in Dodatkowe )
         {
            dodatkowyDok.SetNadanie( nadanie );
         }
      }

      /// <summary>
      /// Text for the method-choice prompt: the joined document number, the name and the main
      /// document's delivery address, one per line.
      /// </summary>
      public string GetDaneDoWyboruMetody()
      {
         var sb = new StringBuilder();
         sb.AppendLine( $"Dokument: {Zlaczony.NumerPelny}" );
         sb.AppendLine( $"{Zlaczony.Nazwa}" );
         sb.AppendLine( $"{Zlaczony.AdresDostawy.GetAddressString()}" );
         return sb.ToString();
      }

      public List<string> SprawdzWarunkiWyboruKonta( MetodaEksportuEnum metoda )
      {
         throw new Exception( "Przygotowanie listu dla tego przewoźnika nie jest obslugiwane." );
      }

      public string GetIdKontaAllegro()
      {
         throw new Exception( "Przygotowanie listu dla tego przewoźnika nie jest obslugiwane." );
      }

      /// <summary>
      /// Passes this object, the package-definition service and the packaging mapping with the
      /// account and method, then records the main document's source data.
      /// </summary>
      public ListGeis GetListGeis( MetodaEksportuEnum metoda,
         KontoGeis konto )
      {
         var list = SubiektGtDoGeis.Konwetuj( Zlaczony, SubiektGtDoGeisUstawienia.Odczytaj(), konto, metoda, this,
            _definicjePaczekService, _mapowanieService );
         list.ZapiszDaneZrodla( GetDaneZrodla(), GetDataImportu(), konto );
         list.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
         return list;
      }

      /// <summary>
      /// Same stamping pattern as the other single-converter methods; the method argument is not
      /// passed to the converter.
      /// </summary>
      public ListDelta GetListDeltaKurier( MetodaEksportuEnum meoda, KontoDelta konto )
      {
         var list = SubiektGtDoDelta.Konwertuj( Zlaczony, SubiektGtDoDeltaUstawienia.Odczytaj(), konto );
         list.IdPms = GetIdPms();
         list.NumerPms = GetNumerPms();
         list.NazwaBazy = GetNazwaBazy();
         list.DataImportu = GetDataImportu();
         list.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
         return list;
      }

      public ListInnegoPrzewoznika GetListInnegoPrzewoznika( MetodaEksportuEnum metoda,
         KontoInnegoPrzewoznika konto )
      {
         throw new Exception( "Przygotowanie listu dla tego przewoźnika nie jest obslugiwane." );
      }

      /// <summary>
      /// Source data and import date are read straight from Glowny, using its DataImportu property
      /// rather than GetDataImportu.
      /// </summary>
      public Model.PRZEWOZNIK.DHL_PARCELSHOP.ListDhlParcelShop GetListDhlParcelShop( MetodaEksportuEnum metoda,
         Model.PRZEWOZNIK.DHL_PARCELSHOP.KontoDhlParcelShop konto, IBazaUstawienPlikowych bazaUstawien )
      {
         var ustawienia = bazaUstawien.ZPliku<SubiektGtDoDhlParcelShopUstawienia>(
            SubiektGtDoDhlParcelShopUstawienia.NAZWA_PLIKU );
         var list = SubiektGtDoDhlParcelShop.Konwertuj( Zlaczony, ustawienia, konto );
         list.ZapiszDaneZrodla( Glowny.GetDaneZrodla(), Glowny.DataImportu, konto );
         list.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
         return list;
      }

      /// <summary>
      /// Courier, parcel-locker and the three Allegro methods each pick a converter. The three
      /// Allegro branches call the same converter and pass the method so it can tell them apart.
      /// Any other method throws before list is used, so list is always assigned when the stamping
      /// lines run.
      /// </summary>
      public Model.PRZEWOZNIK.INPOST_SHIPX.ListInPostShipX GetListInPostShipX( MetodaEksportuEnum metoda,
         KontoInPostShipX konto, IBazaUstawienPlikowych bazaUstawien,
         IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro, IWyborGabarytuPaczkomatu wyborOperatora )
      {
         Model.PRZEWOZNIK.INPOST_SHIPX.ListInPostShipX list;
         if ( metoda == MetodaEksportuEnum.InPostShipXKurier )
         {
            // The courier branch also passes this object and the raw package-definition settings,
            // which the other branches do not.
            list = SubiektGtDoInPostKurierShipx.Konwertuj( Zlaczony, SubiektGtDoInPostKurierUstawienia.Odczytaj(),
               konto, this, _ustawieniaDefinicji );
         }
         else if ( metoda == MetodaEksportuEnum.InPostShipXPaczkomaty )
         {
            list = SubiektGtDoPaczkomatyShipx.Konwertuj( Zlaczony, SubiektGtDoPaczkomatyUstawienia.Odczytaj(),
               konto );
         }
         else if ( metoda == MetodaEksportuEnum.InPostShipXAllegroPaczkomaty )
         {
            list = SubiektGtDoAllegroInPostShipx.Konwertuj( Zlaczony, konto,
               SubiektGtDoAllegroInPostUstawienia.Odczytaj(), metoda, kontaAllegro );
         }
         else if ( metoda == MetodaEksportuEnum.InPostShipXAllegroKurier )
         {
            list = SubiektGtDoAllegroInPostShipx.Konwertuj( Zlaczony, konto,
               SubiektGtDoAllegroInPostUstawienia.Odczytaj(), metoda, kontaAllegro );
         }
         else if ( metoda == MetodaEksportuEnum.InPostShipXAllegroPolecony )
         {
            list = SubiektGtDoAllegroInPostShipx.Konwertuj( Zlaczony, konto,
               SubiektGtDoAllegroInPostUstawienia.Odczytaj(), metoda, kontaAllegro );
         }
         else
         {
            throw new Exception( "Brak konwertera dla metody: " + metoda );
         }
         // Source data comes from the main document, as in GetListDhlParcelShop.
         list.ZapiszDaneZrodla( Glowny.GetDaneZrodla(), Glowny.DataImportu, konto );
         list.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
         return list;
      }

      /// <summary>
      /// Dispatch for carriers that take the general IKontoDostepowe account. Each case casts konto
      /// to its carrier's account type, so a mismatched account raises InvalidCastException.
      /// Methods without a case leave the switch and reach the exception at the end.
      /// </summary>
      public RekordNadaniaBase GetList( MetodaEksportuEnum metoda, IKontoDostepowe konto,
         IBazaUstawienPlikowych bazaUstawien )
      {
         switch ( metoda )
         {
            case MetodaEksportuEnum.CzechLogisticCp:
            case MetodaEksportuEnum.CzechLogisticPpl:
            case MetodaEksportuEnum.CzechLogisticSp:
            case MetodaEksportuEnum.CzechLogisticGls:
            case MetodaEksportuEnum.CzechLogisticFed:
            case MetodaEksportuEnum.CzechLogisticDpdRo:
            case MetodaEksportuEnum.CzechLogistic123Kurier:
            case MetodaEksportuEnum.CzechLogisticFofr:
            case MetodaEksportuEnum.CzechLogisticGeis:
               // The settings file name is derived from the source and the method, so each of the
               // nine methods has its own file. The name is also stored on the loaded settings so
               // they carry the file they came from.
               var nazwaCzec = GeneratorNazwUstawienPrzetwarzania.Get( Zrodlo.SubiektGT, metoda );
               var ustawieniaCzec = bazaUstawien.ZPliku<SubiektGtDoCzechLogisticUstawienia>( nazwaCzec );
               ustawieniaCzec.NazwaPliku = nazwaCzec;
               var czec = SubiektGtDoCzechLogisticKonwerter.Konwertuj( Zlaczony, ustawieniaCzec,
                  ( KontoCzechLogistic )konto, metoda );
               czec.ZapiszDaneZrodla( GetDaneZrodla(), GetDataImportu(), konto );
               czec.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
               return czec;
            case MetodaEksportuEnum.AllegroDpd:
               // Allegro DPD reads the Allegro DPD settings file and stamps MetodaEksportu as
               // AllegroDpd on the record, as the single-document export does. Plain DPD reads the
               // ordinary DPD settings and keeps whatever method the converter set.
               var ustawieniaAllegroDpd = bazaUstawien.ZPliku<SubiektGtDoAllegroDpdUstawienia>(
                  SubiektGtDoAllegroDpdUstawienia.NAZWA_PLIKU );
               var dpd = SubiektGTDoDPD.Konwertuj( Zlaczony, ustawieniaAllegroDpd, ( KontoDPD )konto, this, _ustawieniaDefinicji );
               dpd.IdPms = GetIdPms();
               dpd.NumerPms = GetNumerPms();
               dpd.NazwaBazy = GetNazwaBazy();
               dpd.DataImportu = GetDataImportu();
               dpd.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
               dpd.MetodaEksportu = MetodaEksportuEnum.AllegroDpd;
               return dpd;
            case MetodaEksportuEnum.DPD:
               // Same converter as the Allegro case above, but it loads the ordinary DPD settings.
               var ustawieniaDpd = bazaUstawien.ZPliku<SubiektGTDoDPDUstawienia>(
                  SubiektGTDoDPDUstawienia.NAZWA_PLIKU );
               var dpdCod = SubiektGTDoDPD.Konwertuj( Zlaczony, ustawieniaDpd, ( KontoDPD )konto, this,
                  _ustawieniaDefinicji );
               dpdCod.IdPms = GetIdPms();
               dpdCod.NumerPms = GetNumerPms();
               dpdCod.NazwaBazy = GetNazwaBazy();
               dpdCod.DataImportu = GetDataImportu();
               dpdCod.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
               return dpdCod;
            case MetodaEksportuEnum.DpdPickUp:
               // The pick-up variant has its own converter and settings file and records source
               // data through ZapiszDaneZrodla instead of the four separate assignments.
               var ustawieniaPick = bazaUstawien.ZPliku<SubiektGtDoDpdPickUpUstawienia>(
                  SubiektGtDoDpdPickUpUstawienia.NAZWA_PLIKU );
               var pickUp = SubiektGtDoDpdPickUp.Konwertuj( Zlaczony, ustawieniaPick, ( KontoDPD )konto );
               pickUp.ZapiszDaneZrodla( GetDaneZrodla(), GetDataImportu(), konto );
               pickUp.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
               return pickUp;
            // Uses the static settings and stamps identity field by field, like the DPD cases.
            case MetodaEksportuEnum.Gls:
               var listGls = SubiektGtDoGls.Konwertuj( Zlaczony, SubiektGtDoGlsUstawienia.Odczytaj(), ( KontoGls )konto );
               listGls.IdPms = GetIdPms();
               listGls.NumerPms = GetNumerPms();
               listGls.NazwaBazy = GetNazwaBazy();
               listGls.DataImportu = GetDataImportu();
               listGls.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
               return listGls;
            // Two files are loaded: the conversion settings and the label-print settings, both
            // passed to the converter.
            case MetodaEksportuEnum.GlsDe:
            {
               var kontoGlsDe = ( KontoGlsDe )konto;
               var ustawieniaDe =
                  bazaUstawien.ZPliku<SubiektGtDoGlsDeUstawienia>( SubiektGtDoGlsDeUstawienia.NAZWA_PLIKU );
               var wydrukGlsDe =
                  bazaUstawien.ZPliku<UstawieniaWydrukuGlsDe>( UstawieniaWydrukuGlsDe.NAZWA_PLIKU );
               var listGlsDe = SubiektGtDoGlsDe.Get( Zlaczony, ustawieniaDe, kontoGlsDe, wydrukGlsDe );
               listGlsDe.ZapiszDaneZrodla( GetDaneZrodla(), GetDataImportu(), konto );
               listGlsDe.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
               return listGlsDe;
            }
            case MetodaEksportuEnum.JasFbg:
            {
               var kontoJas = ( KontoJas )konto;
               var ustawieniaJas =
                  bazaUstawien.ZPliku<SubiektGtDoJasUstawienia>( SubiektGtDoJasUstawienia.NAZWA_PLIKU );
               var listJas = SubiektGtDoJasKonwerter.Konwertuj( Zlaczony, ustawieniaJas, kontoJas );
               listJas.ZapiszDaneZrodla( GetDaneZrodla(), GetDataImportu(), konto );
               listJas.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
               return listJas;
            }
            // Both variants use the same converter with different settings files and pass the
            // method; source data comes from Glowny directly.
            case MetodaEksportuEnum.PaczkaWRuch:
            {
               var piw = ( KontoPWR )konto;
               var ustawieniaPw = bazaUstawien.ZPliku<SubiektGtDoPwrUstawienia>( SubiektGtDoPwrUstawienia.NAZWA_PLIKU );
               var listPw = SubiektGtDoPwr.Konwertuj( Zlaczony, ustawieniaPw, piw, metoda );
               listPw.ZapiszDaneZrodla( Glowny.GetDaneZrodla(), Glowny.DataImportu, konto );
               listPw.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
               return listPw;
            }
            case MetodaEksportuEnum.PaczkaWRuchAllegro:
            {
               var piw = ( KontoPWR )konto;
               var ustawienia =
                  bazaUstawien.ZPliku<SubiektGtDoAllegroPwrUstawienia>( SubiektGtDoAllegroPwrUstawienia.NAZWA_PLIKU );
               var list = SubiektGtDoPwr.Konwertuj( Zlaczony, ustawienia, piw, metoda );
               list.ZapiszDaneZrodla( Glowny.GetDaneZrodla(), Glowny.DataImportu, konto );
               list.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
               return list;
            }
            // Source data comes from Glowny directly, with its DataImportu property.
            case MetodaEksportuEnum.Pekaes:
            {
               var list = SubiektGtDoPekaes.Go( Zlaczony, SubiektGtDoPekaesUstawienia.Odczytaj(), ( KontoPekaes )konto );
               list.ZapiszDaneZrodla( Glowny.GetDaneZrodla(), Glowny.DataImportu, konto );
               list.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
               return list;
            }
            // The inner switch picks the settings subtype for each method; both are assigned to
            // the shared base type SubiektGtDoSchenkerUstawienia. The default branch can be
            // reached only if another method is routed into this case.
            case MetodaEksportuEnum.SchenkerParcel:
            case MetodaEksportuEnum.SchenkerSystem:
               SubiektGtDoSchenkerUstawienia ustawieniaSchenker;
               switch ( metoda )
               {
                  case MetodaEksportuEnum.SchenkerParcel:
                     ustawieniaSchenker =
                        bazaUstawien.ZPliku<SubiektGtDoSchenkerUstawieniaParcel>(
                           SubiektGtDoSchenkerUstawieniaParcel.NAZWA_PLIKU );
                     break;
                  case MetodaEksportuEnum.SchenkerSystem:
                     ustawieniaSchenker =
                        bazaUstawien.ZPliku<SubiektGtDoSchenkerUstawieniaSystem>(
                           SubiektGtDoSchenkerUstawieniaSystem.NAZWA_PLIKU );
                     break;
                  default:
                     throw new InvalidOperationException(
                        $"Brak możliwości użycia  ustawień DB Schenker dla metody: {metoda}" );
               }
               // The converter gets the method, this object, the package-definition service and
               // the packaging mapping. Source data is then read from the combined document
               // itself.
               var listSchenkerParcel = SubiektGtDoSchenker.Konwertuj( Zlaczony, ustawieniaSchenker, ( KontoSchenker )konto,
                  metoda, this, _definicjePaczekService, _mapowanieService );
               listSchenkerParcel.ZapiszDaneZrodla( Zlaczony.GetDaneZrodla(), Zlaczony.GetDataImportu(), konto );
               listSchenkerParcel.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
               return listSchenkerParcel;
            // Both routing variants share one converter and static settings, and the method tells
            // them apart.
            case MetodaEksportuEnum.SwiatPrzesylekNonRouting:
            case MetodaEksportuEnum.SwiatPrzesylekPreRouting:
               var listSwiatPrzesylek = SubiektGtDoSwiatPrzesylek.Konwertuj( Zlaczony,
                  SubiektGtDoSwiatPrzesylekUstawienia.Odczytaj(), metoda, ( KontoSwiatPrzesylek )konto );
               listSwiatPrzesylek.ZapiszDaneZrodla( Zlaczony.GetDaneZrodla(), Zlaczony.GetDataImportu(), konto );
               listSwiatPrzesylek.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
               return listSwiatPrzesylek;
            // Wza converters are instances built with the window service. This one records source
            // data from the combined document before the related sources are attached.
            case MetodaEksportuEnum.WzaAllegroPunkty:
               var ustawieniaPunkty =
                  bazaUstawien.ZPliku<SubiektGtDoWzaAllegroPunktyUstawienia>(
                     SubiektGtDoWzaAllegroPunktyUstawienia.NAZWA_PLIKU );
               var konwerterAllegroPunkty = new SubiektGtDoWzaAllegroPunkty( _windowService );
               var listAllegroPunktyLabel =
                  konwerterAllegroPunkty.GetAllegroPunkty( Zlaczony, ustawieniaPunkty, ( KontoWza )konto );
               listAllegroPunktyLabel.ZapiszDaneZrodla( Zlaczony.GetDaneZrodla(), Zlaczony.GetDataImportu(), konto );
               listAllegroPunktyLabel.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
               return listAllegroPunktyLabel;
            // Converts with this method's settings file and attaches the related sources without a
            // non-empty check.
            case MetodaEksportuEnum.WzaAllegroOneUps:
               var ustawieniaOneUps =
                  bazaUstawien.ZPliku<SubiektGtDoWzaAllegroOneUpsUstawienia>(
                     SubiektGtDoWzaAllegroOneUpsUstawienia.NAZWA_PLIKU );
               var konwerterOneUps = new SubiektGtDoWzaAllegroOneUps( _windowService );
               var listOneUps = konwerterOneUps.Konwertuj( Zlaczony, ustawieniaOneUps, ( KontoWza )konto );
               listOneUps.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
               return listOneUps;
            // Same shape as the case above, with its own settings file and converter.
            case MetodaEksportuEnum.WzaAllegroOneBoxOneKurier:
               var ustawieniaOneBoxOneKurier =
                  bazaUstawien.ZPliku<SubiektGtDoWzaAllegroOneBoxOneKurierUstawienia>(
                     SubiektGtDoWzaAllegroOneBoxOneKurierUstawienia.NAZWA_PLIKU );
               var konwerterBoxOneKurier = new SubiektGtDoWzaAllegroOneBoxOneKurier( _windowService );
               var listOneBoxOneKurier =
                  konwerterBoxOneKurier.Konwertuj( Zlaczony, ustawieniaOneBoxOneKurier, ( KontoWza )konto );
               listOneBoxOneKurier.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
               return listOneBoxOneKurier;
            case MetodaEksportuEnum.WzaAllegroOnePunktOneKurier:
               var ustawieniaOnePunktOneKurier =
                  bazaUstawien.ZPliku<SubiektGtDoWzaAllegroOnePunktOneKurierUstawienia>(
                     SubiektGtDoWzaAllegroOnePunktOneKurierUstawienia.NAZWA_PLIKU );
               var konwerterOnePunktOneKurier = new SubiektGtDoWzaAllegroOnePunktOneKurier( _windowService );
               var listOnePunktOneKurier =
                  konwerterOnePunktOneKurier.Konwertuj( Zlaczony, ustawieniaOnePunktOneKurier, ( KontoWza )konto );
               // Related sources are assigned only when the list is non-empty; otherwise whatever
               // the converter set is kept. Example: no additional documents and both
               // linked-document flags off give an empty list, which is not assigned.
               var powiazane = GetDanePowiazanychZrodel();
               if ( powiazane.Any() )
               {
                  listOnePunktOneKurier.DodatkowoPowiazaneRekordyZrodla = powiazane;
               }
               return listOnePunktOneKurier;
            // Same shape as the case above, including the non-empty check on the related sources.
            case MetodaEksportuEnum.WzaAllegroOneKurierXpress:
               var ustawieniaOneKurierXpress =
                  bazaUstawien.ZPliku<SubiektGtDoWzaAllegroOneKurierXpressUstawienia>(
                     SubiektGtDoWzaAllegroOneKurierXpressUstawienia.NAZWA_PLIKU );
               var konwerterOneKurierXpress = new SubiektGtDoWzaAllegroOneKurierXpress( _windowService );
               var listOneKurierXpress =
                  konwerterOneKurierXpress.Konwertuj( Zlaczony, ustawieniaOneKurierXpress, ( KontoWza )konto );
               var powiazaneKurierXpress = GetDanePowiazanychZrodel();
               if ( powiazaneKurierXpress.Any() )
               {
                  listOneKurierXpress.DodatkowoPowiazaneRekordyZrodla = powiazaneKurierXpress;
               }
               return listOneKurierXpress;
            // Like WzaAllegroPunkty, this case records the combined document's source data and
            // always assigns the related sources.
            case MetodaEksportuEnum.WzaAllegroDpdOdbiorWPunkcie:
            {
               var ustawieniaPunktDpd =
                  bazaUstawien.ZPliku<SubiektGtDoAllegroOdbiorWPunkcieDpdUstawienia>(
                     SubiektGtDoAllegroOdbiorWPunkcieDpdUstawienia.NAZWA_PLIKU );
               var konwerterPunktDpd = new SubiektGtDoAllegroOdbiorWPunkcieDpd( _windowService );
               var listPunktDpd = konwerterPunktDpd.Konwertuj( Zlaczony, ustawieniaPunktDpd, ( KontoWza )konto );
               listPunktDpd.ZapiszDaneZrodla( Zlaczony.GetDaneZrodla(), Zlaczony.GetDataImportu(), konto );
               listPunktDpd.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
               return listPunktDpd;
            }
            // audi holds the settings, mercedes the converter and lexus the resulting record;
            // related sources are attached only when present.
            case MetodaEksportuEnum.WzaAllegroUpsOdbiorWPunkcie:
               var audi = bazaUstawien.ZPliku<SubiektGtDoAllegroOdbiorWPunkcieUpsUstawienia>(
                  SubiektGtDoAllegroOdbiorWPunkcieUpsUstawienia.NAZWA_PLIKU );
               var mercedes = new SubiektGtDoAllegroOdbiorWPunkcieUps( _windowService );
               var lexus = mercedes.Konwertuj( Zlaczony, audi, ( KontoWza )konto );
               var powiazaneOw = GetDanePowiazanychZrodel();
               if ( powiazaneOw.Any() )
               {
                  lexus.DodatkowoPowiazaneRekordyZrodla = powiazaneOw;
               }
               return lexus;
            // These five methods share one settings type but each loads its own file named by
            // NazwyUstawienWza. The name is stored on the settings, and the method is passed to
            // the converter.
            case MetodaEksportuEnum.WzaPaxyCzechy:
            case MetodaEksportuEnum.WzaPaxySlowacja:
            case MetodaEksportuEnum.WzaPocztaPolskaCzechy:
            case MetodaEksportuEnum.WzaPocztaPolskaSwiat:
            case MetodaEksportuEnum.WzaPocztaPolskaSlowacja:
            {
               var nazwaWzaPunkty = NazwyUstawienWza.GetNazwa( metoda );
               var ustawieniaWzaPunkty =
                  bazaUstawien.ZPliku<SubiektGtDoWzaPunktyUstawienia>( nazwaWzaPunkty );
               ustawieniaWzaPunkty.NazwaPliku = nazwaWzaPunkty;
               var konwerterWzaPunkty = new SubiektGtDoWzaPunkty( _windowService );
               var listWzaPunkty = konwerterWzaPunkty.GetAllegroPunkty( Zlaczony, ustawieniaWzaPunkty, ( KontoWza )konto,
                  metoda );
               var powiazaneWzaPunkty = GetDanePowiazanychZrodel();
               if ( powiazaneWzaPunkty.Any() )
               {
                  listWzaPunkty.DodatkowoPowiazaneRekordyZrodla = powiazaneWzaPunkty;
               }
               return listWzaPunkty;
            }
            // Same file-per-method scheme, converted through KonwertujBezPunktow, with related
            // sources attached only when present.
            case MetodaEksportuEnum.WzaAllegroKurier:
            case MetodaEksportuEnum.WzaAllegroPaczkomaty:
            case MetodaEksportuEnum.WzaAllegroOnePaczkomat:
            case MetodaEksportuEnum.WzaAllegroOneInPostKurier:
            case MetodaEksportuEnum.WzaAllegroOneInPostPaczkomat:
               var nazwaWza = NazwyUstawienWza.GetNazwa( metoda );
               var ustawieniaWza = bazaUstawien.ZPliku<SubiektGtDoWzaUstawienia>( nazwaWza );
               ustawieniaWza.NazwaPliku = nazwaWza;
               var konwerterWza = new SubiektGtDoWza( _windowService );
               var listWza = konwerterWza.KonwertujBezPunktow( Zlaczony, ustawieniaWza, ( KontoWza )konto, metoda );
               var powiazaneWza = GetDanePowiazanychZrodel();
               if ( powiazaneWza.Any() )
               {
                  listWza.DodatkowoPowiazaneRekordyZrodla = powiazaneWza;
               }
               return listWza;
         }
         // Reached for any method without a case in the switch above.
         throw new Exception($"Brak konwertera dokumentu zbiorczego na metodę: {metoda}");
      }

      /// <summary>
      /// Main-document items come first, then each additional document's items in the order the
      /// documents were added. Example: main with 3 items and one additional with 2 gives 5 items,
      /// the first 3 from the main document. Items are concatenated and never merged, even when the
      /// same article appears in several documents.
      /// </summary>
      public List<PozycjaDokumentuSubiektGt> GetPozycje()
      {
         var result = new List<PozycjaDokumentuSubiektGt>();

         if ( Glowny == null )
         {
            throw new InvalidOperationException( "Obiekt nie ma przypisanego dokumentu głównego do którego ma pobrać pozycje" );
         }

         if ( _subiektGt == null )
         {
            throw new InvalidOperationException( "Brak obiektu pozwalającego na połączenie do Subiekta GT" );
         }

         // Each document's CzyHandlowy flag is passed along with its ID, so every document is
         // queried according to its own kind.
         var pozycjeGlowny = _subiektGt.PobierzPozycjeDokumentu(Glowny.ID, Glowny.CzyHandlowy);
         result.AddRange( pozycjeGlowny );
         foreach ( var dodatkowy in Dodatkowe )
         {
            var pozycjeDodatkowy = _subiektGt.PobierzPozycjeDokumentu(dodatkowy.ID, dodatkowy.CzyHandlowy);
            result.AddRange( pozycjeDodatkowy );
         }

         return result;
      }

      #region  INotifyPropertyChanged

      /// <summary>
      /// Keeps the event's handlers out of serialized data when the object is serialized by a
      /// serializer that honours NonSerialized.
      /// </summary>
      [field: NonSerialized]
      public event PropertyChangedEventHandler PropertyChanged;
      /// <summary>
      /// Raises PropertyChanged with this object as sender; nothing happens when no handler is
      /// attached.
      /// </summary>
      protected void OnPropertyChanged( PropertyChangedEventArgs eventArgs )
      {
         PropertyChanged?.Invoke( this, eventArgs );
      }

      #endregion
   }
}
