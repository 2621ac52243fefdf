/*
 * Turns a sales document and its settings into a ListUps shipment. Konwertuj fills the source
 * data, export method, service code and sender, then calls GetOdbiorca, GetPaczki and GetUslugi.
 * Each of these reads the same document and settings object and returns one part of the shipment.
 * The references and the content description come from OpisNexoService, driven by settings
 * entries. When the document has no currency or country code, the settings default is used. When a
 * settings switch is off, the matching field is left unassigned.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.SubiektNexo.POZYCJE;
using DorvaTor.Model.UTILS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using DorvaTor.SUBIEKT_NEXO.KONWERTERY;
using DorvaTor.SUBIEKT_NEXO.MODEL;
using System.Collections.Generic;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.UPS;

namespace DorvaTor.SUBIEKT_NEXO.DO_UPS
{
    public class SubiektNexoDoUps
    {
        /// <summary>
        /// dokument, ustawienia and adresNadawcy must all be non-null, and dokument.AdresDoWysylki
        /// too, because each is dereferenced here or in the helpers.
        /// </summary>
        public static ListUps Konwertuj(DokumentSubiektNexo dokument, SubiektNexoDoUpsUstawienia ustawienia, KontoUps adresNadawcy)
        {
            ListUps listUps = new ListUps();
            listUps.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), adresNadawcy);
            listUps.MetodaEksportu = MetodaEksportuEnum.Ups;
            listUps.WylaczWalidacjeAdresu = ustawienia.WylaczajWalidacjeAdresu;
            // The service code is the settings default for every shipment built with these
            // settings; the document never changes it.
            listUps.KodUslugi = ustawienia.DomyslnyKodUslugi;
            listUps.Nadawca = adresNadawcy.DaneNadawcy;
            listUps.Odbiorca = GetOdbiorca(dokument, ustawienia);
            listUps.Podpaczki = GetPaczki(dokument, ustawienia);

            // Each text is built from the document by OpisNexoService according to its own
            // settings entry, so the two references and the description are configured
            // independently.
            listUps.Referencja1 = OpisNexoService.Get(dokument, ustawienia.Referencja1);
            listUps.Referencja2 = OpisNexoService.Get(dokument, ustawienia.Referencja2);
            listUps.Opis = OpisNexoService.Get(dokument, ustawienia.OpisZawartosci);

            listUps.Uslugi = GetUslugi(dokument, ustawienia);

            return listUps;
        }

        private static string GetRef1(DokumentSubiektNexo dokument, SubiektNexoDoUpsUstawienia ustawienia)
        {
            List<string> poszczegolneCzesciRef = new List<string>();

            if (ustawienia.DodajNumerDokumentuDoRef1) poszczegolneCzesciRef.Add(dokument.NumerWewnetrznyPelny);
            if (ustawienia.DodajNumerOryginaluDoRef1) poszczegolneCzesciRef.Add(dokument.NumerZewnetrzny);

            return Laczenie.ZlaczStringi(poszczegolneCzesciRef, "; ");
        }
        private static string GetRef2(DokumentSubiektNexo dokument, SubiektNexoDoUpsUstawienia ustawienia)
        {
            List<string> poszczegolneCzesciRef = new List<string>();

            if (ustawienia.DodajNumerDokumentuDoRef2) poszczegolneCzesciRef.Add(dokument.NumerWewnetrznyPelny);
            if (ustawienia.DodajNumerOryginaluDoRef2) poszczegolneCzesciRef.Add(dokument.NumerZewnetrzny);

            return Laczenie.ZlaczStringi(poszczegolneCzesciRef, "; ");
        }

        /// <summary>
        /// The cash-on-delivery amount is copied from the document as is. Return format, Saturday
        /// delivery and document return come only from settings.
        /// </summary>
        private static UslugiUps GetUslugi(DokumentSubiektNexo dokument, SubiektNexoDoUpsUstawienia ustawienia)
        {
            UslugiUps uslugi = new UslugiUps();
            uslugi.FormatZwrotuPobrania = ustawienia.DomyslnaFormaZwrotuPobrania;
            uslugi.KwotaPobrania = dokument.KwotaPobrania;
            // The currency falls back to DomyslnaWaluta when the document's value is null, empty
            // or whitespace; e.g. Waluta " " gives the settings default. GetPaczki applies the
            // same rule to the declared value currency.
            uslugi.WalutaPobrania = !string.IsNullOrWhiteSpace(dokument.Waluta) ? dokument.Waluta : ustawienia.DomyslnaWaluta;
            uslugi.DoreczenieWSobote = ustawienia.ZaznaczajDostWSobote;
            uslugi.ZwrotDokumentow = ustawienia.ZaznaczajZwrotDokumentow;

            // The exception notification is set only when its switch is on. Its e-mail then comes
            // either from the document's shipping address or from a fixed address in settings.
            // With the switch off, both fields stay unassigned.
            if (ustawienia.PowiadomienieQVExceptionZaznacz)
            {
                uslugi.PowiadomienieQvWyjatek = ustawienia.PowiadomienieQVExceptionZaznacz;
                if (ustawienia.PowiadomienieQVExceptionWstawEmailOdbiorcy)
                {
                    // The recipient e-mail is copied unchecked, so a blank address on the document
                    // gives a blank notification e-mail.
                    uslugi.PowiadomienieQvWyjatekEmail = dokument.AdresDoWysylki.Email;
                }
                else
                {
                    uslugi.PowiadomienieQvWyjatekEmail = ustawienia.PowiadomienieQVExceptionEmailZUstawien;
                }
            }
            // The delivery notification follows the same pattern with its own switch and e-mail
            // source, independently of the exception notification.
            if (ustawienia.PowiadomienieQVDeliveryZaznacz)
            {
                uslugi.PowiadomienieQvDoreczenie = ustawienia.PowiadomienieQVDeliveryZaznacz;
                if (ustawienia.PowiadomienieQVDeliveryWstawEmailOdbiorcy)
                {
                    uslugi.PowiadomienieQvDoreczenieEmail = dokument.AdresDoWysylki.Email;
                }
                else
                {
                    uslugi.PowiadomienieQvDoreczenieEmail = ustawienia.PowiadomienieQVDeliveryEmailZUstawien;
                }
            }


            return uslugi;

        }
        private static string GetOpis(DokumentSubiektNexo dokument, SubiektNexoDoUpsUstawienia ustawienia)
        {
            List<string> poszczegolneCzesciOpisu = new List<string>();

            if (!string.IsNullOrWhiteSpace(ustawienia.StalyOpis)) poszczegolneCzesciOpisu.Add(ustawienia.StalyOpis);
            if (ustawienia.DodajNumerDokumentuDoOpisu) poszczegolneCzesciOpisu.Add(dokument.NumerWewnetrznyPelny);
            if (ustawienia.DodajNumerOryginaluDoOpisu) poszczegolneCzesciOpisu.Add(dokument.NumerZewnetrzny);

            return Laczenie.ZlaczStringi(poszczegolneCzesciOpisu, "; ");
        }
        /// <summary>
        /// Builds one parcel per counted package. Packaging code, dimensions and currency on each
        /// parcel come from the same settings values.
        /// </summary>
        private static List<PodpaczkaUps> GetPaczki(DokumentSubiektNexo dokument, SubiektNexoDoUpsUstawienia ustawienia)
        {
            // LiczbaPaczekNexoService works out the package count from the document, using the
            // rule configured in settings.
            int liczbaPaczek = new LiczbaPaczekNexoService(ustawienia.LiczbaPaczek).Wyznacz(dokument);

            // A count of zero or less returns an empty parcel list. This also keeps the weight
            // division below from dividing by zero.
            if (liczbaPaczek < 1)
            {
                return new List<PodpaczkaUps>();
            }

            List<PodpaczkaUps> paczki = new List<PodpaczkaUps>();

            for (int i = 0; i < liczbaPaczek; i++)
            {
                PodpaczkaUps paczka = new PodpaczkaUps();
                // Document weight takes precedence over the default weight; with both off, Waga
                // keeps its default value. The document mass is split evenly across the parcels.
                if (ustawienia.WagaZDokumentu)
                {
                    // E.g. a total mass of 12 with 3 parcels gives each parcel 4.
                    paczka.Waga = dokument.MasaCalkowita / liczbaPaczek;
                }
                else if (ustawienia.WstawiajDomyslnaWage)
                {
                    paczka.Waga = ustawienia.DomyslnaWaga;
                }
                paczka.KodOpakowania = ustawienia.DomyslnyKodOpakowania;
                paczka.Dlugosc = ustawienia.DomyslnaDlugosc;
                paczka.Szerokosc = ustawienia.DomyslnaSzerokosc;
                paczka.Wysokosc = ustawienia.DomyslnaWysokosc;

                // Declared value follows the same order: gross value after discount from the
                // document, else the default value, else unset. It is repeated on each parcel.
                if (ustawienia.DeklarowanaWartoscZWartosciDokumentu)
                {
                    // Unlike weight, this value is not divided: with 3 parcels on a document worth
                    // 300, each parcel declares 300.
                    paczka.DeklarowanaWartosc = dokument.WartoscBruttoPoRabacie;
                }
                else if (ustawienia.WstawiajDomyslnaWartosc)
                {
                    paczka.DeklarowanaWartosc = ustawienia.DomyslnaWartoscPaczki;
                }
                paczka.WalutaDeklarowanejWartosci = !string.IsNullOrWhiteSpace(dokument.Waluta) ? dokument.Waluta : ustawienia.DomyslnaWaluta;

                paczki.Add(paczka);

            }
            return paczki;
        }
        /// <summary>
        /// The recipient comes only from the document's shipping address. Only the country code
        /// falls back to settings when blank. Nazwisko repeats the name when DodajNazweWNazwisku is
        /// on and is an empty string otherwise. Linia1 joins street, house and flat number through
        /// StringUtils.
        /// </summary>
        private static OdbiorcaUps GetOdbiorca(DokumentSubiektNexo dokument, SubiektNexoDoUpsUstawienia ustawienia)
        {
            OdbiorcaUps odbiorca = new OdbiorcaUps()
            {
                Adres = new AdresUps()
                {
                    KodKraju = !string.IsNullOrWhiteSpace(dokument.AdresDoWysylki.KodKraju) ? dokument.AdresDoWysylki.KodKraju : ustawienia.DomyslnyKodKraju,
                    KodPocztowy = dokument.AdresDoWysylki.KodPocztowy,
                    Miasto = dokument.AdresDoWysylki.Miejscowosc,
                    Linia1 = StringUtils.GetUlicaZNumerem(dokument.AdresDoWysylki.Ulica, dokument.AdresDoWysylki.NumerDomu, dokument.AdresDoWysylki.NumerLokalu)
                },
                Nazwa = dokument.AdresDoWysylki.Nazwa,
                Email = dokument.AdresDoWysylki.Email,
                Telefon = dokument.AdresDoWysylki.Telefon,
                Nazwisko = ustawienia.DodajNazweWNazwisku ? dokument.AdresDoWysylki.Nazwa : string.Empty
            };

            return odbiorca;
        }
    }
}
