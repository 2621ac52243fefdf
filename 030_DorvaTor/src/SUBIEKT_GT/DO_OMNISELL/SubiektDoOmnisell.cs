using DorvaTor.Model.PRZEWOZNIK.OMNISELL;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.MODEL;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.DO_OMNISELL
{
    /// <summary>
    /// Converts one Subiekt GT document into an Omnisell (DHL) label, as the Sello and WF-Mag
    /// converters do, using the given settings and account.
    /// </summary>
    public class SubiektDoOmnisell
    {
        public static ListOmnisell Konwertuj(DokumentSubiektGT dokument, SubiektDoOmnisellUstawienia ustawienia, KontoOmnisell konto)
        {
            ListOmnisell list = new ListOmnisell();
            // ID 0 marks a label that has not been saved yet.
            list.ID = 0;
            list.MetodaEksportu = MetodaEksportuEnum.OmnisellDhl;
            list.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            list.Identyfikator = dokument.ID.ToString();
            list.Identyfikator2 = string.Empty;
            list.NumerReferencyjny = GetNumerRef(dokument, ustawienia);
            // A new label always starts with no reservation and always uses the same carrier.
            list.Stan = Model.PRZEWOZNIK.OMNISELL.ENUMS.StanListuOmnisell.PrzygotowanyWOmnisell;
            list.Dostawca = Model.PRZEWOZNIK.OMNISELL.ENUMS.DostawcaOmnisell.DHL;
            list.Nadawca = konto.Nadawca;
            list.Odbiorca = GetOdbiorca(dokument);
            list.Paczka = GetPaczka(dokument, ustawienia);
            return list;
        }

        /// <summary>
        /// Joins the enabled numbers with "; " in a fixed order: full, source, final, original.
        /// </summary>
        private static string GetNumerRef(DokumentSubiektGT dokument, SubiektDoOmnisellUstawienia ustawienia)
        {
            List<string> parametry = new List<string>();
            if (ustawienia.DodajNumerDokumentuDoRef)
                parametry.Add(dokument.NumerPelny);
            if (ustawienia.DodajNumerZrodlowyDoRef)
                parametry.Add(dokument.NumerZrodlowy);
            if (ustawienia.DodajNumerKoncowyDoRef)
                parametry.Add(dokument.NumerKoncowy);
            if (ustawienia.DodajNumerOryginalnyDoRef)
                parametry.Add(dokument.NumerOryginalu);
            return Laczenie.ZlaczStringi(parametry, "; ");
        }

        private static PodpaczkaOmnisell GetPaczka(DokumentSubiektGT dokument, SubiektDoOmnisellUstawienia ustawienia)
        {
            PodpaczkaOmnisell paczka = new PodpaczkaOmnisell();
            paczka.Typ = ustawienia.DomyslnyTypPaczki;
            // The document weight only when the settings ask for it, otherwise the default weight;
            // dimensions and the oversize flag always come from the settings.
            paczka.Waga = ustawienia.WagaZDokumentu ? dokument.WagaPozycji : ustawienia.DomyslnaWaga;
            paczka.Dlugosc = ustawienia.DomyslnaDlugosc;
            paczka.Szerokosc = ustawienia.DomyslnaSzerokosc;
            paczka.Wysokosc = ustawienia.DomyslnaWysookosc;
            paczka.Nadgabaryt = ustawienia.DomysllnieNadgabaryt;
            return paczka;
        }

        /// <summary>
        /// The recipient from the delivery address: a private person is sent under the recipient's
        /// surname and first name, a company under the address name.
        /// </summary>
        private static OdbiorcaOmnisell GetOdbiorca(DokumentSubiektGT dokument)
        {
            OdbiorcaOmnisell odbiorca = new OdbiorcaOmnisell();
            var adres = dokument.AdresDostawy;
            odbiorca.CzyFirma = dokument.CzyAdresDostawyFirmowy;
            if (odbiorca.CzyFirma)
            {
                odbiorca.NazwaFirmy = adres.Nazwa;
            }
            else
            {
                odbiorca.Nazwisko = !string.IsNullOrWhiteSpace(dokument.NazwiskoOdbiorcy) ? dokument.NazwiskoOdbiorcy : adres.Nazwa;
                // Without a first name the whole name stands in the surname and the first name is a dot.
                odbiorca.Imie = !string.IsNullOrWhiteSpace(dokument.ImieOdbiorcy) ? dokument.ImieOdbiorcy : ".";
            }
            odbiorca.KodKraju = adres.KodKraju;
            odbiorca.KodPocztowy = adres.KodPocztowy;
            odbiorca.Miejscowosc = adres.Miasto;
            odbiorca.Ulica = adres.Ulica;
            odbiorca.NumerDomu = adres.NumerDomu;
            odbiorca.NumerLokalu = adres.NumerLokalu;
            odbiorca.Telefon = adres.Telefon;
            odbiorca.Email = adres.Email;
            odbiorca.Region = string.Empty;
            return odbiorca;
        }
    }
}
