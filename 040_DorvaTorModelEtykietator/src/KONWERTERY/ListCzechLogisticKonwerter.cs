/*
 * Builds a Czech Logistic shipment from parameters read from the source. The recipient comes from
 * the source address, the reference numbers and point ids from carrier fields read through one
 * SprawdzService, and the amounts and parcel totals from the source parameters. Missing parcel
 * data is added to the shared error container instead of stopping the build, so a list is always
 * returned.
 */
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using System.Linq;

namespace DorvaTor.Model.Etykietator.KONWERTERY
{
    public static class ListCzechLogisticKonwerter
    {
        public static ListCzechLogistic GetList(OdczytaneParametryStaleZeZrodla parametry, KontoCzechLogistic kontoPelne, IZawartoscPola pola, IBledyPrzetwarzaniaKontener bledyPrzetwarzania, MetodaEksportuEnum metoda)
        {
            SprawdzService sprawdz = new SprawdzService(pola, kontoPelne, bledyPrzetwarzania, metoda);

            ListCzechLogistic list = new ListCzechLogistic();
            // The source import date is stored here, whereas the Eurohermes converter stores the
            // current time.
            list.ZapiszDaneZrodla(parametry.GetDaneZrodla(), parametry.DataImportu, kontoPelne);
            list.MetodaEksportu = metoda;
            list.Odbiorca = GetOdbiorca(parametry.Odbiorca);
            list.NumerZbioru = sprawdz.GetTekst(IdPolaPrzewoznika.CzechLogisticNumerZbioru);
            list.NumerReferencyjny = sprawdz.GetTekst(IdPolaPrzewoznika.CzechLogisticNumerReferencyjny);
            list.NumerZewnetrzny = sprawdz.GetTekst(IdPolaPrzewoznika.CzechLogisticNumerZewnetrzny);
            list.DokumentWz = sprawdz.GetTekst(IdPolaPrzewoznika.CzechLogisticNumerWz);
            list.KwotaPobrania = parametry.Parametry.KwotaPobrania;
            list.KwotaUbezpieczenia = parametry.Parametry.KwotaUbezpieczenia;

            if (parametry.CzySaPaczki())
            {
                // The parcel type is read only for methods other than CzechLogistic, and only from
                // the first parcel's Rodzaj.
                if (metoda != MetodaEksportuEnum.CzechLogistic)
                {
                    list.TypPaczki = sprawdz.WezEnum<TypPaczkiCzechLogistic>(parametry.Paczki[0].Rodzaj, "Rodzaj paczki", 0);
                }
                // The totals cover every parcel entry, with weight taken per entry times its
                // count: entries (Liczba 2, Waga 3) and (Liczba 1, Waga 5) give LiczbaPaczek 3 and
                // Waga 11.
                list.LiczbaPaczek = parametry.Paczki.Sum(x => x.Liczba);
                list.Waga = parametry.Paczki.Sum(x => x.Waga * x.Liczba);
            }
            else
            {
                // Without parcels the count, weight and type stay unset, but the remaining fields
                // are still filled.
                bledyPrzetwarzania.Add("Nie odczytano danych o paczkach.");
            }
            list.IdPunktuNadania = sprawdz.GetTekst(IdPolaPrzewoznika.CzechLogisticIdPunktuNadania);
            list.IdBiuraOdbioru = sprawdz.GetTekst(IdPolaPrzewoznika.CzechLogisticIdBiuraOdbioru);
            list.IdPunktuGeis = sprawdz.GetTekst(IdPolaPrzewoznika.CzechLogisticIdPunktuGeis);

            return list;
        }

        private static OdbiorcaCzechLogistic GetOdbiorca(OdczytanyAdresOdbiorcyZeZrodla parametry)
        {
            OdbiorcaCzechLogistic odbiorca = new OdbiorcaCzechLogistic();

            odbiorca.Telefon = parametry.Telefon;
            odbiorca.Email = parametry.Email;

            odbiorca.Nazwa = parametry.Nazwa;

            // The name is built from Nazwa, then the surname, then the first name, each added with
            // a leading space only when it is not blank: Nazwa X, Nazwisko Y and Imie Z give "X Y
            // Z".
            if (string.IsNullOrWhiteSpace(parametry.Nazwisko) == false)
            {
                odbiorca.Nazwa += $" {parametry.Nazwisko}";
            }
            if (string.IsNullOrWhiteSpace(parametry.Imie) == false)
            {
                odbiorca.Nazwa += $" {parametry.Imie}";
            }
            odbiorca.KodKraju = parametry.KodKraju;
            odbiorca.Region = parametry.Region;
            odbiorca.KodPocztowy = parametry.KodPocztowy;
            odbiorca.Miasto = parametry.Miejscowosc;
            odbiorca.Ulica = parametry.Ulica;
            odbiorca.NumerDomu = parametry.NumerDomu;

            // The flat number is appended to the house number, so 12 and 3 give "12 3"; a blank
            // flat number leaves NumerDomu unchanged.
            if (string.IsNullOrWhiteSpace(parametry.NumerLokalu) == false)
            {
                odbiorca.NumerDomu += $" {parametry.NumerLokalu}";
            }

            return odbiorca;
        }
    }
}
