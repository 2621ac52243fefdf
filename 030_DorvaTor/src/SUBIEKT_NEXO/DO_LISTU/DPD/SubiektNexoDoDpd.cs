/*
 * Builds a DPD shipment list from a Subiekt nexo document. The sender is copied from the DPD
 * account `konto`. The recipient comes from the document's shipping address. Reference numbers,
 * insurance and the parcel's weight, size and description are worked out by the inherited
 * `PrzetwarzanieNexoBase` helpers from the matching `ustawienia` entries. The service flags are
 * copied from `ustawienia` unchanged. `Konwertuj` drives the whole build, and `GetPodpaczki`
 * supplies the parcel list.
 */
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.UTILS;
using System.Collections.Generic;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.DPD
{
  public class SubiektNexoDoDpd : PrzetwarzanieNexoBase
  {
    /// <summary>
    /// `dokument`, `ustawienia`, `konto` and `dokument.AdresDoWysylki` are all used without null
    /// checks, so each must be non-null or a NullReferenceException is thrown partway through
    /// filling the list.
    /// </summary>
    public static ListDPD Konwertuj(DokumentSubiektNexo dokument, SubiektNexoDoDpdUstawienia ustawienia, KontoDPD konto)
    {
      var list = new ListDPD();
      // Source data, import date and account are recorded first. The fields set below are written
      // after this call, so they take their values from the later assignments.
      list.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
      list.MetodaEksportu = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.DPD;
      // Parcels are built before the sender and recipient fields, from the same `dokument` and
      // `ustawienia` passed in here.
      list.Podpaczki = GetPodpaczki(dokument, ustawienia);
      list.IdDPD = 0;
      list.NadawcaFid = konto.Fid;
      list.NadawcaNazwaFirmy = konto.NazwaFirmy;
      list.NadawcaNazwisko = konto.Nazwisko;
      list.NadawcaKodKraju = konto.KodKraju;
      list.NadawcaKodPocztowy = konto.KodPocztowy;
      list.NadawcaAdres = konto.Adres;
      list.NadawcaMiasto = konto.Miasto;
      list.NadawcaTelefon = konto.NumerTelefonu;
      list.NadawcaEmail = konto.Email;
      // The three reference numbers share `GetOpis`, each with its own configured entry, so they
      // can draw on different document data.
      list.NumerReferencyjny1 = GetOpis(ustawienia.Referencja1, dokument);
      list.NumerReferencyjny2 = GetOpis(ustawienia.Referencja2, dokument);
      list.NumerReferencyjny3 = GetOpis(ustawienia.Referencja3, dokument);
      list.OdbiorcaNazwaFirmy = dokument.AdresDoWysylki.Nazwa;
      // The recipient surname is always left empty. The whole recipient name goes into the company
      // name field from `AdresDoWysylki.Nazwa`.
      list.OdbiorcaNazwisko = string.Empty;
      list.OdbiorcaKodKraju = dokument.AdresDoWysylki.KodKraju;
      list.OdbiorcaKodPocztowy = dokument.AdresDoWysylki.KodPocztowy;
      list.OdbiorcaMiasto = dokument.AdresDoWysylki.Miejscowosc;
      // Street, house number and unit number are joined into one address line by
      // `StringUtils.GetUlicaZNumerem`.
      list.OdbiorcaAdres = StringUtils.GetUlicaZNumerem(dokument.AdresDoWysylki.Ulica, dokument.AdresDoWysylki.NumerDomu, dokument.AdresDoWysylki.NumerLokalu);
      list.OdbiorcaEmail = dokument.AdresDoWysylki.Email;
      list.OdbiorcaTelefon = dokument.AdresDoWysylki.Telefon;
      // The cash-on-delivery amount is taken as the document holds it. It is not derived from
      // settings, unlike insurance.
      list.KwotaPobrania = dokument.KwotaPobrania;
      list.KwotaUbezpieczenia = GetUbezpieczenie(ustawienia.Ubezpieczenie, dokument);
      list.OdbiorWlasny = ustawienia.OdbiorWlasny;
      list.DoRakWlasnych = ustawienia.DoRakWlasnych;
      list.ZwrotDokumentow = ustawienia.ZwrotDokumentow;
      list.DoreczenieDoOsobyFizycznej = ustawienia.DoreczenieDoOsobyFizycznej;
      list.PaczkaDox = ustawienia.PaczkaDox;
      list.UslugaWniesienia = ustawienia.UslugaWniesienia;

      return list;
    }

    /// <summary>
    /// Always returns a list with exactly one parcel, whatever the document contains.
    /// </summary>
    private static List<PodpaczkaDPD> GetPodpaczki(DokumentSubiektNexo dokument, SubiektNexoDoDpdUstawienia ustawienia)
    {
      List<PodpaczkaDPD> podpaczki = new List<PodpaczkaDPD>();

      PodpaczkaDPD podpaczka = new PodpaczkaDPD();
      // Each dimension is passed through `Zaokraglanie.WGoreDoCalkowitej` before it is stored on
      // the parcel.
      DorvaTor.ModelSTD.COMMON.Wymiary wymiary = GetWymiary(ustawienia.Wymiary, dokument);
      podpaczka.Dlugosc = Zaokraglanie.WGoreDoCalkowitej(wymiary.Dlugosc);
      podpaczka.Wysokosc = Zaokraglanie.WGoreDoCalkowitej(wymiary.Wysokosc);
      podpaczka.Szerokosc = Zaokraglanie.WGoreDoCalkowitej(wymiary.Szerokosc);
      podpaczka.Waga = GetWaga(ustawienia.Waga, dokument);
      podpaczka.OpisZawartosci = GetOpis(ustawienia.Opis, dokument);
      podpaczki.Add(podpaczka);

      return podpaczki;
    }
  }
}
