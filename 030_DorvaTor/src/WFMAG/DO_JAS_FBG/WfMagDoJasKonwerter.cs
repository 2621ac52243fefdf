/*
 * Builds a single JAS FBG consignment (ListJas) from one WF-MAG document by combining document
 * data, saved settings and the JAS account. Konwertuj sets fixed values: the JasFbg export method
 * and freight paid by the recipient. It fills cash on delivery from the document amount and the
 * bank details from settings, takes the loading place from the account, and maps the unloading
 * place from the document's delivery address. One AtrybutyWfMagService instance is created per
 * call and shared with GetPaczki for reading attribute values. Dispatch and delivery dates are
 * computed from the local date at the moment of conversion.
 */
using System;
using System.Collections.Generic;

using DorvaTor.ModelSTD.PRZEWOZNIK.JAS;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.WFMAG.MODEL.ADRESY;
using DorvaTor.WFMAG.MODEL.ATRYBUTY;


namespace DorvaTor.WFMAG.DO_JAS_FBG
{
    class WfMagDoJasKonwerter
    {
        /// <summary>
        /// The result depends on when it runs, because both dates are based on DateTime.Today
        /// rather than on any date in the document.
        /// </summary>
        public static ListJas Konwertuj(DokumentWfMag dokument, WfMagDoJasUstawienia ustawienia, KontoJas konto)
        {
            AtrybutyWfMagService atrybutyWfMag = new AtrybutyWfMagService();

            ListJas jas = new ListJas();

            jas.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);

            jas.MetodaEksportu = ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.JasFbg;

            jas.FrachtOplaca = ModelSTD.PRZEWOZNIK.JAS.ENUMS.PlatnikJasEnum.Odbiorca;

            jas.Pobranie = new PobranieJas();
            jas.Pobranie.Kwota = dokument.KwotaPobrania;
            jas.Pobranie.NazwaBanku = ustawienia.NazwaBanku;
            jas.Pobranie.NumerKonta = ustawienia.NumerKonta;

            // The loading place is the one configured on the account, not taken from the document.
            jas.MiejsceZaladunku = konto.MiejsceZaladunku.KlonujSerializujac<KontrahentJas>();

            jas.MiejsceRozladunku = GetMiejsceRozladunku(dokument);

            // The recipient is left as an empty contractor; the delivery address data goes only
            // into MiejsceRozladunku.
            jas.Odbiorca = new KontrahentJas();

            jas.DataNadania = DateTime.Today;
            jas.GodzinaNadania = ustawienia.GodzinaNadania;

            // For example, with DniNaDostawe equal to 2 and a run on a Monday, the delivery date
            // is Wednesday; weekends are not skipped.
            jas.DataDoreczenia = DateTime.Today.AddDays(ustawienia.DniNaDostawe);
            jas.GodzinaDoreczenia = ustawienia.GodzinaDoreczenia;

            // Remarks and goods type are read from whichever document attributes were chosen in
            // settings, not from fixed document fields.
            jas.Uwagi = atrybutyWfMag.GetTekst(dokument, ustawienia.Uwagi);
            jas.RodzajTowarow = atrybutyWfMag.GetTekst(dokument, ustawienia.RodzajTowarow);

            jas.Paczki = GetPaczki(dokument, ustawienia, atrybutyWfMag);
            jas.Uslugi = GetUslugi(ustawienia);

            return jas;
        }

        /// <summary>
        /// Always returns a list with exactly one parcel. Weight and package count come from
        /// document attributes read as integers, while the dimensions are fixed values from
        /// settings.
        /// </summary>
        private static List<PaczkaJas> GetPaczki(DokumentWfMag dokument, WfMagDoJasUstawienia ustawienia, AtrybutyWfMagService atrybuty)
        {
            List<PaczkaJas> paczki = new List<PaczkaJas>();

            PaczkaJas paczka = new PaczkaJas();

            paczka.Typ = ustawienia.TypPaczki;

            paczka.Waga = atrybuty.GetCalkowita(dokument, ustawienia.Waga);
            paczka.Dlugosc = ustawienia.Dlugosc;
            paczka.Szerokosc = ustawienia.Szerokosc;
            paczka.Wysokosc = ustawienia.Wysokosc;
            paczka.LiczbaOpakowan = atrybuty.GetCalkowita(dokument, ustawienia.LiczbaOpakowan);

            paczki.Add(paczka);

            return paczki;
        }

        private static UslugiJas GetUslugi(WfMagDoJasUstawienia ustawienia)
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
        /// For the name, a company "Firma A" with recipient "Dział B" gives "Firma A Dział B"; a
        /// blank or whitespace recipient name leaves just the company name.
        /// </summary>
        private static KontrahentJas GetMiejsceRozladunku(DokumentWfMag dokument)
        {
            WyznaczonyAdresDostawyWfMag miejsceRozladunku = dokument.MiejsceDostawy;

            KontrahentJas kp = new KontrahentJas();

            kp.Nazwa = miejsceRozladunku.NazwaFirmy;
            if (!string.IsNullOrWhiteSpace(miejsceRozladunku.NazwaOdbiorcy))
                kp.Nazwa += " " + miejsceRozladunku.NazwaOdbiorcy;
            kp.NIP = string.Empty;

            // The phone number serves both as the contact and as the phone, since the address
            // supplies no separate contact person.
            kp.Kontakt = miejsceRozladunku.Telefon;
            kp.Telefon = miejsceRozladunku.Telefon;
            kp.Email = miejsceRozladunku.Email;

            kp.KodPocztowy = miejsceRozladunku.KodPocztowy;
            kp.Miasto = miejsceRozladunku.Miejscowosc;
            // The whole street-and-number line goes into Ulica, which is why house and flat
            // numbers are left empty.
            kp.Ulica = miejsceRozladunku.UlicaNrDom;
            kp.NumerDomu = string.Empty;
            kp.NumerLokalu = string.Empty;

            return kp;
        }
    }
}
