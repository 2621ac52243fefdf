/*
 * Converts the values read from a source document into a GLS shipment list. GetList stamps the
 * list with the source data, the current time and the account, then builds one SprawdzService and
 * passes it to GetPodpaczki and GetUslugi. Every carrier-specific value (reference, remarks, Mpk,
 * service flags, parcel references) is therefore read through the same fields, account and error
 * container. The recipient comes from the source address and the sender from the account, and an
 * unsupported parcel kind is added to the error container rather than thrown.
 */
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.Etykietator.KONWERTERY
{
    public static class ListGlsPlKonwerter
    {
        public static PRZEWOZNIK.GLS.ListGls GetList(
            OdczytaneParametryStaleZeZrodla parametry, KontoGls konto,
            IZawartoscPola pola, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            var lista = new PRZEWOZNIK.GLS.ListGls();
            lista.ZapiszDaneZrodla(parametry.GetDaneZrodla(), DateTime.Now, konto);
            // The export method must be set before SprawdzService is built, because the service
            // takes it in its constructor.
            lista.MetodaEksportu = MetodaEksportuEnum.Gls;
            var sprawdz = new SprawdzService(pola, konto, bledyPrzetwarzania, lista.MetodaEksportu);

            lista.AdresNadawcy = AdresZKontaktemGls.UtworzNaPodstawie(konto.AdresNadawcy);
            lista.AdresOdbiorcy = GetOdbiorca(parametry.Odbiorca);
            lista.Podpaczki = GetPodpaczki(parametry.Paczki, bledyPrzetwarzania, sprawdz);
            lista.NumerReferencyjny = sprawdz.GetTekst(IdPolaPrzewoznika.GlsNumerReferencyjny);

            lista.Uwagi = sprawdz.GetTekst(IdPolaPrzewoznika.GlsUwagi);
            lista.Mpk = sprawdz.GetTekst(IdPolaPrzewoznika.GlsMpk);

            lista.Uslugi = GetUslugi(parametry.Parametry, sprawdz);

            return lista;
        }

        static PRZEWOZNIK.GLS.UslugiGls GetUslugi(OdczytaneParametrowZeZrodla parametry, SprawdzService sprawdz)
        {
            return new UslugiGls()
            {
                KwotaPobrania = parametry.KwotaPobrania,
                WalutaPobrania = parametry.KwotaPobrania > 0 ? parametry.Waluta : String.Empty,

                DoreczenieDo10 = sprawdz.WezBool(IdPolaPrzewoznika.GlsDoreczenieDo10, 0),
                DoreczenieDo12 = sprawdz.WezBool(IdPolaPrzewoznika.GlsDoreczenieDo12, 0),
                DostawaWSobote = sprawdz.WezBool(IdPolaPrzewoznika.GlsDostawaWSobote, 0),
                PlaciOdbiorca = sprawdz.WezBool(IdPolaPrzewoznika.GlsPlaciOdbiorca, 0),
                ZwrotDokumentow = sprawdz.WezBool(IdPolaPrzewoznika.GlsZwrotDokumentow, 0),
                PotwierdzenieDostawy = sprawdz.WezBool(IdPolaPrzewoznika.GlsPotwierdzenieDostawy, 0),

                Exchange = sprawdz.WezBool(IdPolaPrzewoznika.GlsExchange, 0),
                PickAndReturn = sprawdz.WezBool(IdPolaPrzewoznika.GlsPickAndReturn, 0),
                PickAndShip = sprawdz.WezBool(IdPolaPrzewoznika.GlsPickAndShip, 0),
                OdbiorWlasny = sprawdz.WezBool(IdPolaPrzewoznika.GlsOdbiorWlasny, 0),

                ZwrotWParcelShow = sprawdz.WezBool(IdPolaPrzewoznika.GlsZwrotWParcelShop, 0),
            };
        }

        public static List<PRZEWOZNIK.GLS.PodpaczkaGls> GetPodpaczki(
            List<OdczytaneParametryPaczki> parametry,
            IBledyPrzetwarzaniaKontener bledyPrzetwarzania,
            SprawdzService sprawdz)
        {
            var podpaczki = new List<PRZEWOZNIK.GLS.PodpaczkaGls>();

            // A null or empty list yields an empty parcel list, not null.
            if (parametry != null && parametry.Any())
            {
                for (int i = 0; i < parametry.Count; i++)
                {
                    var parametryPodpaczki = parametry[i];

                    // A parcel kind is reported as a processing error, but the entry is still
                    // converted, so the list is built and the caller must inspect the errors.
                    if (!String.IsNullOrWhiteSpace(parametryPodpaczki.Rodzaj))
                    {
                        bledyPrzetwarzania.Add("Kurier GLS nie obsługuje rodzajów podpaczek: " + parametryPodpaczki.Rodzaj);
                    }

                    // Each entry is expanded into Liczba identical parcels, and a Liczba of 0 or
                    // less adds none. Entries with Liczba 2 and 1 give three parcels.
                    for (int index = 0; index < parametryPodpaczki.Liczba; index++)
                    {
                        var podpaczka = new PodpaczkaGls();
                        podpaczka.Waga = parametryPodpaczki.Waga;

                        // The reference is read with the entry index i, not the copy index. The
                        // two parcels from a first entry with Liczba 2 both take the reference at
                        // index 0, and a following entry's parcel takes index 1.
                        podpaczka.Referencja = sprawdz.GetTekst(IdPolaPrzewoznika.GlsPaczkaReferencja, i);

                        podpaczki.Add(podpaczka);
                    }
                }
            }

            return podpaczki;
        }

        public static PRZEWOZNIK.GLS.AdresZKontaktemGls GetOdbiorca(OdczytanyAdresOdbiorcyZeZrodla odbiorca)
        {
            var adres = new PRZEWOZNIK.GLS.AdresZKontaktemGls();

            adres.KodKraju = odbiorca.KodKraju;
            adres.KodPocztowy = odbiorca.KodPocztowy;
            adres.Miasto = odbiorca.Miejscowosc;

            // Street, house number and flat number are merged into the single street field by
            // StringUtils.GetUlicaZNumerem.
            adres.Ulica = StringUtils.GetUlicaZNumerem(odbiorca.Ulica, odbiorca.NumerDomu, odbiorca.NumerLokalu);

            adres.Telefon = odbiorca.Telefon;
            adres.OsobaKontaktowa = odbiorca.Email;


            // The company name goes first when present, and the person's name is moved to Nazwa2.
            // Otherwise whichever name exists fills Nazwa1. If neither exists, both name fields
            // keep the values of a new AdresZKontaktemGls.
            if (odbiorca.CzyJestNazwaFirmy() && odbiorca.CzyJestImieAlboNazwisko())
            {
                adres.Nazwa1 = odbiorca.Nazwa;
                adres.Nazwa2 = odbiorca.GetImieNazwisko();
            }
            else if (odbiorca.CzyJestNazwaFirmy())
            {
                adres.Nazwa1 = odbiorca.Nazwa;
            }
            else if (odbiorca.CzyJestImieAlboNazwisko())
            {
                adres.Nazwa1 = odbiorca.GetImieNazwisko();
            }

            return adres;
        }
    }
}
