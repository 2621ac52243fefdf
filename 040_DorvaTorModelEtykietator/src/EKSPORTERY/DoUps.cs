/*
 * Exports a consignment to UPS. It chooses the UPS account from the current profile's settings by
 * carrier guid, then converts the read parameters, field values and packaging mapping into a UPS
 * list. The list goes through the supplied API, which may stop on conversion errors. On success it
 * stamps the dispatch number and time, adds a history record, and stores the messages and returned
 * labels. It then saves an original copy of each Gif label to disk and finally processes the Gif
 * labels according to the UPS print settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.KONTA;
using DorvaTor.Model.Etykietator.KONWERTERY;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public static class DoUps
    {
        public static StanPrzygotowaniaListuZEtykietami Eksportuj(OdczytaneParametryStaleZeZrodla parametry, MetodaEksportuEnum metoda, string guidPrzewoznika, IBazaUstawien ustawienia, IHistoriaDodajList historiaListow, IUpsZEtykietatora api, IWyborKonta wyborKonta, IZapisywanieDanychListu zapisywarka, IZawartoscPola pola,IBledyPrzetwarzaniaKontener bledyPrzetwarzania, ModelSTD.OPAKOWANIA.RODZAJ.MapowanieRodzajuOpakowaniaService mapowanieRodzajuOpakowania)
        {
            var stan = new StanPrzygotowaniaListuZEtykietami();
            var kontaUps = ustawienia.PobierzUstawienieAktualnegoProfilu<KontaUps>(RodzajUstawienia.UpsKonta);

            var wybraneKonto = wyborKonta.Wybierz(kontaUps, guidPrzewoznika);
            if (wybraneKonto != null)
            {
                var konto = (KontoUps)wybraneKonto;
                var list = ListUpsEtykietaKonwerter.GetList(parametry, konto, metoda, pola, bledyPrzetwarzania, mapowanieRodzajuOpakowania);

                stan = api.ZapiszList(list, konto, bledyPrzetwarzania);
                // Only PrzygotowanoList counts as success here; any other status returns with no
                // history record or stored files.
                if (stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    DateTime now = DateTime.Now;
                    // The whole consignment is stamped with the single NumerListu from the state,
                    // not with per-package numbers.
                    list.SetNadanie(stan.NumerListu, now);
                    list.ID = historiaListow.DodajList(list);

                    zapisywarka.ZapiszKomunikaty(list.ID, stan.GetStanKomunikacji());
                    zapisywarka.ZapiszEtykiete(list.ID, stan.Pliki);

                    stan.IdListuHistoria = list.ID;

                    //zapisateEtykiety : po ich przeksztalceniach z jpg na gif
                    ZapiszOryginalnaEtykiete(stan.Pliki);

                    // The originals were written to disk first, so they hold the unprocessed image
                    // bytes; the processing below replaces each Gif label's Zawartosc.
                    var doPrzerobienia = stan.Pliki;
                    ObrocPrzytnij(ref doPrzerobienia);
                    stan.Pliki = doPrzerobienia;
                    return stan;
                }
                else return stan;
            }
            else
            {
                stan.Status = StatusPrzygotowaniaListu.BladKomunikacyjny;
                stan.Bledy.Add($"Nie znaleziono konta o guid: {guidPrzewoznika} dla metody: {metoda}");
                return stan;
            }
        }

        /// <summary>
        /// Saves the original copy of Gif labels; labels in other formats are skipped so the export
        /// still returns its state after the history record has been written.
        /// </summary>
        private static void ZapiszOryginalnaEtykiete(List<ZwroconaEtykieta> doPrzerobienia)
        {
            foreach (ZwroconaEtykieta etykieta in doPrzerobienia)
            {
                // A path is built from the package number for every label, but only Gif labels are
                // written to it.
                string sciezka = EtykietaUps.GetScieskaOryginalnegoPliku(etykieta.NumerPaczki);

                if (etykieta.Rodzaj == RodzajPlikuEtykiety.Gif)
                {
                    new PlikObrazka(etykieta.Zawartosc, ImageFormat.Gif).Zapisz(sciezka);
                }
                else
                {
                    continue;
                }
            }
        }
        /// <summary>
        /// Reads the UPS print settings once and processes only Gif labels, changing each list
        /// element in place. Rotation and cropping are applied to the image itself, while scaling
        /// is only recorded on the label as target dimensions and not applied to the bytes here.
        /// For example, with only PrzytnijEtykiete set, the image is cut to PrzytnijDoSzerokosci by
        /// PrzytnijDoWysokosci and re-encoded. Labels in other formats are left untouched.
        /// </summary>
        private static void ObrocPrzytnij(ref List<ZwroconaEtykieta> doPrzerobienia)
        {
            var ustawieniaWydruku = UstawieniaWydrukuUps.Odczytaj();
            for (var i = 0; i < doPrzerobienia.Count; i++)
            {
                var etykieta = doPrzerobienia[i];
                if (etykieta.Rodzaj == RodzajPlikuEtykiety.Gif)
                {
                    var plikObrazka = new PlikObrazka(etykieta.Zawartosc, ImageFormat.Gif);
                    if (ustawieniaWydruku.ObrocEtykiete)
                    {
                        plikObrazka.Obrot();
                    }
                    if (ustawieniaWydruku.PrzytnijEtykiete)
                    {
                        plikObrazka.Utnij(ustawieniaWydruku.PrzytnijDoSzerokosci, ustawieniaWydruku.PrzytnijDoWysokosci);
                    }
                    if (ustawieniaWydruku.SkalujEtykiete)
                    {
                        etykieta.PrzeskalujObrazek = new RozmiarySkalowania(ustawieniaWydruku.SkalujDoSzerokosci, ustawieniaWydruku.SkalujDoWysokosci);
                    }

                    // The GetByte output replaces the content even when no option is enabled.
                    etykieta.Zawartosc = plikObrazka.GetByte();
                }
            }
        }
    }
}
