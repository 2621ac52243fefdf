/*
 * Converts one Sello package record into an InPost shipment (ListInPost), either as a courier or
 * parcel-locker shipment through DoKurier or as a registered letter through DoPolecony. Both paths
 * copy the source data, use the given sender and build the recipient with GetOdbiorca. Each path
 * builds the content description with its own GetOpisZawartosci overload. Only the courier path
 * builds parcels with GetPaczki and sets additional services from the settings. Some choices also
 * depend on feature switches in AdminPrefs.Instance, which turn on definition-driven parcels,
 * operator-entered weight and dimensions, and generated descriptions.
 */
using System.Collections.Generic;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SELLO.MODEL;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.PODPACZKI;
using DorvaTor.SELLO.DO_INPOST;

namespace DorvaTor.SELLO.DO_INPOST
{
   public static class SelloDoInPostKonwerter 
   {
      public static ListInPost DoKurier(RekordPaczkiSello paczka, UstawieniaSelloInPost ust, Lokacja daneNadawcy, DanePodpaczekWgDefinicjiSello definicjePaczek, MapowanieRodzajuOpakowaniaService mapowanieRodzajow, IBazaUstawien bazaUstawien)
      {

         ListInPost nadanie = new ListInPost();
         nadanie.ZapiszDaneZrodla(paczka.GetDaneZrodla(), paczka.GetDataImportu(), null);
         nadanie.MetodaEksportu = MetodaEksportuEnum.Paczkomaty;
         nadanie.FormatEtykiety = ust.FormatEtykiety;

         // Insurance sources are tried in priority order: the Sello amount, then the transaction
         // value, then the default amount; if no flag is set, KwotaUbezpieczenia keeps the value
         // ListInPost starts with.
         if (ust.UbezpieczenieZSello)
         {
            nadanie.KwotaUbezpieczenia = paczka.KwotaUbezpieczenia;
         }
         else if (ust.UbezpieczenieZWartosciDokumentuSello)
         {
            nadanie.KwotaUbezpieczenia = paczka.WartoscTransakcji;
         }
         else if (ust.DomyslneUbezpieczenie)
         {
            nadanie.KwotaUbezpieczenia = ust.DomyslnaKwotaUbezpieczenia;
         }

         // Pobranie is always a new object here, even when the cash-on-delivery amount is zero, so
         // the zero-amount check below can read its Kwota directly.
         nadanie.Pobranie = new PobranieInPost(paczka.KwotaPobrania, DorvaTor.SELLO.KONWERTERY.NumerRachunkuBankowego.JakoLiczba(ust.NumerRachunkuBankowego));

         if (nadanie.Pobranie != null)
         {
            // Raises insurance to the cash-on-delivery amount, for example COD 250 with insurance
            // 100 and the flag on gives insurance 250; insurance already above the COD amount is
            // left unchanged.
            if (nadanie.Pobranie.Kwota > 0 && ust.ZwiekszajUbezpieczenieDoWartosciPobrania && nadanie.KwotaUbezpieczenia < nadanie.Pobranie.Kwota)
            {

               nadanie.KwotaUbezpieczenia = nadanie.Pobranie.Kwota;
            }
         }

         // Runs after the raise above, so it only affects shipments without cash on delivery, for
         // example a threshold of 500 and insurance of 300 gives insurance 0.
         if (nadanie.Pobranie.Kwota == 0 && nadanie.KwotaUbezpieczenia < ust.WartoscOdKtorejUbezpieczaneBedaPrzesylkiNiepobraniowe)
         {
            nadanie.KwotaUbezpieczenia = 0;
         }

         nadanie.Mpk = string.Empty;
         nadanie.Nadawca = daneNadawcy;
         nadanie.Odbiorca = GetOdbiorca(paczka);
         nadanie.NumerListu = string.Empty;
         nadanie.NumerZewnetrzny = ust.DodajNumerPaczkiDoNumeruZewnetrznego ? paczka.SymbolPaczki : string.Empty;
         nadanie.OpisZawartosci = GetOpisZawartosci(paczka, ust, bazaUstawien);
         nadanie.Paczki = GetPaczki(paczka, ust, definicjePaczek, mapowanieRodzajow);
         nadanie.SerwisKurierski = ust.DomyslnySerwis;
         nadanie.Uslugi = new UslugiDodatkoweInPost();
         nadanie.Uslugi.DoreczenieNaSobote = ust.ZaznaczDoreczenieWSobote;

         // E-mail notification is forced on by the first flag; otherwise it is set only when the
         // second flag is on and the recipient has a non-blank e-mail, else it keeps the
         // UslugiDodatkoweInPost default. SMS below follows the same rule with the phone number.
         if (ust.ZaznaczSerwisEmail)
         {
            nadanie.Uslugi.SerwisEmail = true;
         }
         else if (ust.ZaznaczSerwisEmailValrelioJestEmail && string.IsNullOrWhiteSpace(nadanie.Odbiorca.Email) == false)
         {
            nadanie.Uslugi.SerwisEmail = true;
         }

         if (ust.ZaznaczSerwisSMS)
         {
            nadanie.Uslugi.SerwisSms = true;
         }
         else if (ust.ZaznaczSerwisSMSValrelioJestTelefon && string.IsNullOrWhiteSpace(nadanie.Odbiorca.Telefon) == false)
         {
            nadanie.Uslugi.SerwisSms = true;
         }

         nadanie.Uslugi.ZwrotDokumentow = ust.ZaznaczZwrotDokumentow;

         return nadanie;
      }
      /// <summary>
      /// Builds a registered-letter shipment with a fixed PDF label, one parcel of weight 1 with
      /// zero dimensions, no cash on delivery, no additional services and the e-commerce service.
      /// </summary>
      internal static ListInPost DoPolecony(RekordPaczkiSello paczka, UstawieniaSelloInPostPolecony set, Lokacja daneNadawcy)
      {
         ListInPost nadanie = new ListInPost
         {
            FormatEtykiety = DorvaTor.ModelSTD.PRZEWOZNIK.INPOST.ENUMS.FormatEtykietyInPost.PDF,
            KwotaUbezpieczenia = set.DomyslnaKwotaUbezpieczenia,
            Mpk = string.Empty,
            Nadawca = daneNadawcy,
            Odbiorca = GetOdbiorca(paczka),
            NumerListu = string.Empty,
            NumerZewnetrzny = paczka.SymbolPaczki,
            OpisZawartosci = GetOpisZawartosci(paczka, set),
            Paczki = new List<PodpaczkaInPost>
            {
               new PodpaczkaInPost
               {
                  Waga = 1,
                  Dlugosc = 0,Szerokosc = 0,
                  Rodzaj = DorvaTor.ModelSTD.PRZEWOZNIK.INPOST.ENUMS.RodzajPaczkiInPost.Paczka,
                  Wysokosc = 0,
               }
            },
            Pobranie = null,
         };
         // Replaces the insurance from the initializer, using the Sello amount when
         // UbezpieczenieZSello is set and the default amount otherwise.
         nadanie.KwotaUbezpieczenia = set.UbezpieczenieZSello ? paczka.KwotaUbezpieczenia : set.DomyslnaKwotaUbezpieczenia;
         nadanie.SerwisKurierski = SerwisInPost.GetUslugaECommerce();
         nadanie.Uslugi = null;
         nadanie.ZapiszDaneZrodla(paczka.GetDaneZrodla(), paczka.GetDataImportu(), null);
         nadanie.MetodaEksportu = MetodaEksportuEnum.InPostPolecony;
         return nadanie;
      }
      /// <summary>
      /// Builds the recipient as an OdbiorcaInPost, returned as Lokacja. A non-blank company name
      /// becomes both the name and the company flag; otherwise the person's name is used.
      /// </summary>
      static Lokacja GetOdbiorca(RekordPaczkiSello paczka)
      {
         DorvaTor.ModelSTD.PRZEWOZNIK.INPOST.OdbiorcaInPost odbiorca = new DorvaTor.ModelSTD.PRZEWOZNIK.INPOST.OdbiorcaInPost();
         SELLO.MODEL.AdresSello adres = paczka.GetAdresOdbiorcy();
         odbiorca.CzyFirma = string.IsNullOrWhiteSpace(adres.Firma) == false;
         odbiorca.Nazwa = string.IsNullOrWhiteSpace(adres.Firma) == false ? adres.Firma : adres.NazwiskoImie;
         odbiorca.Nazwisko = adres.NazwiskoImie;
         // "PL", "Polska" and a blank country all give code PL; any other country value gives an
         // empty code.
         if (adres.Panstwo == "PL")
         {
            odbiorca.KodKraju = "PL";
         }
         else if (adres.Panstwo == "Polska")
         {
            odbiorca.KodKraju = "PL";
         }
         else if (string.IsNullOrWhiteSpace(adres.Panstwo))
         {
            odbiorca.KodKraju = "PL";
         }
         else
         {
            odbiorca.KodKraju = string.Empty;
         }
         odbiorca.KodPocztowy = adres.KodPocztowy;
         odbiorca.Miasto = adres.Miasto;
         // The whole joined address goes into the street field, so the house and flat numbers stay
         // empty.
         odbiorca.NazwaUlicy = adres.GetPolaczoneAdresy();
         odbiorca.NumerDomu = string.Empty;
         odbiorca.NumerLokalu = string.Empty;
         odbiorca.Telefon = adres.Telefon;
         odbiorca.Email = adres.Email;
         return odbiorca;
      }
      static List<PodpaczkaInPost> GetPaczki(RekordPaczkiSello paczka, UstawieniaSelloInPost ust, DanePodpaczekWgDefinicjiSello definicjePaczek, MapowanieRodzajuOpakowaniaService mapowanieRodzajow)
      {
         // Definition mode needs both the setting and the feature switch. Each definition item
         // expands into Liczba identical parcels, for example Liczba 3 gives three parcels; Liczba
         // 0 or less adds none, so the list can be empty.
         if (ust.DanePodpaczekZDefinicji && AdminPrefs.Instance.FunkcjeWWersjach.SelloPodpaczkiSterowaneJezykiemPodpaczek)
         {
            List<DanePodpaczkiDoPrzetworzenia> daneWszphop = definicjePaczek.GetPodpaczki(paczka);
            var paczki = new List<PodpaczkaInPost>();
            foreach (var item in daneWszphop)
            {
               for (int i = 0; i < item.Liczba; i++)
               {
                  PodpaczkaInPost przesylka = new PodpaczkaInPost();
                  przesylka.Waga = item.WagaPojedynczej;
                  przesylka.Dlugosc = item.Dlugosc;
                  przesylka.Szerokosc = item.Szerokosc;
                  przesylka.Wysokosc = item.Wysokosc;
                  przesylka.CzyNiestandardowa = item.CzyNiestandard;
                  przesylka.Rodzaj = ust.DomyslnyRodzajPaczki;
                  if (string.IsNullOrWhiteSpace(item.Rodzaj) == false)
                  {
                     // A non-blank kind in the definition is mapped through the InPostWebTrucker
                     // interface and replaces the default kind set just above.
                     var typ = (RodzajPaczkiInterfejsuInPostWebTrucker) mapowanieRodzajow.GetTyp<RodzajPaczkiInterfejsuInPostWebTrucker>(item.Rodzaj, DorvaTor.ModelSTD.COMON.ENUMS.InterfejsPrzewoznika.InPostWebTrucker);

                     przesylka.Rodzaj = typ.Typ;
                  }



                  paczki.Add(przesylka);
               }
            }

            return paczki;
         }
         else
         {
            // Otherwise exactly one parcel is built. Weight comes from Sello, from the operator or
            // from the default, in that order; if no option applies, the weight keeps the
            // PodpaczkaInPost initial value.
            var jednaPaczka = new PodpaczkaInPost();

            if (ust.PobierajWageZSello)
            {
               jednaPaczka.Waga = paczka.WagaTowaru;
            }
            else if (ust.WagaWpisywanaPrzezOperatora && AdminPrefs.Instance.FunkcjeWWersjach.SelloWpisywanieWagiPrzesylkiPrzezOperatora)
            {
               var wymiarowanie = WpisanieWagiPrzesylkiFactory.Get();
               jednaPaczka.Waga = wymiarowanie.Wpisz();
            }
            else if (ust.WstawiajDomyslnaWage)
            {
               jednaPaczka.Waga = ust.DomyslnaWagaPaczki;
            }


            jednaPaczka.CzyNiestandardowa = ust.DomyslnyNiestandard;

            // Default dimensions take priority over operator input; with neither option the
            // dimensions keep their initial values.
            if (ust.WstawiajDomyslneWymiary)
            {
               jednaPaczka.Dlugosc = ust.DomyslnaDlugosc;
               jednaPaczka.Wysokosc = ust.DomyslnaWysokosc;
               jednaPaczka.Szerokosc = ust.DomyslnaSzerokosc;
            }
            else if (ust.WymiaryWpisywanePrzezOperatora && AdminPrefs.Instance.FunkcjeWWersjach.SelloWpisaniewWymiarowPrzezOperatora)
            {
               var wymiarowanie = WpisanieWymiarowPaczkiFactory.Get();
               WymiaryPaczki wymiary = wymiarowanie.Wpisz();
               jednaPaczka.Dlugosc = wymiary.Dlugosc;
               jednaPaczka.Wysokosc = wymiary.Wysokosc;
               jednaPaczka.Szerokosc = wymiary.Szerokosc;
            }

            jednaPaczka.Rodzaj = ust.DomyslnyRodzajPaczki;

            return new List<PodpaczkaInPost> { jednaPaczka };
         }
      }
      /// <summary>
      /// Joins the selected parts in a fixed order with "; ". A blank fixed description is skipped,
      /// but the other selected parts are added even when they are empty.
      /// </summary>
      static string GetOpisZawartosci(RekordPaczkiSello paczka, UstawieniaSelloInPostPolecony set)
      {
         List<string> skladowe = new List<string>();

         if (string.IsNullOrWhiteSpace(set.StalyOpisZawartosci) == false)
         {
            skladowe.Add(set.StalyOpisZawartosci);
         }
         if (set.DodajNumerPaczkiDoOpisuZawartosci)
         {
            skladowe.Add(paczka.SymbolPaczki);
         }
         if (set.DodajNumerParagonuDoOpisuZawartosci)
         {
            skladowe.Add(paczka.NumerParagonu);
         }
         if (set.DodajNickDoOpisuZawartosci)
         {
            skladowe.Add(paczka.NickKupujacego);
         }
         if (set.DodajNumerAukcjiDoOpisuZawartosci)
         {
            skladowe.Add(paczka.NumerAukcji);
         }
         if (set.DodajTytulAukcjiDoOpisuZawartosc)
         {
            skladowe.Add(paczka.TytulAukcji);
         }
         if (set.DodajSymboleTowarowDoOpisu)
         {
            // Product symbols are joined with ";" inside their own part, separately from the
            // separator between parts.
            skladowe.Add(SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));
         }

         return Laczenie.ZlaczStringi(skladowe, "; ");
      }
      /// <summary>
      /// A generated description, when both the setting and the feature switch are on, replaces all
      /// parts below. Otherwise this overload uses the same parts as the letter overload, but takes
      /// a differently named flag for product symbols and joins with " ;".
      /// </summary>
      static string GetOpisZawartosci(RekordPaczkiSello paczka, UstawieniaSelloInPost set, IBazaUstawien bazaUstawien)
      {
         if (set.OpisZawartosciZOpisuDlaModulu && AdminPrefs.Instance.FunkcjeWWersjach.SelloGenerowanieOpisuZawartosci)
         {
            return GenerowanieOpisuZawartosciFactory.Get(bazaUstawien).Konwertuj(paczka);
         }

         List<string> skladowe = new List<string>();

         if (string.IsNullOrWhiteSpace(set.StalyOpisZawartosci) == false)
         {
            skladowe.Add(set.StalyOpisZawartosci);
         }
         if (set.DodajNumerPaczkiDoOpisuZawartosci)
         {
            skladowe.Add(paczka.SymbolPaczki);
         }
         if (set.DodajNumerParagonuDoOpisuZawartosci)
         {
            skladowe.Add(paczka.NumerParagonu);
         }
         if (set.DodajNickDoOpisuZawartosci)
         {
            skladowe.Add(paczka.NickKupujacego);
         }
         if (set.DodajNumerAukcjiDoOpisuZawartosci)
         {
            skladowe.Add(paczka.NumerAukcji);
         }
         if (set.DodajTytulAukcjiDoOpisuZawartosc)
         {
            skladowe.Add(paczka.TytulAukcji);
         }
         if (set.DodajSymboleTowarowDoOpisuZawartosci)
         {
            skladowe.Add(SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));
         }

         return Laczenie.ZlaczStringi(skladowe, " ;");
      }
   }
}
