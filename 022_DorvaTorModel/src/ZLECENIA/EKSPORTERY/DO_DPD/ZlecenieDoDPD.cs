/*
 * Maps a full order, DPD processing settings and a DPD account into a DPD shipment. Sender fields
 * come from the account. The recipient comes from the delivery place when its ID is positive,
 * otherwise from the order's recipient. Konwertuj builds one parcel from the settings' dimensions
 * and from either the item weights or a default weight. Insurance is computed last from the
 * payments or a default, and can be raised to the cash-on-delivery amount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS;
using DorvaTor.Model.UTILS;
using DorvaTor.Model.ZLECENIA.MODEL;

namespace DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_DPD
{
  internal class ZlecenieDoDPD
  {
    public static ListDPD Konwertuj(ZleceniePelne dokument, ZlecenieDoDPDUstawienia ustawienia, KontoDPD kontoDPD)
    {
      // The export and closing dates start at DateTime.MinValue and IdDPD starts at 0. The order's
      // full number serves as reference number 1.
      var dpd = new ListDPD()
      {
        IdPms = dokument.ID.ToString(),
        NumerPms = dokument.NumerPelny,
        MetodaEksportu = ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.DPD,
        Pms = ModelSTD.COMMON.ENUMS.Zrodlo.Zlecenie,
        NazwaBazy = dokument.NazwaBazyDanych,
        GuidKonta = kontoDPD.Id,
        DataEksportu = DateTime.MinValue,
        DataImportu = dokument.GetDataImportu(),
        DataZamkniecia = DateTime.MinValue,
        Podpaczki = GetPodpaczki(dokument, ustawienia),
        IdDPD=0,
        NadawcaFid=kontoDPD.Fid,
        NadawcaNazwaFirmy=kontoDPD.NazwaFirmy,
        NadawcaNazwisko=kontoDPD.Nazwisko,
        NadawcaKodKraju=kontoDPD.KodKraju,
        NadawcaKodPocztowy=kontoDPD.KodPocztowy,
        NadawcaAdres=kontoDPD.Adres,
        NadawcaMiasto=kontoDPD.Miasto,
        NadawcaTelefon=kontoDPD.NumerTelefonu,
        NadawcaEmail=kontoDPD.Email,
        NumerReferencyjny3=String.Empty,
        NumerReferencyjny2=String.Empty,
        NumerReferencyjny1=dokument.NumerPelny
      };

      // A delivery place is used only if it has a positive ID. Otherwise the code falls back to
      // the recipient. If neither exists, all recipient fields keep their defaults.
      if(dokument.MiejsceDostawy!=null && dokument.MiejsceDostawy.ID>0) //miejsce dostawy jest wypelnione
      {
        var m = dokument.MiejsceDostawy;
        dpd.OdbiorcaNazwaFirmy = m.NazwaFirmy;
        dpd.OdbiorcaNazwisko = m.Nazwisko;
        // Kraj must be non-null here, because its code is read without a check.
        dpd.OdbiorcaKodKraju = m.Kraj.Kod;
        dpd.OdbiorcaKodPocztowy = m.KodPocztowy;
        dpd.OdbiorcaMiasto = m.Miasto;
        dpd.OdbiorcaAdres = StringUtils.GetUlicaZNumerem(m.Ulica, m.NrDomu, m.NrLokalu);
        // This branch always leaves the recipient email empty, while the recipient branch copies
        // it.
        dpd.OdbiorcaEmail = String.Empty;
        dpd.OdbiorcaTelefon = m.Telefon;
      }
      else if(dokument.Odbiorca!=null)
      {
        var o = dokument.Odbiorca;
        dpd.OdbiorcaNazwaFirmy = o.NazwaFirmy;
        dpd.OdbiorcaNazwisko = o.Nazwisko;
        dpd.OdbiorcaKodKraju = o.AdresSiedziby.Kraj.Kod;
        dpd.OdbiorcaKodPocztowy = o.AdresSiedziby.KodPocztowy;
        dpd.OdbiorcaMiasto = o.AdresSiedziby.Miasto;
        dpd.OdbiorcaAdres = StringUtils.GetUlicaZNumerem(o.AdresSiedziby.Ulica, o.AdresSiedziby.NrDomu, o.AdresSiedziby.NrLokalu);
        dpd.OdbiorcaEmail = o.Email;
        dpd.OdbiorcaTelefon = o.Telefon;
      }

      dpd.KwotaPobrania = dokument.KwotaPobrania;
      // This must run after KwotaPobrania is assigned, because the value is read back from dpd and
      // passed in as the floor for insurance.
      dpd.KwotaUbezpieczenia = GetUbezpieczenie(dokument, ustawienia, dpd.KwotaPobrania);
      dpd.OdbiorWlasny = ustawienia.OdbiorWlasny;
      dpd.DoRakWlasnych = ustawienia.DoRakWlasnych;
      dpd.ZwrotDokumentow = ustawienia.ZwrotDokumentow;
      dpd.DoreczenieDoOsobyFizycznej = ustawienia.DoreczenieDoOsobyFizycznej;
      dpd.PaczkaDox = ustawienia.PaczkaDox;
      dpd.UslugaWniesienia = ustawienia.UslugaWniesienia;

      return dpd;
    }

    /// <summary>
    /// Always returns exactly one parcel. With WstawiajWagePozycji on, its weight is the sum of
    /// item weights, and an empty item list gives 0. With it off, the default weight is used. The
    /// order number serves as the content description.
    /// </summary>
    private static List<PodpaczkaDPD> GetPodpaczki(ZleceniePelne dokument, ZlecenieDoDPDUstawienia ustawienia)
    {
      var l = new List<PodpaczkaDPD>();

      var p = new PodpaczkaDPD();
      p.Dlugosc = ustawienia.DomyslnaDlugosc;
      p.Wysokosc = ustawienia.DomyslnaWysokosc;
      p.Szerokosc = ustawienia.DomyslnaSzerokosc;
      if(ustawienia.WstawiajWagePozycji)
      {
        p.Waga = dokument.Pozycje.Sum(x => x.Waga);
      }
      else
      {
        p.Waga = ustawienia.DomyslnaWaga;
      }
      p.OpisZawartosci = dokument.NumerPelny;

      l.Add(p);

      return l;
    }

    /// <summary>
    /// Example: payments of 100 and 50 with UbezpieczenieZWartosci on give 150. With a
    /// cash-on-delivery amount of 200 and the raise option on, the result is 200. With the raise
    /// option off, it stays 150. If there are no payments, the sum is 0.
    /// </summary>
    private static decimal GetUbezpieczenie(ZleceniePelne dokument, ZlecenieDoDPDUstawienia ustawieniaPrzetwarzania, decimal kwotaPobrania)
    {
      decimal ubezpieczenie = 0;

      if(ustawieniaPrzetwarzania.UbezpieczenieZWartosci) //brana pod uwage jest suma platnosci
      {
        ubezpieczenie = dokument.Platnosci.Sum(x => x.Kwota);
      }
      else //wartosc przepisywana z ustawien
      {
        ubezpieczenie = ustawieniaPrzetwarzania.DomyslnaKwotaUbezpieczenia;
      }

      if(kwotaPobrania > ubezpieczenie && ustawieniaPrzetwarzania.ZwiekszajUbezpieczenieDoKwotyPobrania) //jezeli zaznaczona jest odpowiednia opcja ubezpieczenie jest zwiekszone do wartosci kwoty pobrania, jezeli wartosc ubezpieczenia jest mniejsza niz wartosc kwoty pobrania
      {
        ubezpieczenie = kwotaPobrania;
      }

      return ubezpieczenie;
    }
  }
}
