/*
 * Builds a UPS list from the source parameters, a UPS account and per-carrier field values read
 * through a SprawdzService, adding problems to the errors container instead of throwing. GetList
 * fills the sender, recipient, service code, references and flags. It then expands each package
 * entry into one sub-package per unit via GetPodpaczki, whose package code comes from
 * GetTypPaczki, and finally reads the optional services.
 */
namespace DorvaTor.Model.Etykietator.KONWERTERY
{
    using System.Collections.Generic;
    using System.Linq;
    using DorvaTor.Model.Etykietator.PARAMETRY;
    using DorvaTor.Model.Etykietator.POLA;
    using DorvaTor.Model.PRZEWOZNIK.UPS;
    using DorvaTor.Model.UTILS;
    using DorvaTor.ModelSTD.COMMON.ENUMS;
    using DorvaTor.ModelSTD.COMON.ENUMS;
    using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
    using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
    using DorvaTor.ModelSTD.PRZEWOZNIK.UPS;
    using DorvaTor.ModelSTD.UTILS;

    public static class ListUpsEtykietaKonwerter
    {
        public static ListUps GetList(
            OdczytaneParametryStaleZeZrodla parametry,
            KontoUps konto,
            MetodaEksportuEnum metoda,
            IZawartoscPola pola,
            IBledyPrzetwarzaniaKontener bledyPrzetwarzania,
            MapowanieRodzajuOpakowaniaService mapowanieRodzajuOpakowania)
        {
            // The service receives the metoda argument, while the list's own MetodaEksportu is set
            // to Ups on the next lines regardless of that argument.
            var sprawdz = new SprawdzService(pola, konto, bledyPrzetwarzania, metoda);
            var list = new ListUps();
            list.ZapiszDaneZrodla(parametry.GetDaneZrodla(), parametry.DataImportu, konto);
            list.MetodaEksportu = MetodaEksportuEnum.Ups;

            list.Nadawca = konto.DaneNadawcy;
            list.Odbiorca = GetOdbiorca(parametry.Odbiorca);

            list.KodUslugi = sprawdz.GetTekst(IdPolaPrzewoznika.UpsKodUslugi);

            // An empty or null service code falls back to "11", and the fallback is then checked
            // like any other value.
            if (string.IsNullOrEmpty(list.KodUslugi))
            {
                list.KodUslugi = "11";
            }

            // An unknown code is only recorded as an error; the list keeps that code and building
            // continues.
            if (!KodUslugiUps.CzyKodIstnieje(list.KodUslugi))
            {
                bledyPrzetwarzania.Add("Kod usługi UPS: " + list.KodUslugi + " nie jest prawidłowy.");
            }

            // Read with an explicit index 0, while the flags in GetUslugi use the overload without
            // an index.
            list.WylaczWalidacjeAdresu = sprawdz.WezBool(IdPolaPrzewoznika.UpsWylaczWalidacjeAdresu, 0);
            list.Opis = parametry.Parametry.OpisZawartosci;

            list.Referencja1 = sprawdz.GetTekst(IdPolaPrzewoznika.UpsReferencja1);
            list.Referencja2 = sprawdz.GetTekst(IdPolaPrzewoznika.UpsReferencja2);
            
            // Without packages, an error is recorded and Podpaczki is not assigned by this method.
            if (parametry.CzySaPaczki())
            {
                list.Podpaczki = GetPodpaczki(parametry.Paczki, sprawdz, bledyPrzetwarzania, mapowanieRodzajuOpakowania);
            }
            else
            {
                bledyPrzetwarzania.Add("Nie zdefiniowano paczek dla zamówienia");
            }

            list.Uslugi = GetUslugi(parametry.Parametry, sprawdz);

            return list;
        }

        private static UslugiUps GetUslugi(OdczytaneParametrowZeZrodla parametry, SprawdzService sprawdzService)
        {
            // Amount and currency come from the parameters; each notification flag and its phone
            // or email text are read independently, with no link between them in this code.
            return new UslugiUps
            {
                KwotaPobrania = parametry.KwotaPobrania,
                WalutaPobrania = parametry.Waluta,

                ZwrotDokumentow = sprawdzService.WezBool(IdPolaPrzewoznika.UpsZwrotDokumentow),
                DoreczenieWSobote = sprawdzService.WezBool(IdPolaPrzewoznika.UpsDoreczenieWSobote),

                PowiadomienieAdl = sprawdzService.WezBool(IdPolaPrzewoznika.UpsPowiadomienieAdl),
                PowiadomienieAdlTelefon = sprawdzService.GetTekst(IdPolaPrzewoznika.UpsPowiadomienieAdlTelefon),
                PowiadomienieAdlEmail = sprawdzService.GetTekst(IdPolaPrzewoznika.UpsPowiadomienieAdlEmail),

                PowiadomienieQvWyjatek = sprawdzService.WezBool(IdPolaPrzewoznika.UpsPowiadomienieQvWyjatek),
                PowiadomienieQvWyjatekEmail = sprawdzService.GetTekst(IdPolaPrzewoznika.UpsPowiadomienieQvWyjatekEmail),

                PowiadomienieQvDoreczenie = sprawdzService.WezBool(IdPolaPrzewoznika.UpsPowiadomienieQvDoreczenie),
                PowiadomienieQvDoreczenieEmail = sprawdzService.GetTekst(IdPolaPrzewoznika.UpsPowiadomienieQvDoreczenieEmail)
            };
        }

        public static List<PodpaczkaUps> GetPodpaczki(List<OdczytaneParametryPaczki> parametry, ISprawdzService sprawdzService, IBledyPrzetwarzaniaKontener bledyPrzetwarzaniaKontener, IMapowanieRodzajuOpakowaniaService mapowanieRodzajuOpakowania)
        {
            var result = new List<PodpaczkaUps>();

            // A null or empty list returns an empty result rather than null.
            if (parametry != null && parametry.Any())
            {
                for (int i = 0; i < parametry.Count; i++)
                {
                    var paczka = parametry[i];
                    // Each entry yields Liczba sub-packages: entries with counts 2 and 1 give 3
                    // sub-packages, the first two reading fields at index 0 and the third at index
                    // 1. A count of zero adds nothing.
                    for (int j = 0; j < paczka.Liczba; j++)
                    {
                        var nowa = new PodpaczkaUps();

                        // The package type, declared value and currency all use the entry index i,
                        // so every unit of an entry reads that entry's fields.
                        nowa.KodOpakowania = GetTypPaczki(paczka, i, sprawdzService, bledyPrzetwarzaniaKontener, mapowanieRodzajuOpakowania);
                        nowa.Waga = paczka.Waga;

                        nowa.Dlugosc = Zaokraglanie.WGoreDoCalkowitej(paczka.Dlugosc);
                        nowa.Szerokosc = Zaokraglanie.WGoreDoCalkowitej(paczka.Szerokosc);
                        nowa.Wysokosc = Zaokraglanie.WGoreDoCalkowitej(paczka.Wysokosc);

                        nowa.DeklarowanaWartosc = sprawdzService.WezDecimal(IdPolaPrzewoznika.UpsPaczkaDeklarowanaWartosc, i);
                        nowa.WalutaDeklarowanejWartosci = sprawdzService.GetTekst(IdPolaPrzewoznika.UpsPaczkaWalutaWartosci, i);

                        result.Add(nowa);
                    }
                }
            }

            return result;
        }

        private static string GetTypPaczki(OdczytaneParametryPaczki paczka, int index, ISprawdzService sprawdz, IBledyPrzetwarzaniaKontener bledy, IMapowanieRodzajuOpakowaniaService mapowanieRodzajuOpakowania)
        {
            // A blank Rodzaj falls back to the carrier field for this entry index, and that value
            // is returned as read.
            if (string.IsNullOrWhiteSpace(paczka.Rodzaj))
            {
                return sprawdz.GetTekst(IdPolaPrzewoznika.UpsPaczkaKodOpakowania, index);
            }

            // Dictionary types are mapped for the Ups interface and the mapped code is used, or an
            // empty string if the mapping yields null.
            if (paczka.RodzajZeSlownika)
            {
                return sprawdz.WezRodzajPaczki<RodzajPaczkiInterfejsuUps>(paczka.Rodzaj, index, mapowanieRodzajuOpakowania, InterfejsPrzewoznika.Ups)?.Kod ?? string.Empty;
            }
            else if (KodyOpakowaniaUps.GetDostepneKody().Select(x => x.Kod).Contains(paczka.Rodzaj))
            {
                // Reached only when Rodzaj is not from the dictionary and equals one of the
                // available UPS packaging codes exactly, by ordinal string comparison.
                return paczka.Rodzaj;
            }
            else
            {
                // Because GetTypPaczki runs once per unit, an invalid code on an entry with Liczba
                // 3 records the same error three times.
                bledy.Add("Niepoprawna wartosć kodu opakowania paczki UPS: " + paczka.Rodzaj);
                return string.Empty;
            }
        }

        private static OdbiorcaUps GetOdbiorca(OdczytanyAdresOdbiorcyZeZrodla parametry)
        {
            var odbiorca = new OdbiorcaUps();
            odbiorca.Nazwa = parametry.Nazwa;
            odbiorca.Nazwisko = parametry.Nazwisko;

            // A non-blank first name is appended to the surname after a space, so both end up in
            // Nazwisko.
            if (!string.IsNullOrWhiteSpace(parametry.Imie))
            {
                odbiorca.Nazwisko = odbiorca.Nazwisko + " " + parametry.Imie;
            }

            odbiorca.Email = parametry.Email;
            odbiorca.Telefon = parametry.Telefon;

            odbiorca.Adres = new AdresUps();
            odbiorca.Adres.KodKraju = parametry.KodKraju;
            odbiorca.Adres.KodPocztowy = parametry.KodPocztowy;
            // The whole street line goes into Linia1 without any length split, Linia2 is always
            // empty, and the region becomes Stan.
            odbiorca.Adres.Linia1 = StringUtils.GetUlicaZNumerem(parametry.Ulica, parametry.NumerDomu, parametry.NumerLokalu);
            odbiorca.Adres.Linia2 = string.Empty;
            odbiorca.Adres.Miasto = parametry.Miejscowosc;
            odbiorca.Adres.Stan = parametry.Region;

            return odbiorca;
        }
    }
}
