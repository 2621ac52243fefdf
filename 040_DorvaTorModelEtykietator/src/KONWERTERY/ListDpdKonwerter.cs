/*
 * Builds a DPD list from the source parameters in one static pass. Shipment data comes from the
 * DPD account, the recipient and the carrier fields, and GetPodpaczki expands each package record
 * into subpackages. A SprawdzService is created per call from the field contents, the account and
 * the error container, and it is passed into GetPodpaczki so package-level fields are read through
 * the same instance. Unlike the DHL converter, the sender and the recipient are spread into flat
 * Nadawca and Odbiorca fields rather than contact objects.
 */
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.Etykietator.KONWERTERY
{
    public static class ListDpdKonwerter
    {
        public static ListDPD GetList(OdczytaneParametryStaleZeZrodla parametry, KontoDPD konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania, IZawartoscPola pola)
        {
            ListDPD list = new ListDPD();
            list.ZapiszDaneZrodla(parametry.GetDaneZrodla(), System.DateTime.Now, konto);
            list.MetodaEksportu = MetodaEksportuEnum.DPD;

            // This must come after MetodaEksportu is set, because the service takes its method
            // from list.MetodaEksportu. Moving it higher would hand the service the list's default
            // value.
            SprawdzService sprawdz = new SprawdzService(pola, konto, bledyPrzetwarzania, list.MetodaEksportu);

            // Every new list gets DateTime.MinValue for its export and closing dates and 0 for
            // IdDPD.
            list.DataEksportu = System.DateTime.MinValue;
            list.DataZamkniecia = System.DateTime.MinValue;
            list.Podpaczki = GetPodpaczki(parametry.Paczki, bledyPrzetwarzania, sprawdz);
            list.IdDPD = 0;
            list.NadawcaFid = konto.Fid;
            list.NadawcaNazwaFirmy = konto.NazwaFirmy;
            list.NadawcaNazwisko = konto.Nazwisko;
            list.NadawcaKodKraju = konto.KodKraju;
            list.NadawcaKodPocztowy = konto.KodPocztowy;
            list.NadawcaAdres = konto.Adres;
            list.NadawcaMiasto = konto.Miasto;
            list.NadawcaTelefon = konto.NumerTelefonu;
            list.NadawcaEmail = konto.Email;
            list.NumerReferencyjny1 = sprawdz.GetTekst(IdPolaPrzewoznika.DpdNumerReferencyjny1);
            list.NumerReferencyjny2 = sprawdz.GetTekst(IdPolaPrzewoznika.DpdNumerReferencyjny2);
            list.NumerReferencyjny3 = sprawdz.GetTekst(IdPolaPrzewoznika.DpdNumerReferencyjny3);
            list.OdbiorcaNazwaFirmy = parametry.Odbiorca.Nazwa;
            list.OdbiorcaNazwisko = parametry.Odbiorca.Nazwisko;
            // The first name is appended to the surname, so Nazwisko "X" with Imie "Y" gives "X
            // Y". The company name stays in OdbiorcaNazwaFirmy.
            if (!string.IsNullOrWhiteSpace(parametry.Odbiorca.Imie))
                list.OdbiorcaNazwisko += " " + parametry.Odbiorca.Imie;
            list.OdbiorcaKodKraju = parametry.Odbiorca.KodKraju;
            list.OdbiorcaKodPocztowy = parametry.Odbiorca.KodPocztowy;
            list.OdbiorcaMiasto = parametry.Odbiorca.Miejscowosc;
            // Street, house number and flat number are merged into one address string by
            // StringUtils.GetUlicaZNumerem.
            list.OdbiorcaAdres = StringUtils.GetUlicaZNumerem(parametry.Odbiorca.Ulica, parametry.Odbiorca.NumerDomu, parametry.Odbiorca.NumerLokalu);
            list.OdbiorcaEmail = parametry.Odbiorca.Email;
            list.OdbiorcaTelefon = parametry.Odbiorca.Telefon;
            list.KwotaPobrania = parametry.Parametry.KwotaPobrania;
            list.KwotaUbezpieczenia = parametry.Parametry.KwotaUbezpieczenia;
            list.OdbiorWlasny = sprawdz.WezEnum<OdbiorWlasny>(IdPolaPrzewoznika.DpdOdbiorWlasny);
            list.DoRakWlasnych = sprawdz.WezBool(IdPolaPrzewoznika.DpdDoRakWlasnych);
            list.ZwrotDokumentow = sprawdz.WezBool(IdPolaPrzewoznika.DpdZwrotDokumentow);
            list.DoreczenieDoOsobyFizycznej = sprawdz.WezBool(IdPolaPrzewoznika.DpdDorDoOsobyFizycznej);
            list.PaczkaDox = sprawdz.WezBool(IdPolaPrzewoznika.DpdPaczkaDox);
            list.UslugaWniesienia = sprawdz.WezBool(IdPolaPrzewoznika.DpdWniesienie);
            list.DoreczenieWSobote = sprawdz.WezBool(IdPolaPrzewoznika.DpdDorWSobote);
            list.PrzesylkaZwrotna = sprawdz.WezBool(IdPolaPrzewoznika.DpdPrzesylkaZwrotna);
            list.UslugaDoreczenia = sprawdz.WezEnum<ZastrzDoreczeniaDpdEnum>(IdPolaPrzewoznika.DpdZastrzDoreczenia);

            return list;
        }

        /// <summary>
        /// Null or empty input gives an empty list and records no error, so a DPD list can have no
        /// subpackages. Each record yields Liczba subpackages. The text fields use the record index
        /// i, so all copies of one record get the same content description and customer data.
        /// </summary>
        public static List<PodpaczkaDPD> GetPodpaczki(List<OdczytaneParametryPaczki> parametry, IBledyPrzetwarzaniaKontener bledyPrzetwarzania, SprawdzService sprawdz)
        {
            List<PodpaczkaDPD> list = new List<PodpaczkaDPD>();
            if (parametry != null && parametry.Any())
            {
                for (int i = 0; i < parametry.Count; i++)
                {
                    OdczytaneParametryPaczki parametr = parametry[i];
                    for (int j = 0; j < parametr.Liczba; j++)
                    {
                        PodpaczkaDPD p = new PodpaczkaDPD();
                        // Weight is copied as read, while the three dimensions pass through
                        // WGoreDoCalkowitej.
                        p.Waga = parametr.Waga;
                        p.Dlugosc = parametr.Dlugosc.WGoreDoCalkowitej();
                        p.Szerokosc = parametr.Szerokosc.WGoreDoCalkowitej();
                        p.Wysokosc = parametr.Wysokosc.WGoreDoCalkowitej();
                        p.OpisZawartosci = sprawdz.GetTekst(IdPolaPrzewoznika.DpdPaczkaOpisZawartosci, i);
                        p.DaneKlienta1 = sprawdz.GetTekst(IdPolaPrzewoznika.DpdPaczkaDaneKlienta, i);
                        list.Add(p);
                    }
                }
            }
            return list;
        }
    }
}
