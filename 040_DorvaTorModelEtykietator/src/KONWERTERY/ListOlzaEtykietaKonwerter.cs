/*
 * Builds a shipment list for an Olza account from a source document's fixed parameters in a single
 * static call, reading carrier-specific fields through a SprawdzService created for that call. The
 * whole shipment is one record. Parcels are reduced to a total weight and count, and service
 * switches are read at index 0. The recipient combines the source address with a pickup-point code
 * from a carrier field.
 */
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.OLZA;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.Etykietator.KONWERTERY
{
    public static class ListOlzaEtykietaKonwerter
    {
        public static ListOlza GetList(OdczytaneParametryStaleZeZrodla parametry, KontoOlza kontoPelne, IZawartoscPola pola, IBledyPrzetwarzaniaKontener bledyPrzetwarzania, 
            MetodaEksportuEnum metoda)
        {
            var sprawdz = new SprawdzService(pola, kontoPelne, bledyPrzetwarzania, metoda);

            var res = new ListOlza();

            res.ZapiszDaneZrodla(parametry.GetDaneZrodla(), parametry.DataImportu, kontoPelne);
            res.MetodaEksportu = metoda;
            // The shipment type is an Olza enum read from a carrier field, and the sender is
            // always taken from the account.
            res.TypPrzesylki = sprawdz.WezEnum<TypPrzesylkiOlza>(IdPolaPrzewoznika.OlzaLogisticTypPrzesylki);
            res.Nadawca = kontoPelne.Nadawca.KlonujSerializujac();
            res.Odbiorca = GetOdbiorca(parametry.Odbiorca, sprawdz);
            res.SaturdaySat = sprawdz.WezBool(IdPolaPrzewoznika.OlzaLogisticSaturdaySat, 0);
            res.AwizacjaSm2 = sprawdz.GetTekst(IdPolaPrzewoznika.OlzaLogisticAwizacjaSm2);
            res.ExpressT12 = sprawdz.WezBool(IdPolaPrzewoznika.OlzaLogisticExpressT12, 0);
            res.ExchangeXS = sprawdz.WezBool(IdPolaPrzewoznika.OlzaLogisticExchangeXS, 0);
            res.Delivery12S12 = sprawdz.WezBool(IdPolaPrzewoznika.OlzaLogisticDelivery12S12, 0);
            res.Delivery10S10 = sprawdz.WezBool(IdPolaPrzewoznika.OlzaLogisticDelivery10S10, 0);
            // Insurance, cash on delivery and the description come from the source parameters,
            // while the COD reference is a carrier field.
            res.Ubezpieczenie = parametry.Parametry.KwotaUbezpieczenia;
            res.KwotaPobrania = parametry.Parametry.KwotaPobrania;
            res.ReferencjaPobrania = sprawdz.GetTekst(IdPolaPrzewoznika.OlzaLogisticReferencjaPobrania);
            res.WagaPaczek = parametry.Paczki.GetLacznaWaga();
            res.LiczbaPaczek = parametry.Paczki.GetLiczbaPaczek();
            res.PalletDelivery = sprawdz.WezBool(IdPolaPrzewoznika.OlzaLogisticPalletDelivery, 0);
            res.PaczkaGabarytowaCsp = sprawdz.WezBool(IdPolaPrzewoznika.OlzaLogisticPaczkaGabarytowaCsp, 0);
            res.OpisPrzesylki = parametry.Parametry.OpisZawartosci;
            res.NumerReferencyjny = sprawdz.GetTekst(IdPolaPrzewoznika.OlzaLogisticNumerReferencyjny);
            // A blank or whitespace-only carrier reference falls back to the source object number,
            // so the list has a reference whenever NumerObiektu has one.
            if (string.IsNullOrWhiteSpace(res.NumerReferencyjny))
            {
                res.NumerReferencyjny = parametry.Parametry.NumerObiektu;
            }

            return res;
        }

        private static OdbiorcaOlza GetOdbiorca(OdczytanyAdresOdbiorcyZeZrodla parametry, SprawdzService sprawdz)
        {
            var res = new OdbiorcaOlza();

            // When the source has a company name, it fills both Imie and Nazwisko; otherwise the
            // person's own first and last names are used. IsNullOrEmpty is the test, so a
            // whitespace-only name still counts as present.
            if (!string.IsNullOrEmpty(parametry.Nazwa))
            {
                res.Imie = parametry.Nazwa;
                res.Nazwisko = parametry.Nazwa;
            }
            else
            {
                res.Imie = parametry.Imie;
                res.Nazwisko = parametry.Nazwisko;
            }
            // The contact person comes from GetImieNazwisko in both branches, even when a company
            // name filled Imie and Nazwisko.
            res.OsobaKontaktowa = parametry.GetImieNazwisko();

            res.KodKraju = parametry.KodKraju;
            res.KodPocztowy = parametry.KodPocztowy;
            res.Miasto = parametry.Miejscowosc;
            res.Adres = parametry.GetUlicaNumerDomu();
            res.Region = parametry.Region;
            res.Email = parametry.Email;
            res.Telefon = parametry.Telefon;

            res.KodPunktu = sprawdz.GetTekst(IdPolaPrzewoznika.OlzaLogisticKodPunktuOdbioru);

            return res;
        }             
    }
}
