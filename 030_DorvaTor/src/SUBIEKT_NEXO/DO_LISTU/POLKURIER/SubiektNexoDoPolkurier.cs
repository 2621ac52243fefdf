/*
 * Turns a Subiekt nexo document into a Polkurier shipment list by combining three sources. Stored
 * settings supply fixed values and name the document attributes to read. The account supplies the
 * sender and bank details. The document supplies the recipient address, the cash-on-delivery
 * amount and the attribute values. Get fills the list step by step and hands the recipient,
 * cash-on-delivery and parcel building to private helpers, which share one attribute reader.
 */
using DorvaTor.Model.SubiektNexo.ATRYBUTY;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.POLKURIER
{
    public class SubiektNexoDoPolkurier
    {
        public ListPolkurier Get(DokumentSubiektNexo dokument, SubiektNexoDoPolkurierUstawienia ustawienia, KontoPolkurier konto, KodNazwa przewoznik)
        {
            AtrybutySubiektNexoService atrybuty = new AtrybutySubiektNexoService();

            ListPolkurier lista = new ListPolkurier();
            lista.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            lista.Przewoznik = przewoznik;

            lista.TypPrzesylki = ustawienia.TypPrzesylki;
            lista.Opis = atrybuty.GetTekst(dokument, ustawienia.Opis);
            lista.Ubezpieczenie = atrybuty.GetRzeczywista(dokument, ustawienia.Ubezpieczenie);
            lista.CzyNadanieWlasne = ustawienia.CzyNadanieWlasne;

            // The pickup date is the day the list is built; only the hour window comes from
            // settings.
            lista.Podjecie = new PodjeciePolkurier()
            {
                Data = DateTime.Today,
                GodzinaOd = ustawienia.GodzinaPodjeciaOd,
                GodzinaDo = ustawienia.GodzinaPodjeciaDo
            };

            // The account sender is copied through KlonujSerializujac, and the point-code fallback
            // below is written to that copy rather than to konto.Nadawca.
            lista.Nadawca = SerializacjaXml.KlonujSerializujac<AdresPolkurier>(konto.Nadawca);
            // The settings' sending point is used only when the account's own point code is null
            // or empty.
            if (string.IsNullOrEmpty(konto.Nadawca.KodPunktu))
                lista.Nadawca.KodPunktu = ustawienia.PunktNadawczy;

            lista.Odbiorca = GetOdbiorca(dokument);
            // Set after GetOdbiorca because that method leaves the point code unset; "do not
            // choose" leaves it empty.
            lista.Odbiorca.KodPunktu = ustawienia.PunktOdbioru.NieWybieraj ? string.Empty : atrybuty.GetTekst(dokument, ustawienia.PunktOdbioru.Atrybuty);

            // The amount comes from the document and the bank account from the Polkurier account;
            // the object is created whatever the amount is.
            lista.Pobranie = GetPobranie(dokument, konto);

            lista.Paczki = GetPaczki(dokument, ustawienia, atrybuty);

            return lista;
        }

        List<PaczkaPolkurier> GetPaczki(DokumentSubiektNexo dokument, SubiektNexoDoPolkurierUstawienia ustawienia, AtrybutySubiektNexoService atrybuty)
        {
            List<PaczkaPolkurier> paczki = new List<PaczkaPolkurier>();

            // The parcel count is read from a document attribute; zero or a negative count leaves
            // the loop unrun and the list empty.
            int liczba = atrybuty.GetCalkowita(dokument, ustawienia.LiczbaPaczek);

            for (int i = 0; i < liczba; i++)
            {
                PaczkaPolkurier paczka = new PaczkaPolkurier();
                paczka.Typ = ustawienia.DomyslnyTypPaczki;
                // Each parcel counts as one piece and gets the full document weight, so a count of
                // 2 with a 10 kg attribute gives two parcels of 10 kg each, not 5 kg each.
                paczka.Liczba = 1;
                paczka.Waga = atrybuty.GetRzeczywista(dokument, ustawienia.Waga);
                // The int casts drop any fraction, for example 30.9 becomes 30.
                paczka.Dlugosc = (int)ustawienia.DomyslneWymiary.Dlugosc;
                paczka.Szerokosc = (int)ustawienia.DomyslneWymiary.Szerokosc;
                paczka.Wysokosc = (int)ustawienia.DomyslneWymiary.Wysokosc;
                paczki.Add(paczka);
            }

            return paczki;
        }

        PobraniePolkurier GetPobranie(DokumentSubiektNexo dokument, KontoPolkurier konto)
        {
            return new PobraniePolkurier()
            {
                Kwota = dokument.KwotaPobrania,
                NumerKonta = konto.NumerKontaBankowego,
            };
        }

        AdresPolkurier GetOdbiorca(DokumentSubiektNexo dokument)
        {
            AdresPolkurier odbiorca = new AdresPolkurier();
            var adres = dokument.AdresDoWysylki;
            odbiorca.NazwaFirmy = adres.Nazwa;
            // The shipping-address name fills both the company and the contact person.
            odbiorca.Osoba = adres.Nazwa;
            odbiorca.KodKraju = adres.KodKraju;
            odbiorca.KodPocztowy = adres.KodPocztowy;
            odbiorca.Miasto = adres.Miejscowosc;
            odbiorca.Ulica = adres.Ulica;
            odbiorca.NumerDomu = adres.NumerDomu;
            odbiorca.NumerLokalu = adres.NumerLokalu;
            odbiorca.Email = adres.Email;
            // Only the phone is passed through OczyscTelefon; the other fields are copied as they
            // stand.
            odbiorca.Telefon = StringUtilsStd.OczyscTelefon(adres.Telefon);
            return odbiorca;
        }
    }
}
