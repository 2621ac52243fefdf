/*
 * Turns values read from a source, plus the settings of a FedEx account, into one FedEx shipment
 * record. GetList fills the header fields and then hands the recipient, packages and services to
 * private helpers. All three helpers read carrier-specific fields through one SprawdzService,
 * built from the field contents, the account, the error container and the export method. Where a
 * field comes back blank, account values fill the gap: courier number, sender signature and bank
 * account number. Bad package counts are added to bledyPrzetwarzania instead of thrown, so
 * conversion carries on past them.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;

namespace DorvaTor.Model.Etykietator.KONWERTERY
{
    /// <summary>
    /// Stateless converter; each call builds a fresh record and a fresh SprawdzService, so calls do
    /// not share anything.
    /// </summary>
    static class ListFedExEtykietaKonwerter
    {
        public static RekordListuFedEx GetList(OdczytaneParametryStaleZeZrodla parametry, KontoFedEx konto, IZawartoscPola pola, ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY.IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            RekordListuFedEx ret = new RekordListuFedEx();

            ret.ZapiszDaneZrodla(parametry.GetDaneZrodla(), parametry.DataImportu, konto);
            ret.MetodaEksportu = MetodaEksportuEnum.FedEx;

            // Created only after MetodaEksportu is set, because the method is passed in from the
            // record; moving this line above the assignment would hand SprawdzService the record's
            // default method.
            SprawdzService sprawdz = new SprawdzService(pola, konto, bledyPrzetwarzania, ret.MetodaEksportu);

            // DateTime.Today gives the local date with the time at midnight, taken when the
            // conversion runs, not from the source data.
            ret.DataNadania = DateTime.Today;

            ret.Nadawca = new ModelSTD.PRZEWOZNIK.FEDEX.RekordNadawcyFedEx(konto.DaneNadawcy);
            ret.Odbiorca = GetOdbiorca(parametry.Odbiorca, sprawdz);

            // Payment form and shipment kind are fixed here and do not depend on the account or on
            // the recipient's KodKraju.
            ret.FormaPlatnosci = ModelSTD.PRZEWOZNIK.FEDEX.ENUMS.FormaPlatnosci.Przelew;
            ret.RodzajPrzesylki = ModelSTD.PRZEWOZNIK.FEDEX.ENUMS.RodzajPrzesylki.Krajowa;
            ret.Placi = konto.Placi;
            // Platnik is assigned only for a third-party payer; for any other payer it keeps
            // whatever a new RekordListuFedEx holds.
            if (konto.Placi == ModelSTD.PRZEWOZNIK.FEDEX.ENUMS.RodzajPlatnika.Trzeci)
                ret.Platnik = konto.TrzeciPlatnik;
            ret.Mpk = sprawdz.GetTekst(IdPolaPrzewoznika.FedExMpk);
            ret.NumerKuriera = sprawdz.GetTekst(IdPolaPrzewoznika.FedExnumerKuriera);
            // The field value wins; an empty or whitespace-only value falls back to the account's
            // courier number.
            if (string.IsNullOrWhiteSpace(ret.NumerKuriera))
                ret.NumerKuriera = konto.NumerKuriera;
            ret.NumerZewnetrzny = sprawdz.GetTekst(IdPolaPrzewoznika.FedExNumerZewnetrzny);
            ret.Uwagi = sprawdz.GetTekst(IdPolaPrzewoznika.FedExUwagi);
            ret.PodpisNadawcy = sprawdz.GetTekst(IdPolaPrzewoznika.FedExPodpisNadawcy);
            if (string.IsNullOrWhiteSpace(ret.PodpisNadawcy))
                ret.PodpisNadawcy = konto.DaneNadawcy?.PodpisNadawcy ?? string.Empty;
            ret.Paczki = GetPaczki(parametry.Paczki, bledyPrzetwarzania, sprawdz);
            ret.Uslugi = GetUslugi(parametry.Parametry, sprawdz, konto);


            return ret;
        }

        /// <summary>
        /// Recipient fields are copied straight from the source address; only CzyFirma comes from a
        /// carrier field.
        /// </summary>
        private static ModelSTD.PRZEWOZNIK.FEDEX.RekordOdbiorcyFedEx GetOdbiorca(OdczytanyAdresOdbiorcyZeZrodla parametry, SprawdzService sprawdz)
        {
            ModelSTD.PRZEWOZNIK.FEDEX.RekordOdbiorcyFedEx ret = new ModelSTD.PRZEWOZNIK.FEDEX.RekordOdbiorcyFedEx();

            ret.Nazwa = parametry.Nazwa;
            ret.Nazwisko = parametry.Nazwisko;
            // A non-blank first name is appended after the surname with one space, for example
            // "Kowalska" and "Anna" give "Kowalska Anna".
            if (string.IsNullOrWhiteSpace(parametry.Imie) == false)
                ret.Nazwisko += " " + parametry.Imie; 
            ret.CzyFirma = sprawdz.WezBool(IdPolaPrzewoznika.FedExOdbiorcaCzyFirma);
            ret.Email = parametry.Email;
            ret.Telefon = parametry.Telefon;
            ret.KodKraju = parametry.KodKraju;
            ret.KodPocztowy = parametry.KodPocztowy;
            ret.Miasto = parametry.Miejscowosc;
            ret.Ulica = parametry.Ulica;
            ret.NumerDomu = parametry.NumerDomu;
            ret.NumerLokalu = parametry.NumerLokalu;

            return ret;
        }

        /// <summary>
        /// Collects optional services. Cash on delivery, insurance and content description come
        /// from the source parameters; every other flag and enum comes from carrier fields.
        /// </summary>
        private static ModelSTD.PRZEWOZNIK.FEDEX.Uslugi GetUslugi(OdczytaneParametrowZeZrodla parametry, SprawdzService sprawdz, ModelSTD.PRZEWOZNIK.FEDEX.KontoFedEx konto)
        {
            ModelSTD.PRZEWOZNIK.FEDEX.Uslugi ret = new ModelSTD.PRZEWOZNIK.FEDEX.Uslugi();

            ret.DoreczenieDoRakWlasnych = sprawdz.WezBool(IdPolaPrzewoznika.FedExDorDoRakWlasnych);
            ret.DoreczenieDoSieciHandlowej = sprawdz.WezBool(IdPolaPrzewoznika.FedExDorDoSieciHandlowej);
            ret.DoreczenieNaAdresPrywatny = sprawdz.WezBool(IdPolaPrzewoznika.FedExDorNaAdresPrywatny);
            ret.IloscPaletEP = sprawdz.WezInt(IdPolaPrzewoznika.FedExLiczbaPaletEP);
            ret.IloscPaletEU = sprawdz.WezInt(IdPolaPrzewoznika.FedExLiczbaPaletEU);
            // A cash-on-delivery record is created on every call, whatever KwotaPobrania holds,
            // and its return form is always bank transfer.
            ret.Pobranie = new ModelSTD.PRZEWOZNIK.FEDEX.RekordPobrania(parametry.KwotaPobrania, ModelSTD.PRZEWOZNIK.FEDEX.ENUMS.FormaZwrotuPobrania.Przelew, parametry.NumerKontaBankowego);
            // A blank account number from the source falls back to the account's own bank account
            // number.
            if (string.IsNullOrWhiteSpace(ret.Pobranie.NumerKonta))
                ret.Pobranie.NumerKonta = konto.NumerKontaBankowego;
            ret.KwotaUbezpieczenia = parametry.KwotaUbezpieczenia;
            ret.OpisZawartosci = parametry.OpisZawartosci;
            ret.PotwierdzenieDorNaEmail = sprawdz.WezBool(IdPolaPrzewoznika.FedExPotwDoreczeniaNaEmail);
            ret.PotwierdzenieNadNaEmail = sprawdz.WezBool(IdPolaPrzewoznika.FedExPotwNadaniaNaEmail);
            ret.ZwrotDokumentow = sprawdz.WezBool(IdPolaPrzewoznika.FedExZwrotDokumentow);
            ret.ZwrotPalet = sprawdz.WezBool(IdPolaPrzewoznika.FedExZwrotPalet);
            ret.PowiadomieniaSms = sprawdz.WezEnum<ModelSTD.PRZEWOZNIK.FEDEX.ENUMS.RodzajPowiadomieniaFedEx>(IdPolaPrzewoznika.FedExSerwisSms);
            ret.Telefon = sprawdz.WezBool(IdPolaPrzewoznika.FedexUslugiTelefon);
            ret.PowiadomieniaEmail = sprawdz.WezEnum<ModelSTD.PRZEWOZNIK.FEDEX.ENUMS.RodzajPowiadomieniaFedEx>(IdPolaPrzewoznika.FedExSerwisEmail);
            ret.Rozladunek = sprawdz.WezBool(IdPolaPrzewoznika.FedExRozladunek);
            ret.Zaladunek = sprawdz.WezBool(IdPolaPrzewoznika.FedExZaladunek);
            ret.ZniesienieNad = sprawdz.WezBool(IdPolaPrzewoznika.FedExZniesienie);
            ret.Wniesienie = sprawdz.WezBool(IdPolaPrzewoznika.FedExWniesienie);
            // A new restriction object is created here so the three settings below can be filled
            // without a null check.
            ret.Zastrzezenie = new ModelSTD.PRZEWOZNIK.FEDEX.ZastrzezenieDoreczenia();
            ret.Zastrzezenie.NaDzien = sprawdz.WezEnum<ModelSTD.PRZEWOZNIK.FEDEX.ENUMS.ZastrzezenieDoreczeniaNaDzien>(IdPolaPrzewoznika.FedExZastrzezeneiNaDzien);
            // An unset value (0) is replaced by Brak, so the delivery restriction never goes out
            // unset; the same holds for the two settings below.
            if (ret.Zastrzezenie.NaDzien == 0)
                ret.Zastrzezenie.NaDzien = ModelSTD.PRZEWOZNIK.FEDEX.ENUMS.ZastrzezenieDoreczeniaNaDzien.Brak;
            ret.Zastrzezenie.DoGodziny = sprawdz.WezEnum<ModelSTD.PRZEWOZNIK.FEDEX.ENUMS.ZastrzezenieDoreczeniaDoGodz>(IdPolaPrzewoznika.FedExZastrzezeneiDoGodziny);
            if (ret.Zastrzezenie.DoGodziny == 0)
                ret.Zastrzezenie.DoGodziny = ModelSTD.PRZEWOZNIK.FEDEX.ENUMS.ZastrzezenieDoreczeniaDoGodz.Brak;
            ret.Zastrzezenie.NaGodzine = sprawdz.WezEnum<ModelSTD.PRZEWOZNIK.FEDEX.ENUMS.ZastrzezenieDoreczeniaNaGodz>(IdPolaPrzewoznika.FedExZastrzezeneiNaGodzine);
            if (ret.Zastrzezenie.NaGodzine == 0)
                ret.Zastrzezenie.NaGodzine = ModelSTD.PRZEWOZNIK.FEDEX.ENUMS.ZastrzezenieDoreczeniaNaGodz.Brak;

            return ret;
        }

        /// <summary>
        /// Builds the list of packages. A null or empty input gives an empty list and adds no
        /// error. Each source entry is expanded into Liczba identical records; for example, entries
        /// with Liczba 2 and 3 give five records.
        /// </summary>
        private static List<ModelSTD.PRZEWOZNIK.FEDEX.RekordPaczkiFedEx> GetPaczki(List<OdczytaneParametryPaczki> parametry, ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY.IBledyPrzetwarzaniaKontener bledyPrzetwarzania, SprawdzService sprawdz)
        {
            if (parametry == null || parametry.Any() == false)
            {
                return new List<ModelSTD.PRZEWOZNIK.FEDEX.RekordPaczkiFedEx>();
            }

            List<ModelSTD.PRZEWOZNIK.FEDEX.RekordPaczkiFedEx> ret = new List<ModelSTD.PRZEWOZNIK.FEDEX.RekordPaczkiFedEx>();

            for (int i = 0; i < parametry.Count; i++)
            {
                OdczytaneParametryPaczki paczka = parametry[i];

                // A count below 1 adds one error naming the count, and that entry is skipped. The
                // remaining entries are still processed.
                if (paczka.Liczba < 1)
                {
                    bledyPrzetwarzania.Add(string.Format("Nieprawidłowa liczba podpaczek dla paczki FedEx: {0}", paczka.Liczba));
                }
                else
                {
                    for (int j = 0; j < paczka.Liczba; j++)
                    {
                        ModelSTD.PRZEWOZNIK.FEDEX.RekordPaczkiFedEx zestaw = new ModelSTD.PRZEWOZNIK.FEDEX.RekordPaczkiFedEx();

                        zestaw.IdListu = 0;
                        zestaw.NumerPodpaczki = string.Empty;
                        // Field lookups use the entry index i, not j, so all copies made from one
                        // entry share the same external number and shape flag.
                        zestaw.NumerZewnetrzny = sprawdz.GetTekst(IdPolaPrzewoznika.FedExPaczkaNumerZewnetrzny, i);
                        zestaw.CzyKsztalt = sprawdz.WezBool(IdPolaPrzewoznika.FedExPaczkaKsztalt, i);
                        // Each dimension is passed through Zaokraglanie.WGoreDoCalkowitej; weight
                        // is copied unchanged.
                        zestaw.Dlugosc = Zaokraglanie.WGoreDoCalkowitej(paczka.Dlugosc);
                        zestaw.Szerokosc = Zaokraglanie.WGoreDoCalkowitej(paczka.Szerokosc);
                        zestaw.Wysokosc = Zaokraglanie.WGoreDoCalkowitej(paczka.Wysokosc);
                        // The package kind comes from the source text, not a carrier field; the
                        // label and entry index are passed along with the text to WezEnum.
                        zestaw.Rodzaj = sprawdz.WezEnum<ModelSTD.PRZEWOZNIK.FEDEX.ENUMS.RodzajPaczki>(paczka.Rodzaj, "Rodzaj paczki", i);
                        zestaw.Waga = paczka.Waga;

                        ret.Add(zestaw);
                    }
                }
            }


            return ret;
        }
    }
}
