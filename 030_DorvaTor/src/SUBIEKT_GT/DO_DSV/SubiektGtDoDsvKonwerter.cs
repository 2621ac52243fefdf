/*
 * Converts one Subiekt GT document, the saved mapping settings and a DSV account into a single DSV
 * shipment list. Constants such as pickup hours, dimensions and product come straight from the
 * settings. Per-document values come from AtrybutySubiektGtService, which resolves a configured
 * attribute list against the document as text, integer or decimal. The parties are the account's
 * own parties plus a receiver built from the document's delivery address. There is always exactly
 * one package entry, and references are added only for the mappings that yield text.
 */
using DorvaTor.Model.PRZEWOZNIK.DSV;
using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using System;
using System.Collections.Generic;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using System.Xml.Serialization;

namespace DorvaTor.SUBIEKT_GT.DO_DSV
{
    public static class SubiektGtDoDsvKonwerter
    {
        public static ListDsv Get(DokumentSubiektGT dokument, SubiektGtDoDsvUstawienia ustawienia, KontoDsv konto)
        {
            // One attribute service instance is passed to GetPaczki and GetReferencje, so every
            // lookup for this document goes through the same object.
            AtrybutySubiektGtService atrybuty = new AtrybutySubiektGtService();
            ListDsv model = new ListDsv();
            model.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            model.MetodaEksportu = MetodaEksportuEnum.Dsv;
            model.Szablon = atrybuty.GetTekst(dokument, ustawienia.Szablon);
            model.AutomatycznaRezerwacja = true;
            // The receiver is appended after the account's parties, to the list that
            // KlonujSerializujac returns.
            model.PodmiotyUczestniczace = konto.Podmioty.KlonujSerializujac();
            model.PodmiotyUczestniczace.Add(GetOdbiorca(dokument.AdresDostawy));
            model.Produkt = GetProdukt(dokument, ustawienia);
            model.CzyDataOdbioru = true;
            // DateTime.Today is the local date at midnight, so the pickup date is always the day
            // the conversion runs; only the hours come from the settings.
            model.DataOdbioru = DateTime.Today;
            model.GodzinaOdbioruOd = ustawienia.GodzinaOdbioruOd;
            model.GodzinaOdbioruDo = ustawienia.GodzinaOdbioruDo;
            model.Platnosc = GetIncoterm(ustawienia);
            // The cash-on-delivery amount is read directly from the document, while its currency
            // comes from an attribute mapping, so the two are set independently.
            model.Pobranie = dokument.KwotaPobrania;
            model.WalutaPobrania = atrybuty.GetTekst(dokument, ustawienia.WalutaPobrania);
            model.Ubezpieczenie = atrybuty.GetRzeczywista(dokument, ustawienia.Ubezpieczenie);
            model.WalutaUbezpieczenia = atrybuty.GetTekst(dokument, ustawienia.WalutaUbezpieczenia);
            model.KategoriaUbezpieczenia = ustawienia.KategoriaUbezpieczenia;
            model.Paczki = GetPaczki(dokument, ustawienia, atrybuty);
            model.Referencje = GetReferencje(dokument, ustawienia, atrybuty);
            // Export settings are reset to the DSV defaults on every conversion; nothing from
            // SubiektGtDoDsvUstawienia reaches them.
            model.Ustawienia = UstawieniaDsv.GetDomyslne();
            return model;
        }

        /// <summary>
        /// Adds references in a fixed order: invoice, order, shipper, consignee, other. Each is
        /// added only when its mapping is defined and resolves to non-null, non-empty text. For
        /// example, if only ReferencjeOrder is defined and resolves to "ZK 12", the result is a
        /// single ORDER_NUMBER entry. If nothing is defined, the result is an empty list, not null.
        /// </summary>
        private static List<ReferencjaDsv> GetReferencje(DokumentSubiektGT dokument, SubiektGtDoDsvUstawienia ustawienia, AtrybutySubiektGtService atrybuty)
        {
            List<ReferencjaDsv> referencje = new List<ReferencjaDsv>();
            //faktura
            if (ustawienia.ReferencjeInvoice.CzyZdefiniowane())
            {
                string wartosc = atrybuty.GetTekst(dokument, ustawienia.ReferencjeInvoice);
                if (!string.IsNullOrEmpty(wartosc))
                {
                    referencje.Add(new ReferencjaDsv(TypReferencjiDsvEnum.INVOICING_REFERENCE, wartosc));
                }
            }
            //zamówienie
            if (ustawienia.ReferencjeOrder.CzyZdefiniowane())
            {
                string wartosc = atrybuty.GetTekst(dokument, ustawienia.ReferencjeOrder);
                if (!string.IsNullOrEmpty(wartosc))
                {
                    referencje.Add(new ReferencjaDsv(TypReferencjiDsvEnum.ORDER_NUMBER, wartosc));
                }
            }
            //wysyłający
            if (ustawienia.ReferencjeShippper.CzyZdefiniowane())
            {
                string wartosc = atrybuty.GetTekst(dokument, ustawienia.ReferencjeShippper);
                if (!string.IsNullOrEmpty(wartosc))
                {
                    referencje.Add(new ReferencjaDsv(TypReferencjiDsvEnum.SHIPPER_REFERENCE, wartosc));
                }
            }
            //odbiorca
            if (ustawienia.ReferencjeConsignee.CzyZdefiniowane())
            {
                string wartosc = atrybuty.GetTekst(dokument, ustawienia.ReferencjeConsignee);
                if (!string.IsNullOrEmpty(wartosc))
                {
                    referencje.Add(new ReferencjaDsv(TypReferencjiDsvEnum.CONSIGNEE_REFERENCE, wartosc));
                }
            }
            //inne
            if (ustawienia.ReferencjeInne.CzyZdefiniowane())
            {
                string wartosc = atrybuty.GetTekst(dokument, ustawienia.ReferencjeInne);
                if (!string.IsNullOrEmpty(wartosc))
                {
                    referencje.Add(new ReferencjaDsv(TypReferencjiDsvEnum.OTHER, wartosc));
                }
            }
            return referencje;
        }

        /// <summary>
        /// Returns a list with one package. Several parcels are expressed through Liczba, read as
        /// an integer attribute, and not as separate entries. Description, marking and both weights
        /// vary per document. Type, dimensions, volume, loading metres, pallet places, temperatures
        /// and stacking are the same settings values for every document.
        /// </summary>
        private static List<PaczkaDsv> GetPaczki(DokumentSubiektGT dokument, SubiektGtDoDsvUstawienia ustawienia, AtrybutySubiektGtService atrybuty)
        {
            PaczkaDsv paczka = new PaczkaDsv();
            paczka.Liczba = atrybuty.GetCalkowita(dokument, ustawienia.LiczbaPaczek);
            paczka.Opis = atrybuty.GetTekst(dokument, ustawienia.OpisPaczki);
            paczka.Oznaczenie = atrybuty.GetTekst(dokument, ustawienia.OznaczeniePaczki);
            paczka.TypPaczki = ustawienia.TypPaczki;
            paczka.Dlugosc = ustawienia.Dlugosc;
            paczka.Szerokosc = ustawienia.Szerokosc;
            paczka.Wysokosc = ustawienia.Wysokosc;
            paczka.WagaNetto = atrybuty.GetRzeczywista(dokument, ustawienia.WagaNettoPaczki);
            paczka.WagaCalkowita = atrybuty.GetRzeczywista(dokument, ustawienia.WagaCalkowita);
            paczka.ObjetoscCalkowita = ustawienia.ObjetoscCalkowita;
            paczka.MetryLadowne = ustawienia.MetryLadowne;
            paczka.MiejscPaletowych = ustawienia.MiejscPaletowych;
            paczka.TemperaturaMin = ustawienia.TemperaturaMin;
            paczka.TemperaturaMax = ustawienia.TemperaturaMax;
            paczka.Pietrowanie = ustawienia.Pietrowanie;
            return new List<PaczkaDsv>() { paczka };
        }

        /// <summary>
        /// The trade term is sent as the list's payment (Platnosc): both enums number the terms alike
        /// (EXW = 1 ... CIF = 15), so an unset term (Brak) is refused by the DSV client.
        /// </summary>
        private static PlatnoscDsv GetIncoterm(SubiektGtDoDsvUstawienia ustawienia)
        {
            PlatnoscDsv model = new PlatnoscDsv();
            // The cast converts by the enums' underlying numbers, not by name. Reordering or
            // renumbering either enum changes the code sent, with no compile error.
            model.Kod = (TypPlatnosciDsvEnum)ustawienia.KodIncoterm;
            model.Lokacja = ustawienia.LokacjaIncoterm;
            return model;
        }

        private static ProduktDsv GetProdukt(DokumentSubiektGT dokument, SubiektGtDoDsvUstawienia ustawienia)
        {
            ProduktDsv model = new ProduktDsv();
            model.Nazwa = ustawienia.TypProduktu;
            model.NadanieWOddziale = ustawienia.NadanieWOddziale;
            return model;
        }

        /// <summary>
        /// Contact email and phone come from the delivery address, not from the contractor.
        /// </summary>
        private static PodmiotDsv GetOdbiorca(AdresSubiektGt adres)
        {
            PodmiotDsv model = new PodmiotDsv();
            model.Typ = TypPodmiotuDsvEnum.RECEIVER;
            model.Nazwa = adres.Nazwa;
            model.KodKraju = adres.KodKraju;
            model.Miasto = adres.Miasto;
            // GetStreetHouseFlat on the address produces the single street line DSV expects in
            // Adres1.
            model.Adres1 = adres.GetStreetHouseFlat();
            model.KodPocztowy = adres.KodPocztowy;
            model.Email = adres.Email;
            model.Telefon = adres.Telefon;
            return model;
        }
    }
}
