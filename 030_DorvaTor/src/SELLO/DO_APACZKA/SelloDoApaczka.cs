/*
 * Builds one Apaczka shipping order from a single Sello package record, using the record, the
 * conversion settings and the Apaczka account. Go fills in the source data, courier service,
 * sender, recipient, cash on delivery, reference, content description, services, pickup and
 * notifications. It then picks how to build the parcel from the export method. InPost locker
 * shipments get locker points, a locker-specific own-delivery flag and locker dimensions, while
 * other methods get the general default parcel. The helpers keep no state between calls.
 */
using DorvaTor.External.Apaczka;
using DorvaTor.Model.APACZKA;
using DorvaTor.Model.APACZKA.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SELLO.MODEL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SELLO.DO_APACZKA
{
    public class SelloDoApaczka
    {
        public static ListApaczka Go(RekordPaczkiSello dokument, SelloDoApaczkaUstawienia ustawienia, KontoApaczka konto, MetodaEksportuEnum metoda)
        {
            ListApaczka zamowienie = new ListApaczka();

            zamowienie.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.DataImportu, konto);

            zamowienie.MetodaEksportu = metoda;

            var uslugi = UslugaKurieraApaczka.GetUslugaPoMetodzie(metoda);

            // Takes the first service mapped to the export method. If the mapping yields none, the
            // order gets the default value of the service type.
            zamowienie.UslugaKurierska = uslugi.FirstOrDefault();
            zamowienie.Nadawca = konto.DaneNadawcy;

            zamowienie.Odbiorca = GetOdbiorca(dokument, ustawienia);

            zamowienie.Pobranie = new PobranieApaczka();
            // The COD amount is copied from the record as it is, and the payout account comes from
            // the settings. There is no check on the amount, so a zero is copied too.
            zamowienie.Pobranie.Kwota = dokument.KwotaPobrania;
            zamowienie.Pobranie.NumerKonta = ustawienia.NumerRachunkuBankowego;

            zamowienie.NumerReferencyjny = GetNumerReferencyjny(dokument, ustawienia);
            zamowienie.OpisZawartosci = GetOpisZawartosci(dokument, ustawienia);
            // Services are set before the locker branch so that branch can overwrite
            // DostarczenieWlasne afterwards. Swapping these steps would lose the locker override.
            zamowienie.Uslugi = GetUslugi(ustawienia);
            zamowienie.Odbior = GetOdbior(ustawienia);

            zamowienie.PowiadomieniaDoListu = GetPowiadomienia();

            if (metoda == MetodaEksportuEnum.APaczkaInPostPaczkomaty)
            {
                // The drop-off point always comes from the settings. The pickup point comes from
                // the record's point data, or is an empty string when the record has none.
                zamowienie.Punkty.Nadania = ustawienia.DomyslnyPaczkomatNadawczy;

                AdresPunktuSello adresPunktu = dokument.GetDanePunktu();
                if (adresPunktu != null)
                {
                    zamowienie.Punkty.Odbioru = adresPunktu.Id;
                }
                else
                {
                    zamowienie.Punkty.Odbioru = String.Empty;
                }

                // For lockers the own-delivery flag follows NadanieWPaczkomacie instead of the
                // DostarczenieWlasne value that GetUslugi set.
                zamowienie.Uslugi.DostarczenieWlasne = ustawienia.NadanieWPaczkomacie;
                zamowienie.Podpaczki = GetPaczkiPaczkomat(dokument, ustawienia);
            }
            else
            {
                zamowienie.Podpaczki = GetPaczki(dokument, ustawienia);
            }
            return zamowienie;
        }

        /// <summary>
        /// Each of the four notification slots gets its own new, default-constructed object, so
        /// none of them is null.
        /// </summary>
        private static PowiadomieniaApaczka GetPowiadomienia()
        {
            return new PowiadomieniaApaczka() { OWyslaniu = new PowiadomienieApaczka(), OWyjatku = new PowiadomienieApaczka(), ONowym = new PowiadomienieApaczka(), ODoreczeniu = new PowiadomienieApaczka() };
        }

        /// <summary>
        /// Parts are added in a fixed order, each only when its setting is on, and passed to
        /// Laczenie.ZlaczStringi with "; ". Blank fixed text is skipped, but record fields are
        /// added even when they are empty. Example: fixed text "A" with only the symbol flag on
        /// gives the parts "A", then the package symbol.
        /// </summary>
        private static string GetOpisZawartosci(RekordPaczkiSello paczka, SelloDoApaczkaUstawienia ustawienia)
        {
            List<string> part = new List<string>();

            if (!String.IsNullOrWhiteSpace(ustawienia.StalyOpisZawartosci))
            {
                part.Add(ustawienia.StalyOpisZawartosci);
            }
            if (ustawienia.DodajSybolPaczkiDoOpisuZawartosci)
            {
                part.Add(paczka.SymbolPaczki);
            }
            if (ustawienia.DodajNrParagonuDoOpisuZawartosci)
            {
                part.Add(paczka.NumerParagonu);
            }
            if (ustawienia.DodajNickKupujacegoDoOpisuZawartosci)
            {
                part.Add(paczka.NickKupujacego);
            }
            if (ustawienia.DodajNumerAukcjiDoOpisuZawartosci)
            {
                part.Add(paczka.NumerAukcji);
            }
            if (ustawienia.DodajTytulAukcjiDoOpisuZawartosci)
            {
                part.Add(paczka.TytulAukcji);
            }
            if (ustawienia.DodajSymboleTowaruDoOpisuZawartosci)
            {
                // Goods symbols use ";" inside this one part, while the parts themselves are
                // separated by "; ".
                part.Add(SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));
            }
            return Laczenie.ZlaczStringi(part, "; ");
        }

        /// <summary>
        /// Works like the content description, but with no fixed text and up to four parts: symbol,
        /// receipt number, buyer nick and auction number. If every flag is off, an empty list is
        /// passed on.
        /// </summary>
        private static string GetNumerReferencyjny(RekordPaczkiSello paczka, SelloDoApaczkaUstawienia ustawienia)
        {
            List<string> part = new List<string>();

            if (ustawienia.DodajSybolPaczkiDoNrRef)
            {
                part.Add(paczka.SymbolPaczki);
            }
            if (ustawienia.DodajNrParagonuDoNrRef)
            {
                part.Add(paczka.NumerParagonu);
            }

            if (ustawienia.DodajNickKupujacegoDoNrRef)
            {
                part.Add(paczka.NickKupujacego);
            }

            if (ustawienia.DodajNumerAukcjiDoNrRef)
            {
                part.Add(paczka.NumerAukcji);
            }

            return Laczenie.ZlaczStringi(part, "; ");
        }

        /// <summary>
        /// The pickup date is the local date at the moment of conversion, so a record converted
        /// after midnight gets the next day. The time window comes straight from the settings.
        /// </summary>
        private static OdbiorApaczka GetOdbior(SelloDoApaczkaUstawienia ustawienia)
        {
            return new OdbiorApaczka()
            {
                Data = DateTime.Today,
                GodzinaOd = ustawienia.GodzinaOdbioruOd,
                GodzinaDo = ustawienia.GodzinaOdbioruDo
            };
        }

        private static UslugiZamowieniaApaczka GetUslugi(SelloDoApaczkaUstawienia ustawienia)
        {
            return new UslugiZamowieniaApaczka()
            {
                ZwrotDokumentow = ustawienia.ZaznaczZwrodDokumentow,
                DoreczenieDoOsPrywatnej = ustawienia.ZaznaczDoreczenieDoOsPrywatnej,
                DostawaWSobote = ustawienia.DostawaWSobote,
                DostarczenieWlasne = ustawienia.DostarczenieWlasne,
                PodpisOsobyDoroslej = ustawienia.PodpisOsobyDoroslej
            };
        }

        /// <summary>
        /// Builds the single parcel for non-locker methods from the general default type and
        /// dimensions, plus the large and atypical flags.
        /// </summary>
        private static List<PodpaczkaApaczka> GetPaczki(RekordPaczkiSello dokument, SelloDoApaczkaUstawienia ustawienia)
        {
            PodpaczkaApaczka podpaczka = new PodpaczkaApaczka();

            // Weight from Sello takes precedence over the default weight. If both settings are
            // off, Waga keeps whatever the new object holds.
            if (ustawienia.WagaZSello)
            {
                podpaczka.Waga = dokument.WagaTowaru;
            }
            else if (ustawienia.WstawiajWageDomyslna)
            {
                podpaczka.Waga = ustawienia.DomyslnaWaga;
            }

            podpaczka.Typ = ustawienia.DomyslnyTypPaczki;
            podpaczka.Dlugosc = ustawienia.DomyslnaDlugosc;
            podpaczka.Szerokosc = ustawienia.DomyslnaSzerokosc;
            podpaczka.Wysokosc = ustawienia.DomyslnaWysokosc;
            podpaczka.CzyDuzaPaczka = ustawienia.ZaznaczDuzaPaczka;
            podpaczka.CzyNietypowa = ustawienia.ZaznaczNietypowaPaczka;

            // The declared value follows the same precedence: the transaction value wins over the
            // default value. With both settings off, Wartosc is left untouched.
            if (ustawienia.WstawWartoscZTransakcji)
            {
                podpaczka.Wartosc = dokument.WartoscTransakcji;
            }
            else if (ustawienia.WstawDomyslnaWartosc)
            {
                podpaczka.Wartosc = ustawienia.DomyslnaWartoscPaczki;
            }

            return new List<PodpaczkaApaczka>() { podpaczka };
        }

        /// <summary>
        /// Locker variant of GetPaczki. Weight and value follow the same precedence, but the type
        /// is fixed and the dimensions come from the separate locker settings, ignoring
        /// DomyslnyTypPaczki.
        /// </summary>
        private static List<PodpaczkaApaczka> GetPaczkiPaczkomat(RekordPaczkiSello dokument, SelloDoApaczkaUstawienia ustawienia)
        {
            PodpaczkaApaczka podpaczka = new PodpaczkaApaczka();

            if (ustawienia.WagaZSello)
            {
                podpaczka.Waga = dokument.WagaTowaru;
            }
            else if (ustawienia.WstawiajWageDomyslna)
            {
                podpaczka.Waga = ustawienia.DomyslnaWaga;
            }

            podpaczka.Typ = TypPaczkiApaczka.Paczka;
            podpaczka.Dlugosc = ustawienia.DomyslnaDlugoscPaczkomaty;
            podpaczka.Szerokosc = ustawienia.DomyslnaSzerokoscPaczkomaty;
            podpaczka.Wysokosc = ustawienia.DomyslnaWysokoscPaczkomaty;

            if (ustawienia.WstawWartoscZTransakcji)
            {
                podpaczka.Wartosc = dokument.WartoscTransakcji;
            }
            else if (ustawienia.WstawDomyslnaWartosc)
            {
                podpaczka.Wartosc = ustawienia.DomyslnaWartoscPaczki;
            }

            return new List<PodpaczkaApaczka>() { podpaczka };
        }

        private static KontrahentApaczka GetOdbiorca(RekordPaczkiSello paczka, SelloDoApaczkaUstawienia ustawienia)
        {
            KontrahentApaczka odbiorca = new KontrahentApaczka();
            AdresSello adresWysylki = paczka.GetAdresOdbiorcy();

            odbiorca.Nazwa = adresWysylki.Firma;
            // The company name wins. The person's name is used as Nazwa only when the company is
            // blank and UstawOsKontaktowJakoNazwe is on, so a blank company with that setting off
            // leaves Nazwa blank.
            if (String.IsNullOrWhiteSpace(odbiorca.Nazwa) && ustawienia.UstawOsKontaktowJakoNazwe)
            {
                odbiorca.Nazwa = adresWysylki.NazwiskoImie;
            }

            // The contact person falls back to the default from the settings when the address has
            // no person's name.
            odbiorca.OsKontaktowa = adresWysylki.NazwiskoImie;
            if (String.IsNullOrWhiteSpace(odbiorca.OsKontaktowa))
            {
                odbiorca.OsKontaktowa = ustawienia.DomyslnaOsKontaktowa;
            }

            odbiorca.Email = adresWysylki.Email;
            odbiorca.Telefon = adresWysylki.Telefon;
            odbiorca.Adres1 = adresWysylki.Adres1;
            odbiorca.Adres2 = adresWysylki.Adres2;
            odbiorca.Miejscowosc = adresWysylki.Miasto;
            odbiorca.KodPocztowy = adresWysylki.KodPocztowy;
            odbiorca.KodStanu = String.Empty;

            // Both "Polska" and "PL" map to the PL entry. Any other non-blank value is treated as
            // a country code and looked up directly.
            if (adresWysylki.Panstwo == "Polska" || adresWysylki.Panstwo == "PL")
            {
                odbiorca.Kraj = KrajeApaczka.Instance.GetKraje().FirstOrDefault(x => x.Kod == "PL");
            }
            else if (!String.IsNullOrWhiteSpace(adresWysylki.Panstwo))
            {
                odbiorca.Kraj = KrajeApaczka.Instance.GetKraje().FirstOrDefault(x => x.Kod == adresWysylki.Panstwo);
            }
            else
            {
                // Only a blank country uses the default country from the settings.
                odbiorca.Kraj = ustawienia.DomyslnyKraj;
            }

            return odbiorca;
        }
    }
}
