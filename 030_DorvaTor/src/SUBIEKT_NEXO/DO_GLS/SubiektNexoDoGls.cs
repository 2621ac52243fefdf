/*
 * Builds a GLS shipment from a Subiekt nexo document, the GLS conversion settings and a GLS
 * account. The sender comes from the account's address, the recipient from the document's shipping
 * address, and a single parcel is added. The reference and remarks are built by OpisNexoService
 * from description configurations held in the settings. The MPK comes from the settings' default.
 * Cash-on-delivery and delivery options are set from the document and the settings, and the export
 * method decides whether shop delivery is switched on.
 */
using DorvaTor.Model.COMON.ABSTRAKTY;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.Model.SubiektNexo.ATRYBUTY;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.SubiektNexo.INTERFEJSY;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using System.Collections.Generic;


namespace DorvaTor.SUBIEKT_NEXO.DO_GLS
{
  public class SubiektNexoDoGls
  {
    public static ListGls Konwertuj(DokumentSubiektNexo dokument, SubiektNexoDoGlsUstawienia ustawienia, KontoGls konto, MetodaEksportuEnum metoda)
    {
      AtrybutySubiektNexoService subiektMetody = new AtrybutySubiektNexoService();
      ListGls externalModel = new ListGls();
      // Stores the document's source data, its import date and the account on the shipment.
      externalModel.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), (IKontoDostepowe)konto);
      externalModel.MetodaEksportu = metoda;
      AdresZKontaktemGls adresZKontaktemGls = AdresZKontaktemGls.UtworzNaPodstawie(konto.AdresNadawcy);
      externalModel.AdresNadawcy = adresZKontaktemGls;
      AdresZKontaktemGls odbiorca = SubiektNexoDoGls.GetOdbiorca(dokument, ustawienia);
      externalModel.AdresOdbiorcy = odbiorca;
      List<PodpaczkaGls> paczki = SubiektNexoDoGls.GetPaczki(dokument, ustawienia);
      externalModel.Podpaczki = paczki;
      string str1 = OpisNexoService.Get((IDaneDoOpisuNexo) dokument, ustawienia.Referencja);
      externalModel.NumerReferencyjny = str1;
      string str2 = OpisNexoService.Get((IDaneDoOpisuNexo) dokument, ustawienia.Uwagi);
      externalModel.Uwagi = str2;
      string domyslneMpk = ustawienia.DomyslneMpk;
      externalModel.Mpk = domyslneMpk;
      UslugiGls uslugi = SubiektNexoDoGls.GetUslugi(dokument, ustawienia);
      externalModel.Uslugi = uslugi;
      // This runs after GetUslugi has built the services object, so it changes flags on that
      // object. Only the shop delivery method turns ShopDelivery on, and it reads the pickup point
      // code from the document attribute that settings.KodPunktuOdbioru names.
      if (metoda == MetodaEksportuEnum.GlsPlShopDelivery)
      {
        externalModel.Uslugi.ShopDelivery = true;
        externalModel.Uslugi.ShopDeliveryKodPunktu = subiektMetody.GetTekst((IZrodloAtrybutu) dokument, ustawienia.KodPunktuOdbioru);
      }
      return externalModel;
    }

    /// <summary>
    /// The cash-on-delivery amount and currency come from the document. The delivery-by-10,
    /// delivery-by-12 and Saturday flags come only from the settings, so every document converted
    /// with the same settings gets the same options.
    /// </summary>
    private static UslugiGls GetUslugi(DokumentSubiektNexo dokument, SubiektNexoDoGlsUstawienia ustawienia)
    {
      return new UslugiGls()
      {
        KwotaPobrania = dokument.KwotaPobrania,
        WalutaPobrania = dokument.Waluta,
        DoreczenieDo10 = ustawienia.ZaznaczajDorDo10,
        DoreczenieDo12 = ustawienia.ZaznaczajDorDo12,
        DostawaWSobote = ustawienia.ZaznaczajDostWSobote
      };
    }

    private static string GetUwagi(DokumentSubiektNexo dokument, SubiektNexoDoGlsUstawienia ustawienia)
    {
      List<string> lista = new List<string>();
      if (!string.IsNullOrWhiteSpace(ustawienia.StaleUwagi))
        lista.Add(ustawienia.StaleUwagi);
      if (ustawienia.DodajNumerDokumentuDoUwag)
        lista.Add(dokument.NumerWewnetrznyPelny);
      if (ustawienia.DodajNumerOryginaluDoUwag)
        lista.Add(dokument.NumerZewnetrzny);
      return Laczenie.ZlaczStringi(lista, "; ");
    }

    private static string GetRef(DokumentSubiektNexo dokument, SubiektNexoDoGlsUstawienia ustawienia)
    {
      List<string> lista = new List<string>();
      if (ustawienia.DodajNumerDokumentuDoRef)
        lista.Add(dokument.NumerWewnetrznyPelny);
      if (ustawienia.DodajNumerOryginaluDoRef)
        lista.Add(dokument.NumerZewnetrzny);
      return Laczenie.ZlaczStringi(lista, "; ");
    }

    /// <summary>
    /// Always returns a list with exactly one parcel. Its reference uses the same Referencja
    /// configuration as the shipment's NumerReferencyjny, so the two strings match.
    /// </summary>
    private static List<PodpaczkaGls> GetPaczki(DokumentSubiektNexo dokument, SubiektNexoDoGlsUstawienia ustawienia)
    {
      PodpaczkaGls podpaczkaGls = new PodpaczkaGls();
      string referencja = OpisNexoService.Get((IDaneDoOpisuNexo) dokument, ustawienia.Referencja);
      podpaczkaGls.Referencja = referencja;
      if (ustawienia.WagaZDokumentu)
        podpaczkaGls.Waga = dokument.MasaCalkowita;
      // This default-weight check runs second, so it wins when both flags are set. For example, a
      // document mass of 3.2 with a default weight of 5 gives 5. If neither flag is set, Waga
      // keeps whatever value PodpaczkaGls starts with.
      if (ustawienia.WstawiajDomyslnaWage)
        podpaczkaGls.Waga = ustawienia.DomyslnaWaga;
      return new List<PodpaczkaGls>()
      {
        podpaczkaGls
      };
    }

    /// <summary>
    /// Takes the recipient from AdresDoWysylki. A blank or whitespace country code falls back to
    /// the default country code in the settings. StringUtils.GetUlicaZNumerem merges the street,
    /// house number and flat number into the single Ulica field.
    /// </summary>
    private static AdresZKontaktemGls GetOdbiorca(DokumentSubiektNexo dokument, SubiektNexoDoGlsUstawienia ustawienia)
    {
      return new AdresZKontaktemGls()
      {
        Nazwa1 = dokument.AdresDoWysylki.Nazwa,
        KodKraju = !string.IsNullOrWhiteSpace(dokument.AdresDoWysylki.KodKraju) ? dokument.AdresDoWysylki.KodKraju : ustawienia.DomyslnyKodKraju,
        KodPocztowy = dokument.AdresDoWysylki.KodPocztowy,
        Miasto = dokument.AdresDoWysylki.Miejscowosc,
        Ulica = StringUtils.GetUlicaZNumerem(dokument.AdresDoWysylki.Ulica, dokument.AdresDoWysylki.NumerDomu, dokument.AdresDoWysylki.NumerLokalu),
        Telefon = dokument.AdresDoWysylki.Telefon,
        OsobaKontaktowa = dokument.AdresDoWysylki.Email
      };
    }
  }
}
