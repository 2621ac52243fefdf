/*
 * Turns a Subiekt nexo document into a DSV shipping list, combining the document, the user's
 * conversion settings and the DSV account. Konwertuj fills the list field by field. Helpers derive
 * the parcel, the parties, the payment code and the references, each from the settings entry that
 * names which document data or default to use. The account supplies the access data, its
 * predefined parties and a fallback template. Only one parcel entry is produced, and its count
 * field tells how many packages it stands for.
 */
using DorvaTor.Model.PRZEWOZNIK.DSV;
using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.DSV
{
    public static class SubiektNexoDoDsv
    {
        public static ListDsv Konwertuj(DokumentSubiektNexo dokument, SubiektNexoDoDsvUstawienia ustawienia, KontoDsv konto)
        {
            var r = new ListDsv();

            // The account goes through an as-cast, so an account that does not implement
            // IKontoDostepowe arrives as null instead of throwing.
            r.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto as IKontoDostepowe);
            r.MetodaEksportu = MetodaEksportuEnum.Dsv;
            r.Paczki = GetPaczki(dokument, ustawienia);
            r.PodmiotyUczestniczace = GetPodmioty(dokument, ustawienia.DomyslnyKodKraju, konto);
            r.Platnosc = GetPlatnosc(dokument, ustawienia);
            r.Produkt = new ProduktDsv();
            r.Produkt.Nazwa = ustawienia.DomyslnyProdukt;
            r.Szablon = GetSzablon(ustawienia, konto);
            r.AutomatycznaRezerwacja = ustawienia.CzyAutomatycznaRezerwacja;
            // Pickup is dated today within the configured hour window, and delivery is the next
            // day with both hours at 00:00. A list converted on a Monday gets pickup on Monday and
            // delivery on Tuesday.
            r.CzyDataOdbioru = true;
            r.DataOdbioru = DateTime.Today;
            r.GodzinaOdbioruOd = ustawienia.DomyslnaGodzinaOdbioruOd;
            r.GodzinaOdbioruDo = ustawienia.DomyslnaGodzinaOdbioruDo;
            r.DataDoreczenia = DateTime.Today.AddDays(1);
            r.GodzinaDoreczeniaOd = "00:00";
            r.GodzinaDoreczeniaDo = "00:00";
            r.Referencje = GetReferencje(dokument, ustawienia);
            // Transport settings are not taken from ustawienia, so every conversion starts from
            // the DSV defaults.
            r.Ustawienia = UstawieniaDsv.GetDomyslne();

            // WyznaczLokacjePlatnosci reads the payment and the parties, so it runs after both
            // are set.
            r.WyznaczLokacjePlatnosci();

            return r;
        }


        /// <summary>
        /// Each reference comes from an OpisNexoService built from its own settings entry: the
        /// invoice one becomes SHIPPER_REFERENCE and the order one CONSIGNEE_REFERENCE, in that
        /// order. A null, empty or whitespace result is dropped, so the list holds zero, one or two
        /// entries.
        /// </summary>
        private static List<ReferencjaDsv> GetReferencje(DokumentSubiektNexo dokument, SubiektNexoDoDsvUstawienia ustawienia)
        {
            var referencje = new List<ReferencjaDsv>();

            var opis = new OpisNexoService(ustawienia.ReferencjaFaktury);
            var referencjaFaktury = opis.Get(dokument);
            if (!string.IsNullOrWhiteSpace(referencjaFaktury))
            {
                referencje.Add(new ReferencjaDsv() { Numer = referencjaFaktury, Typ = TypReferencjiDsvEnum.SHIPPER_REFERENCE });
            }

            opis = new OpisNexoService(ustawienia.ReferencjaZamowienia);
            var referencjaZamowienia = opis.Get(dokument);
            if (!string.IsNullOrWhiteSpace(referencjaZamowienia))
            {
                referencje.Add(new ReferencjaDsv() { Numer = referencjaZamowienia, Typ = TypReferencjiDsvEnum.CONSIGNEE_REFERENCE });
            }

            return referencje;
        }


        private static string GetSzablon(SubiektNexoDoDsvUstawienia ustawienia, KontoDsv konto)
        {
            // A template chosen in the settings wins, and only a null, empty or whitespace one
            // falls back to the account's template.
            if (!string.IsNullOrWhiteSpace(ustawienia.DomyslnySzablon))
                return ustawienia.DomyslnySzablon;

            return konto.Szablon;
        }

        /// <summary>
        /// The trade term is sent as the list's payment (Platnosc): both enums number the terms alike.
        /// </summary>
        private static PlatnoscDsv GetPlatnosc(DokumentSubiektNexo dokument, SubiektNexoDoDsvUstawienia ustawienia)
        {
            var r = new PlatnoscDsv();

            // The stored number is cast straight to the enum and the document is not read, so
            // every list made with these settings carries the same code.
            r.Kod = (TypPlatnosciDsvEnum)ustawienia.DomyslnyKodPlatnosci;

            return r;
        }


        /// <summary>
        /// Returns the account's predefined parties first, then one RECEIVER built from the
        /// document's shipping address, so the receiver is always the last entry.
        /// </summary>
        private static List<PodmiotDsv> GetPodmioty(DokumentSubiektNexo dokument, string domyslnyKodKraju, KontoDsv konto)
        {
            var r = new List<PodmiotDsv>(); // podmioty mogą się powtarzać - róznych typów oczywiście, a nie np. dwa razy receiver.

            if (konto.Podmioty.Any())
                r.AddRange(konto.Podmioty);

            var podmiot = new PodmiotDsv();
            var adresDoWysylki = dokument.AdresDoWysylki;
            podmiot.Typ = TypPodmiotuDsvEnum.RECEIVER;
            podmiot.Nazwa = adresDoWysylki.Nazwa;
            // The company name comes from the shipping address, but the contact person is the
            // document's recipient name.
            podmiot.OsobaKontaktowa = dokument.OdbiorcaNazwa;
            // A shipping address with a null, empty or whitespace country code gets the configured
            // default country instead.
            podmiot.KodKraju = !string.IsNullOrWhiteSpace(adresDoWysylki.KodKraju) ? adresDoWysylki.KodKraju : domyslnyKodKraju;
            podmiot.KodPocztowy = adresDoWysylki.KodPocztowy;
            podmiot.Miasto = adresDoWysylki.Miejscowosc;
            podmiot.Adres1 = adresDoWysylki.Ulica;
            podmiot.Email = adresDoWysylki.Email;
            podmiot.Telefon = adresDoWysylki.Telefon;
            r.Add(podmiot);

            return r;
        }


        private static List<PaczkaDsv> GetPaczki(DokumentSubiektNexo dokument, SubiektNexoDoDsvUstawienia ustawienia)
        {
            // Dimensions, net weight, package count and description each come from a service
            // configured by the matching settings entry, while the type is taken straight from the
            // settings.
            PaczkaDsv paczka = new PaczkaDsv();

            var wymiarService = new WymiaryNexoService(ustawienia.Wymiary);
            var wymiary = wymiarService.Get(dokument);
            paczka.Dlugosc = wymiary.Dlugosc;
            paczka.Szerokosc = wymiary.Szerokosc;
            paczka.Wysokosc = wymiary.Wysokosc;

            var wagaService = new WagaNexoService(ustawienia.Waga);
            decimal waga = wagaService.Get(dokument);
            paczka.WagaNetto = waga;

            var liczbaPaczekService = new LiczbaPaczekNexoService(ustawienia.LiczbaPaczek);
            paczka.Liczba = liczbaPaczekService.Wyznacz(dokument);

            paczka.TypPaczki = ustawienia.DomyslnyTypPaczki;

            var opisService = new OpisNexoService(ustawienia.OpisPrzesylki);
            var opis = opisService.Get(dokument);
            paczka.Opis = opis;

            var r = new List<PaczkaDsv>() { paczka };

            return r;
        }
    }
}
