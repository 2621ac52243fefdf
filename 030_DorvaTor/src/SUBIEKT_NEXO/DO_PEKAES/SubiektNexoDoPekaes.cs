/*
 * Builds a ListPekaes shipment from a DokumentSubiektNexo by combining three inputs: the document
 * gives the recipient address, cash-on-delivery amount and the source for texts, weight and value;
 * the settings give defaults and switches; and the account gives the sender data. Konwertuj is the
 * only public entry point. It fills the header fields itself and then calls private helpers for
 * the recipient, the reference, the services and the parcel list. The helpers share no state, and
 * each returns a newly created object.
 */
using DorvaTor.Model.PRZEWOZNIK.PEKAES;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using System;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_NEXO.DO_PEKAES
{
    public class SubiektNexoDoPekaes
    {
        /// <summary>
        /// Sender contact and sender data pass through SerializacjaXml.KlonujSerializujac, while
        /// InnyAdresNadania and Lokalizacja are assigned straight from the account.
        /// </summary>
        public static ListPekaes Konwertuj(DokumentSubiektNexo dokument, SubiektNexoDoPekaesUstawienia ustawienia, KontoPekaes konto)
        {
            ListPekaes list = new ListPekaes();
            list.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            list.MetodaEksportu = ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Pekaes;
            list.KontaktNadawcy = SerializacjaXml.KlonujSerializujac(konto.KontaktNadawcy);
            list.InnyAdresNadania = konto.InneDaneNadawcy;
            list.Nadawca = SerializacjaXml.KlonujSerializujac(konto.DaneNadawcy);
            list.Lokalizacja = konto.DomyslnaLokalizacja;
            // The payer is a new, empty PlatnikPekaes, and its type is fixed to the sender
            // whatever the settings say.
            list.Platnik = new PlatnikPekaes();
            list.TypPlatnika = DorvaTor.Model.PRZEWOZNIK.PEKAES.ENUMS.TypPlatnikaPekaes.Nadawca;
            list.Odbiorca = GetOdbiorca(dokument, ustawienia.DomyslnyKodKrajuOdbiorcy);
            list.Referencja = GetReferencja(dokument, ustawienia);
            list.Kategoria = ustawienia.DomyslnaKategoria;
            list.KwotaPobrania = dokument.KwotaPobrania;
            list.DeklarowanaWartosc = UbezpieczenieNexoService.Get(dokument, ustawienia.DeklarowanaWartosc);
            list.Doreczenie = new DaneDoreczeniaPekaes();
            // The delivery date is set to tomorrow but marked inactive, with both hours set to
            // "00:00". For example, converting on a Monday stores Tuesday. The pickup below uses
            // today, with its hours taken from the settings.
            list.Doreczenie.SugerowanaData = DateTime.Today.AddDays(1);
            list.Doreczenie.SugerowanaDataAktywna = false;
            list.Doreczenie.GodzinaOd = "00:00";
            list.Doreczenie.GodzinaDo = "00:00";
            list.Podjecie = new DanePodjeciaPekaes();
            list.Podjecie.SugerowanaData = DateTime.Today;
            list.Podjecie.GodzinaOd = ustawienia.GodzinaOdPodjecia;
            list.Podjecie.GodzinaDo = ustawienia.GodzinaDoPodjecia;
            list.Podjecie.DowozDoTerminala = ustawienia.DowozDoTerminala;
            list.Uslugi = GetUslugi(dokument, ustawienia);
            list.Uwagi = OpisNexoService.Get(dokument, ustawienia.Uwagi);
            list.Podpaczki = GetPodpaczki(dokument, ustawienia);
            return list;
        }

       
        /// <summary>
        /// Runs four independent checks, and each passing check adds its own notification entry.
        /// With all four flags on and both an email and a phone present, the list gets four
        /// entries: EMAIL on acceptance, EMAIL on release, SMS on acceptance and SMS on release.
        /// </summary>
        private static UslugiPekaes GetUslugi(DokumentSubiektNexo dokument, SubiektNexoDoPekaesUstawienia ustawienia)
        {
            UslugiPekaes uslugi = new UslugiPekaes();
            // A flag is ignored when the matching contact value is null, empty or whitespace. In
            // that case no entry is added and PowiadomienieEmail stays unset.
            if(ustawienia.PowiadomienieEmailOdbiorcyOPrzyjeciu && !string.IsNullOrWhiteSpace(dokument.AdresDoWysylki.Email))
            {
                uslugi.PowiadomienieEmail = true;
                uslugi.Powiadomienia.Add(
                    new PowiadomieniePekaes()
                    {
                        Typ = DorvaTor.Model.PRZEWOZNIK.PEKAES.ENUMS.TypPowiadomieniaPekaes.EMAIL,
                        Wartosc = dokument.AdresDoWysylki.Email,
                        PowiadomienieOPrzyjeciu = true
                    }
                    );

            }

            if (ustawienia.PowiadomienieEmailOdbiorcyOWydaniu && !string.IsNullOrWhiteSpace(dokument.AdresDoWysylki.Email))
            {
                uslugi.PowiadomienieEmail = true;
                uslugi.Powiadomienia.Add(
                    new PowiadomieniePekaes()
                    {
                        Typ = DorvaTor.Model.PRZEWOZNIK.PEKAES.ENUMS.TypPowiadomieniaPekaes.EMAIL,
                        Wartosc = dokument.AdresDoWysylki.Email,
                        PowiadomienieOWydaniu = true
                    }
                    );
            }

            // SMS entries use the shipping address phone, following the same rule as the email
            // entries above.
            if (ustawienia.PowiadomienieSmsOdbiorcyOPrzyjeciu && !string.IsNullOrWhiteSpace(dokument.AdresDoWysylki.Telefon))
            {
                uslugi.PowiadomienieSms = true;
                uslugi.Powiadomienia.Add(
                    new PowiadomieniePekaes()
                    {
                        Typ = DorvaTor.Model.PRZEWOZNIK.PEKAES.ENUMS.TypPowiadomieniaPekaes.SMS,
                        Wartosc = dokument.AdresDoWysylki.Telefon,
                        PowiadomienieOPrzyjeciu = true
                    }
                    );
            }
            if (ustawienia.PowiadomienieSmsOdbiorcyOWydaniu && !string.IsNullOrWhiteSpace(dokument.AdresDoWysylki.Telefon))
            {
                uslugi.PowiadomienieSms = true;
                uslugi.Powiadomienia.Add(
                    new PowiadomieniePekaes()
                    {
                        Typ = DorvaTor.Model.PRZEWOZNIK.PEKAES.ENUMS.TypPowiadomieniaPekaes.SMS,
                        Wartosc = dokument.AdresDoWysylki.Telefon,
                        PowiadomienieOWydaniu = true
                    }
                    );
            }

            // These three services are copied directly from the settings and do not depend on the
            // notification checks.
            uslugi.Wniesienie = ustawienia.UstawiajWniesienie;
            uslugi.Wwiezienie = ustawienia.UstawiajWwiezienie;
            uslugi.DokumentyZwrotne = ustawienia.UstawiajDokumentyZwrotne;
            return uslugi;
        }

        /// <summary>
        /// Always returns exactly one parcel with one package. Only the weight comes from the
        /// document, and every dimension is a default from the settings.
        /// </summary>
        private static List<PodpaczkaPekaes> GetPodpaczki(DokumentSubiektNexo dokument, SubiektNexoDoPekaesUstawienia ustawienia)
        {
            PodpaczkaPekaes podpaczka = new PodpaczkaPekaes();
            podpaczka.LiczbaOpakowan = 1;
            podpaczka.SymbolOpakowania = ustawienia.DomyslnySymbolOpakowania;
            podpaczka.Waga = WagaNexoService.Get(dokument, ustawienia.Waga);
            podpaczka.Dlugosc = ustawienia.DomyslnaDlugosc;
            podpaczka.Szerokosc = ustawienia.DomyslnaSzerokosc;
            podpaczka.Wysokosc = ustawienia.DomyslnaWysokosc;
            podpaczka.Objetosc = ustawienia.DomyslnaObjetosc;
            podpaczka.LiczbaOpakowanZwrotnych = ustawienia.DomyslnaIloscOpakowanZwrotnych;
            podpaczka.IloscMiejscaPaletowego = ustawienia.DomyslnaIloscMiejsca;

            // This call runs only after every field above is filled, so it works on the final
            // values.
            podpaczka.PrzeliczWartosciCalkowite();
            return new List<PodpaczkaPekaes>() { podpaczka };
        }

        /// <summary>
        /// The reference type comes from the settings. The number is resolved from the document
        /// through OpisNexoService, using the NumerReferencji setting.
        /// </summary>
        private static ReferencjaPekaes GetReferencja(DokumentSubiektNexo dokument, SubiektNexoDoPekaesUstawienia ustawienia)
        {
            ReferencjaPekaes referencja = new ReferencjaPekaes
            {
                Typ = ustawienia.DomyslnyTypReferencji,
                Numer = OpisNexoService.Get(dokument, ustawienia.NumerReferencji),
            };

            return referencja;
        }

        /// <summary>
        /// Both the symbol and the name take the shipping address name.
        /// </summary>
        private static KontrahentPekaes GetOdbiorca(DokumentSubiektNexo dokument, string domyslnyKodKraju)
        {
            AdresSubiektNexo adres = dokument.AdresDoWysylki;
            KontrahentPekaes odb = new KontrahentPekaes();
            odb.Symbol = adres.Nazwa;
            odb.Nazwa = adres.Nazwa;
            odb.KodKraju = adres.KodKraju;
            // A blank country code falls back to the default. For example, "" becomes
            // domyslnyKodKraju, and a blank default is kept as it is.
            if (string.IsNullOrWhiteSpace(odb.KodKraju))
            {
                odb.KodKraju = domyslnyKodKraju;
            }

                
            odb.KodPocztowy = adres.KodPocztowy;
            odb.Miasto = adres.Miejscowosc;
            odb.Ulica = adres.Ulica;
            odb.NumerDomu = adres.NumerDomu;
            odb.NumerLokalu = adres.NumerLokalu;
            odb.Email = adres.Email;
            odb.Telefon = adres.Telefon;
            // The contact person is always empty, because the shipping address supplies none here.
            odb.OsKontaktowa = string.Empty;
            return odb;
        }

    }
}
