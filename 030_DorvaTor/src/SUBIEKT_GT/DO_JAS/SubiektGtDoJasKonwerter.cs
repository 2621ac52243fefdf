using System;
using System.Collections.Generic;

using DorvaTor.ModelSTD.PRZEWOZNIK.JAS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;

namespace DorvaTor.SUBIEKT_GT.DO_JAS
{
    /// <summary>
    /// Builds a JAS FBG waybill from one Subiekt GT document, as the WF-Mag converter does: the
    /// receiver pays the freight, the consignee is left empty and the delivery address is the
    /// unloading place; texts, weight and package count come from the document's attributes.
    /// </summary>
    class SubiektGtDoJasKonwerter
    {
        public static ListJas Konwertuj(DokumentSubiektGT dokument, SubiektGtDoJasUstawienia ustawienia, KontoJas konto)
        {
            var atrybuty = new AtrybutySubiektGtService();

            var jas = new ListJas();
            jas.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            jas.MetodaEksportu = ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.JasFbg;
            jas.FrachtOplaca = ModelSTD.PRZEWOZNIK.JAS.ENUMS.PlatnikJasEnum.Odbiorca;

            jas.Pobranie = new PobranieJas();
            jas.Pobranie.Kwota = dokument.KwotaPobrania;
            jas.Pobranie.NazwaBanku = ustawienia.NazwaBanku;
            jas.Pobranie.NumerKonta = ustawienia.NumerKonta;

            // The loading place is cloned from the account, so changes to the waybill do not reach
            // the account settings.
            jas.MiejsceZaladunku = konto.MiejsceZaladunku.KlonujSerializujac<KontrahentJas>();
            jas.MiejsceRozladunku = GetMiejsceRozladunku(dokument);
            jas.Odbiorca = new KontrahentJas();

            jas.DataNadania = DateTime.Today;
            jas.GodzinaNadania = ustawienia.GodzinaNadania;
            // Delivery date is counted from today, not from the document.
            jas.DataDoreczenia = DateTime.Today.AddDays(ustawienia.DniNaDostawe);
            jas.GodzinaDoreczenia = ustawienia.GodzinaDoreczenia;

            jas.Uwagi = atrybuty.GetTekst(dokument, ustawienia.Uwagi);
            jas.RodzajTowarow = atrybuty.GetTekst(dokument, ustawienia.RodzajTowarow);

            jas.Paczki = GetPaczki(dokument, ustawienia, atrybuty);
            jas.Uslugi = GetUslugi(ustawienia);

            return jas;
        }

        /// <summary>
        /// Always one package entry: the package count goes into LiczbaOpakowan, the dimensions come
        /// from the settings.
        /// </summary>
        private static List<PaczkaJas> GetPaczki(DokumentSubiektGT dokument, SubiektGtDoJasUstawienia ustawienia, AtrybutySubiektGtService atrybuty)
        {
            var paczka = new PaczkaJas();
            paczka.Typ = ustawienia.TypPaczki;
            paczka.Waga = atrybuty.GetCalkowita(dokument, ustawienia.Waga);
            paczka.Dlugosc = ustawienia.Dlugosc;
            paczka.Szerokosc = ustawienia.Szerokosc;
            paczka.Wysokosc = ustawienia.Wysokosc;
            paczka.LiczbaOpakowan = atrybuty.GetCalkowita(dokument, ustawienia.LiczbaOpakowan);
            return new List<PaczkaJas>() { paczka };
        }

        private static UslugiJas GetUslugi(SubiektGtDoJasUstawienia ustawienia)
        {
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
        /// The unloading place is the document's delivery address; the phone fills both the contact
        /// and the phone, the tax number is sent empty.
        /// </summary>
        private static KontrahentJas GetMiejsceRozladunku(DokumentSubiektGT dokument)
        {
            var adres = dokument.AdresDostawy;
            return new KontrahentJas()
            {
                Nazwa = adres.Nazwa,
                NIP = string.Empty,
                Kontakt = adres.Telefon,
                Telefon = adres.Telefon,
                Email = adres.Email,
                KodPocztowy = adres.KodPocztowy,
                Miasto = adres.Miasto,
                Ulica = adres.Ulica,
                NumerDomu = adres.NumerDomu,
                NumerLokalu = adres.NumerLokalu
            };
        }
    }
}
