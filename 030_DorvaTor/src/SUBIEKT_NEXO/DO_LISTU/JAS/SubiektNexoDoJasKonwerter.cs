/*
 * Builds a JAS shipment (ListJas) from one Subiekt nexo document, the user's conversion settings
 * and the JAS account. Konwertuj records the source data first, then sets the fixed export method
 * and payer. It fills the cash on delivery, the loading place from the account and the unloading
 * place from the document's shipping address. It then adds the dates, the description texts, a
 * single parcel and the services. Private helpers each build one part of the shipment from the
 * document, the settings or both.
 */
using System;
using System.Collections.Generic;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.SubiektNexo.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.JAS
{
    class SubiektNexoDoJasKonwerter
    {
        /// <summary>
        /// Konwertuj
        /// </summary>
        public static ListJas Konwertuj(DokumentSubiektNexo dokument, SubiektNexoDoJasUstawienia ustawienia, KontoJas konto)
        {
            var listJas = new ListJas();
            // Source data, import date and account are stored before any other field, so every
            // later field is set on a shipment already tied to its source.
            listJas.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);

            // Export method and freight payer are fixed here and cannot be changed through the
            // settings.
            listJas.MetodaEksportu = MetodaEksportuEnum.JasFbg;
            listJas.FrachtOplaca = PlatnikJasEnum.Odbiorca;

            // Only the amount comes from the document; the bank name and account number come from
            // the settings, so every shipment uses the same bank details.
            listJas.Pobranie = new PobranieJas()
            {
                Kwota = dokument.KwotaPobrania,
                NazwaBanku = ustawienia.NazwaBanku,
                NumerKonta = ustawienia.NumerKonta
            };

            listJas.MiejsceZaladunku = konto.MiejsceZaladunku;

            // The unloading place is the document's shipping address, not the recipient.
            listJas.MiejsceRozladunku = GetMiejsceRozladunku(dokument, ustawienia);

            // The recipient is an empty KontrahentJas; none of its fields are filled here.
            listJas.Odbiorca = new KontrahentJas();

            //DATA_NADANIA
            listJas.DataNadania = DateTime.Today;
            // DateTime.Today has no time part, so the hour is a separate field taken from the
            // settings.
            listJas.GodzinaNadania = ustawienia.GodzinaNadania;

            //DATA_DORECZENIA
            listJas.DataDoreczenia = DateTime.Today.AddDays(ustawienia.DniNaDostawe);
            // The delivery date is today plus DniNaDostawe days, e.g. with 2 days a shipment
            // created on the 10th is due on the 12th.
            listJas.GodzinaDoreczenia = ustawienia.GodzinaDoreczenia;

            //UWAGI
            listJas.Uwagi = new OpisNexoService(ustawienia.Uwagi).Get(dokument);

            //RODZAJ_TOWARU
            listJas.RodzajTowarow = new OpisNexoService(ustawienia.RodzajTowarow).Get(dokument);

            //PACZKI
            listJas.Paczki = GetPaczki(dokument, ustawienia);

            //USLUGI
            listJas.Uslugi = GetUslugi(ustawienia);

            return listJas;
        }

        /// <summary>
        /// GetPaczki
        /// </summary>
        private static List<PaczkaJas> GetPaczki(DokumentSubiektNexo dokument, SubiektNexoDoJasUstawienia ustawienia)
        {
            // The list always holds exactly one parcel, whatever the document contains.
            var paczki = new List<PaczkaJas>();

            var paczkaJas = new PaczkaJas();

            //TYP_PACZKI
            paczkaJas.Typ = ustawienia.TypPaczki;

            //WAGA
            var wagaDokument = new WagaNexoService(ustawienia.DomyslnaWaga).Get(dokument);
            // WagaNexoService reads the weight from the document and is given DomyslnaWaga from
            // the settings; the result goes through WGoreDoCalkowitej before it is stored.
            paczkaJas.Waga = wagaDokument.WGoreDoCalkowitej();

            //WYMIARY
            var wymiaryDokument = new WymiaryNexoService(ustawienia.DomyslneWymiary).Get(dokument);
            // Each dimension goes through WGoreDoCalkowitej separately, with DomyslneWymiary from
            // the settings passed to WymiaryNexoService.
            paczkaJas.Dlugosc = wymiaryDokument.Dlugosc.WGoreDoCalkowitej();
            paczkaJas.Szerokosc = wymiaryDokument.Szerokosc.WGoreDoCalkowitej();
            paczkaJas.Wysokosc = wymiaryDokument.Wysokosc.WGoreDoCalkowitej();

            //LICZBA_OPAKOWAN
            paczkaJas.LiczbaOpakowan = ustawienia.LiczbaOpakowan;

            paczki.Add(paczkaJas);

            return paczki;
        }

        /// <summary>
        /// GetUslugi
        /// </summary>
        private static UslugiJas GetUslugi(SubiektNexoDoJasUstawienia ustawienia)
        {
            // Each service flag and the pallet return count are copied one to one from the
            // settings; nothing depends on the document.
            return new UslugiJas()
            {
                AwizacjaDostawy = ustawienia.AwizacjaDostawy,
                PowiadomieniaEmail = ustawienia.PowiadomieniaEmail,
                PowiadomienieSms = ustawienia.PowiadomienieSms,
                ZwrotPotwierdzonegoListu = ustawienia.ZwrotPotwierdzonegoListu,
                LiczbaPaletDoZwrotu = ustawienia.LiczbaPaletDoZwrotu
            };
        }

        /// <summary>
        /// GetMiejsceRozladunku
        /// </summary>
        private static KontrahentJas GetMiejsceRozladunku(DokumentSubiektNexo dokument, SubiektNexoDoJasUstawienia ustawienia)
        {
            // If the document has no shipping address, reading its fields throws a
            // NullReferenceException.
            var adresDostawyDokumentu = dokument.AdresDoWysylki;
            // NIP is always left empty, and the phone number fills both Kontakt and Telefon.
            return new KontrahentJas()
            {
                Nazwa = adresDostawyDokumentu.Nazwa,
                NIP = String.Empty,
                Kontakt = adresDostawyDokumentu.Telefon,
                Telefon = adresDostawyDokumentu.Telefon,
                Email = adresDostawyDokumentu.Email,
                KodPocztowy = adresDostawyDokumentu.KodPocztowy,
                Miasto = adresDostawyDokumentu.Miejscowosc,
                Ulica = adresDostawyDokumentu.Ulica,
                NumerDomu = adresDostawyDokumentu.NumerDomu,
                NumerLokalu = adresDostawyDokumentu.NumerLokalu
            };
        }

    }
}
