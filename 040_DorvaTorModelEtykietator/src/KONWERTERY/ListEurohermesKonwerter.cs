/*
 * Turns source parameters and a Eurohermes account into a shipment for the only supported method,
 * EurohermesDhl; any other method throws NotImplementedException. The sender comes from the
 * account and the recipient from the source address, with its type read from a carrier field.
 * Text, flag and type values are read through one SprawdzService built for the list's method. A
 * wrong parcel count is added to the error container, and a parcel is still returned.
 */
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES;
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.Etykietator.KONWERTERY
{
    public static class ListEurohermesKonwerter
    {
        public static ListEurohermes GetList(MetodaEksportuEnum metoda,
            OdczytaneParametryStaleZeZrodla parametry,
            KontoEurohermes konto,
            IZawartoscPola pola,
            IBazaUstawienPlikowych bazaPlikowa,
            IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            if (metoda == MetodaEksportuEnum.EurohermesDhl)
            {
                return EurohermesDhl(parametry, konto, pola, bledyPrzetwarzania);
            }

            // Callers may pass only EurohermesDhl, and the message names the method that was
            // rejected.
            throw new NotImplementedException($"Brak obsługi konwersji metody: {metoda}");
        }

        private static ListEurohermes EurohermesDhl(OdczytaneParametryStaleZeZrodla parametry,
            KontoEurohermes konto, 
            IZawartoscPola pola, 
            IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            ListEurohermes list = new ListEurohermes();

            // The current time, not the source import date, is stored with the source data.
            list.ZapiszDaneZrodla(parametry.GetDaneZrodla(), DateTime.Now, konto);
            list.MetodaEksportu = MetodaEksportuEnum.EurohermesDhl;

            // The service is created after MetodaEksportu is set, so it is built for
            // EurohermesDhl.
            SprawdzService sprawdz = new SprawdzService(pola, konto,bledyPrzetwarzania, list.MetodaEksportu);

            list.Nadawca = konto.DaneNadawcy.KlonujSerializujac<NadawcaEurohermes>();
            list.Odbiorca = GetOdbiorca(parametry.Odbiorca, sprawdz);
            list.OdrzucajNieprawidloweAdresy = sprawdz.WezBool(IdPolaPrzewoznika.EurohermesDhlOdrzucajBlednyAdres);
            // The list carries a single parcel; GetPaczka decides how several entries are handled.
            list.Paczka = GetPaczka(parametry.Paczki, bledyPrzetwarzania);
            list.KwotaPobrania = parametry.Parametry.KwotaPobrania;
            list.WalutaPobrania = parametry.Parametry.Waluta;
            list.Opis = sprawdz.GetTekst(IdPolaPrzewoznika.EurohermesDhlOpis);
            list.UwagiDoDoreczenia = sprawdz.GetTekst(IdPolaPrzewoznika.EurohermesDhlUwagiDoDoreczenia);
            list.Referencja = sprawdz.GetTekst(IdPolaPrzewoznika.EurohermesDhlReferencja);

            return list;
        }
        
        /// <summary>
        /// Needs at least one entry, because the first one is read on every path. Only that entry's
        /// weight and dimensions are used: each dimension passes through
        /// Zaokraglanie.WGoreDoCalkowitej and the weight is kept as it is.
        /// </summary>
        private static PaczkaEurohermes GetPaczka(List<OdczytaneParametryPaczki> paczki, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            if (paczki.Count > 1 || paczki[0].Liczba > 1)
            {
                // An error is recorded when there are several entries or the first has
                // Liczba above 1; the returned parcel is the same either way.
                if (paczki.Count > 1 || paczki[0].Liczba > 1)
                {
                    // The message gives both the entry count and the first entry's Liczba, so two
                    // entries with Liczba 1 report 2 and 1.
                    bledyPrzetwarzania.Add($"Nieprawidłowa liczba paczek: {paczki.Count} lub liczba paczek w pierwszej podpaczce: {paczki[0].Liczba}");

                    return new PaczkaEurohermes()
                    {
                        Waga = paczki[0].Waga,
                        Dlugosc = Zaokraglanie.WGoreDoCalkowitej(paczki[0].Dlugosc),
                        Szerokosc = Zaokraglanie.WGoreDoCalkowitej(paczki[0].Szerokosc),
                        Wysokosc = Zaokraglanie.WGoreDoCalkowitej(paczki[0].Wysokosc),
                    };
                }
            }

            return new PaczkaEurohermes()
            {
                Waga = paczki[0].Waga,
                Dlugosc = Zaokraglanie.WGoreDoCalkowitej(paczki[0].Dlugosc),
                Szerokosc = Zaokraglanie.WGoreDoCalkowitej(paczki[0].Szerokosc),
                Wysokosc = Zaokraglanie.WGoreDoCalkowitej(paczki[0].Wysokosc),
            };

        }

        private static OdbiorcaEurohermes GetOdbiorca(OdczytanyAdresOdbiorcyZeZrodla parametry, SprawdzService sprawdz)
        {
            OdbiorcaEurohermes odbiorca = new OdbiorcaEurohermes();
            odbiorca.NazwaFirmy = parametry.Nazwa;
            // The recipient type comes from the carrier field EurohermesDhlTypOdbiorcy, while the
            // company name is the source Nazwa.
            odbiorca.Typ = sprawdz.WezEnum<TypKontrahentaEurohermes>(IdPolaPrzewoznika.EurohermesDhlTypOdbiorcy);

            odbiorca.Kontakt = new KontaktEurohermes();
            // The contact person is the surname, followed by the first name when that is not
            // blank: Nazwisko Y and Imie Z give "Y Z".
            odbiorca.Kontakt.OsobaKontaktowa = parametry.Nazwisko;

            if(string.IsNullOrWhiteSpace(parametry.Imie) == false)
            {
                odbiorca.Kontakt.OsobaKontaktowa += $" {parametry.Imie}";
            }

            odbiorca.Kontakt.Telefon = parametry.Telefon;
            odbiorca.Kontakt.Email = parametry.Email;

            odbiorca.Adres = new AdresEurohermes();
            odbiorca.Adres.KodKraju = parametry.KodKraju;
            odbiorca.Adres.KodPocztowy = parametry.KodPocztowy;
            odbiorca.Adres.Miejscowosc = parametry.Miejscowosc;
            odbiorca.Adres.NazwaUlicy = parametry.Ulica;
            odbiorca.Adres.NumerUlicy = parametry.NumerDomu;
            // The flat number stays separate as NumerPokoju instead of being joined to the house
            // number as in the Czech Logistic converter.
            odbiorca.Adres.NumerPokoju = parametry.NumerLokalu;

            return odbiorca;
        }
    }
}
