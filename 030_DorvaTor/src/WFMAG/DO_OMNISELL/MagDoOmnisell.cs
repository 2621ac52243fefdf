/*
 * Converts a WF-MAG document into an Omnisell shipment list with DHL as the carrier. Konwertuj
 * fills the list's identifiers, source data and state, and takes the sender from the Omnisell
 * account. GetOdbiorca builds the recipient from the document's delivery address, and GetPaczka
 * builds the parcel from the conversion settings. The result always has ID 0 and the state
 * "prepared in Omnisell".
 */
using DorvaTor.Model.PRZEWOZNIK.OMNISELL;
using DorvaTor.Model.PRZEWOZNIK.OMNISELL.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;

namespace DorvaTor.WFMAG.DO_OMNISELL
{
    public class MagDoOmnisell
    {
        public static ListOmnisell Konwertuj(DokumentWfMag dokument, MagDoOmnisellUstawienia ustawienia
            , KontoOmnisell konto
        )
        {
            var listOmnisell = new ListOmnisell();

            listOmnisell.ID = 0;
            listOmnisell.MetodaEksportu = MetodaEksportuEnum.OmnisellDhl;

            // The source data and the import date come from the document and are stored together
            // with the account they were converted for.
            listOmnisell.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);

            // The document ID becomes the text identifier. The second identifier is left empty,
            // and the document number serves as the reference number.
            listOmnisell.Identyfikator = dokument.ID.ToString();
            listOmnisell.Identyfikator2 = string.Empty;
            listOmnisell.NumerReferencyjny = dokument.Numer;


            listOmnisell.Stan = StanListuOmnisell.PrzygotowanyWOmnisell;
            listOmnisell.Dostawca = DostawcaOmnisell.DHL;

            listOmnisell.Nadawca = konto.Nadawca;
            listOmnisell.Odbiorca = GetOdbiorca(dokument);

            listOmnisell.Paczka = GetPaczka(ustawienia, dokument.WagaPozycji);

            return listOmnisell;
        }

        /// <summary>
        /// Type, dimensions and the oversize flag always come from the settings defaults; only the
        /// weight can come from the document.
        /// </summary>
        private static PodpaczkaOmnisell GetPaczka(MagDoOmnisellUstawienia ustawienia, decimal wagaZDokumentu)
        {
            return new PodpaczkaOmnisell
            {
                Typ = ustawienia.DomyslnyTypPaczki,
                Waga = ustawienia.WagaZDokumentu ? wagaZDokumentu : ustawienia.DomyslnaWaga,
                Dlugosc = ustawienia.DomyslnaDlugosc,
                Szerokosc = ustawienia.DomyslnaSzerokosc,
                Wysokosc = ustawienia.DomyslnaWysookosc,
                Nadgabaryt = ustawienia.DomysllnieNadgabaryt
            };
        }

        private static OdbiorcaOmnisell GetOdbiorca(DokumentWfMag dokument)
        {
            var odbiorca = new OdbiorcaOmnisell();

            var adres = dokument.MiejsceDostawy;

            // The recipient counts as a company only when the company name has non-whitespace
            // text; a blank or whitespace-only name falls back to a private person.
            odbiorca.CzyFirma = !string.IsNullOrWhiteSpace(adres.NazwaFirmy);
            if (odbiorca.CzyFirma)
            {
                odbiorca.NazwaFirmy = adres.NazwaFirmy;
            }
            else
            {
                odbiorca.Nazwisko = adres.NazwaOdbiorcy;
                // A private recipient gets the full recipient name as the surname and a "." as the
                // first name.
                odbiorca.Imie = ".";
            }
            odbiorca.KodKraju = adres.KodKraju;
            odbiorca.KodPocztowy = adres.KodPocztowy;
            odbiorca.Miejscowosc = adres.Miejscowosc;
            // The combined street-and-number text goes into Ulica, so the separate house and flat
            // numbers, and the region, stay empty.
            odbiorca.Ulica = adres.UlicaNrDom;
            odbiorca.NumerDomu = string.Empty;
            odbiorca.NumerLokalu = string.Empty;
            odbiorca.Telefon = adres.Telefon;
            odbiorca.Email = adres.Email;
            odbiorca.Region = string.Empty;

            return odbiorca;
        }
    }
}
