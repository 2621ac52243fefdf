/*
 * Maps one Allegro transaction record onto a flat DPD shipment list. Sender fields are copied one
 * by one from the DPD account, recipient fields from the buyer's address, and service flags
 * straight from the settings. Descriptions, references, insurance, weight and dimensions go
 * through helpers inherited from AllegroPrzetwarzanie, each given one settings entry and the
 * record. Every call returns a new list holding exactly one parcel.
 */
using DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.UTILS;
using System.Collections.Generic;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.DPD
{
    public class AllegroDoDpd : AllegroPrzetwarzanie
    {
        public static ListDPD Konwertuj(RekordTransakcjiAllegroRest dokument,
            AllegroDoDpdUstawienia ustawienia, KontoDPD konto)
        {
            ListDPD lista = new ListDPD();
            lista.ZapiszDaneZrodla(dokument.GetDaneObiektuEksportowalnego(), konto);
            lista.MetodaEksportu = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.AllegroDpd;
            lista.Podpaczki = GetPodpaczki(dokument, ustawienia);
            // IdDPD starts at zero on every newly converted list.
            lista.IdDPD = 0;
            lista.NadawcaFid = konto.Fid;
            lista.NadawcaNazwaFirmy = konto.NazwaFirmy;
            lista.NadawcaNazwisko = konto.Nazwisko;
            lista.NadawcaKodKraju = konto.KodKraju;
            lista.NadawcaKodPocztowy = konto.KodPocztowy;
            lista.NadawcaAdres = konto.Adres;
            lista.NadawcaMiasto = konto.Miasto;
            lista.NadawcaTelefon = konto.NumerTelefonu;
            lista.NadawcaEmail = konto.Email;
            // Each of the three reference numbers has its own OpisUstawienia, so they are
            // configured independently and may resolve differently for the same record.
            lista.NumerReferencyjny1 = GetOpis(ustawienia.Referencja1, dokument);
            lista.NumerReferencyjny2 = GetOpis(ustawienia.Referencja2, dokument);
            lista.NumerReferencyjny3 = GetOpis(ustawienia.Referencja3, dokument);
            AdresAllegroRest adres = dokument.Transakcja.AdresKupujacego;
            lista.OdbiorcaNazwaFirmy = adres.NazwaFirmy;
            // The recipient person name is the surname, a space, then the first name, in the same
            // order the DHL ParcelShop converter uses.
            lista.OdbiorcaNazwisko = adres.Nazwisko + " " + adres.Imie;
            lista.OdbiorcaKodKraju = adres.KodKraju;
            lista.OdbiorcaKodPocztowy = adres.KodPocztowy;
            lista.OdbiorcaMiasto = adres.Miejscowosc;
            lista.OdbiorcaAdres = adres.Ulica;
            lista.OdbiorcaEmail = dokument.Transakcja.EmailKupujacego;
            lista.OdbiorcaTelefon = adres.Telefon;
            // The COD amount is taken as already computed on the record, with no rounding applied
            // here.
            lista.KwotaPobrania = dokument.Wyznaczone.KwotaPobrania;
            lista.KwotaUbezpieczenia = GetUbezpieczenie(ustawienia.Ubezpieczenie, dokument);
            lista.OdbiorWlasny = ustawienia.OdbiorWlasny;
            lista.DoRakWlasnych = ustawienia.DoRakWlasnych;
            lista.ZwrotDokumentow = ustawienia.ZwrotDokumentow;
            lista.DoreczenieDoOsobyFizycznej = ustawienia.DoreczenieDoOsobyFizycznej;
            lista.PaczkaDox = ustawienia.PaczkaDox;
            lista.UslugaWniesienia = ustawienia.UslugaWniesienia;
            return lista;
        }

        /// <summary>
        /// Builds the single parcel. The three dimensions pass through
        /// Zaokraglanie.WGoreDoCalkowitej, while the weight from GetWaga is stored exactly as
        /// returned, unlike the DHL ParcelShop parcel, whose weight also passes through that
        /// rounding.
        /// </summary>
        private static List<PodpaczkaDPD> GetPodpaczki(RekordTransakcjiAllegroRest dokument,
            AllegroDoDpdUstawienia ustawienia)
        {
            List<PodpaczkaDPD> podpaczki = new List<PodpaczkaDPD>();
            PodpaczkaDPD podpaczka = new PodpaczkaDPD();
            var wymiary = GetWymiary(ustawienia.Wymiary, dokument);
            podpaczka.Dlugosc = Zaokraglanie.WGoreDoCalkowitej(wymiary.Dlugosc);
            podpaczka.Wysokosc = Zaokraglanie.WGoreDoCalkowitej(wymiary.Wysokosc);
            podpaczka.Szerokosc = Zaokraglanie.WGoreDoCalkowitej(wymiary.Szerokosc);
            podpaczka.Waga = GetWaga(ustawienia.Waga, dokument);
            podpaczka.OpisZawartosci = GetOpis(ustawienia.Opis, dokument);
            podpaczki.Add(podpaczka);
            return podpaczki;
        }
    }
}
