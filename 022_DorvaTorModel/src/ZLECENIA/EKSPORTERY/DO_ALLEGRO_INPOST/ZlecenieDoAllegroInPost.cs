/*
 * Converts a full order and a locker account into a locker shipment record for the Allegro InPost
 * export method. Order identity, the import date and the cash-on-delivery amount come from the
 * order. Sender settings come from the account. The recipient is taken from the delivery place if
 * it is filled, otherwise from the order's recipient and its registered address, otherwise it is
 * left as an empty object. Each call creates a new message ID.
 */
using System;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.UTILS;
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_ALLEGRO_INPOST
{
  public class ZlecenieDoAllegroInPost
  {
    public static ListPaczkomat Konwertuj(ZleceniePelne zlecenie, KontoPaczkomaty konto)
    {
      var paczka = new ListPaczkomat();
      paczka.DataImportu = zlecenie.DataImportu;
      paczka.NazwaBazy = zlecenie.NazwaBazyDanych;
      paczka.NumerPms = zlecenie.NumerPelny;
      paczka.IdPms = zlecenie.ID.ToString();
      paczka.Pms = Zrodlo.Zlecenie;
      paczka.MetodaEksportu = MetodaEksportuEnum.InPostAllegroPaczkomaty;
      // A new GUID is made on every call, in "N" format: 32 hex digits with no hyphens.
      paczka.IdKomunikatu = Guid.NewGuid().ToString("N");
      paczka.AutoLabels = true;
      paczka.Paczkomat = String.Empty;
      paczka.PaczkomatAlternatywny = String.Empty;
      // The sender locker is set only when the account posts parcels at a locker. Otherwise it is
      // an empty string.
      paczka.PaczkomatNadawcy = konto.NadanieWPaczkomacie ? konto.Paczkomat : String.Empty;
      paczka.EmailNadawcy = konto.Email;
      paczka.NadanieWPaczkomacie = konto.NadanieWPaczkomacie;
      // Custom sender data is used only when the account has a different sender set. Otherwise
      // Nadawca is null.
      paczka.Nadawca = konto.InnyNadawca ? konto.DaneNadawcy : null;
      // Insurance is always zero here, while the cash-on-delivery amount is copied from the order.
      paczka.KwotaUbezpieczenia = Decimal.Zero;
      paczka.KwotaPobrania = zlecenie.KwotaPobrania;
      paczka.NumerZewnetrzny = zlecenie.NumerPelny;
      paczka.KodNadania = String.Empty;
      paczka.PlacowkaOdbioru = String.Empty;
      paczka.IdUzytkownikaAllegro = konto.IdUzytkownikaAllegro;
      paczka.IdPlatnosciAllegro = String.Empty;
     
      // The delivery place takes priority when it exists and reports itself as filled. The DPD
      // converter uses ID > 0 for the same choice instead.
      if(zlecenie.MiejsceDostawy!=null && zlecenie.MiejsceDostawy.JestWypelnione) //miejsce dostawy jest wypelnione
      {
        paczka.EmailOdbiorcy = zlecenie.MiejsceDostawy.Email;
        paczka.NumerTelefonuOdbiorcy = zlecenie.MiejsceDostawy.Telefon;
        paczka.Odbiorca = new OdbiorcaPaczkomat()
        {
          NazwaFirmy = zlecenie.MiejsceDostawy.NazwaFirmy,
          Nazwisko = zlecenie.MiejsceDostawy.Nazwisko,
          Imie = zlecenie.MiejsceDostawy.Imie,
          Wojewodztwo = zlecenie.MiejsceDostawy.Wojewodztwo,
          KodPocztowy = zlecenie.MiejsceDostawy.KodPocztowy,
          Ulica = zlecenie.MiejsceDostawy.Ulica,
          NumerDomu = zlecenie.MiejsceDostawy.NrDomu,
          NumerLokalu = zlecenie.MiejsceDostawy.NrLokalu,
          Email = zlecenie.MiejsceDostawy.Email,
          Telefon = zlecenie.MiejsceDostawy.Telefon
        };
      }
      else if(zlecenie.Odbiorca!=null)
      {
        paczka.EmailOdbiorcy = zlecenie.Odbiorca.Email;
        paczka.NumerTelefonuOdbiorcy = zlecenie.Odbiorca.Telefon;
        paczka.Odbiorca = new OdbiorcaPaczkomat()
        {
          NazwaFirmy = zlecenie.Odbiorca.NazwaFirmy,
          Nazwisko = zlecenie.Odbiorca.Nazwisko,
          Imie = zlecenie.Odbiorca.Imie,
          Wojewodztwo = zlecenie.Odbiorca.AdresSiedziby.Wojewodztwo,
          KodPocztowy = zlecenie.Odbiorca.AdresSiedziby.KodPocztowy,
          Ulica = zlecenie.Odbiorca.AdresSiedziby.Ulica,
          NumerDomu = zlecenie.Odbiorca.AdresSiedziby.NrDomu,
          NumerLokalu = zlecenie.Odbiorca.AdresSiedziby.NrLokalu,
          Email = zlecenie.Odbiorca.Email,
          Telefon = zlecenie.Odbiorca.Telefon
        };
      }
      else
      {
        // With neither source, the recipient is an empty object rather than null, and the
        // recipient email and phone stay unset.
        paczka.Odbiorca = new OdbiorcaPaczkomat();
      }

      return paczka;
    }
  }
}
