using DorvaTor.Model.PRZEWOZNIK.OMNISELL;
using DorvaTor.Model.PRZEWOZNIK.OMNISELL.ENUMS;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.SUBIEKT_NEXO.DO_ONISELL
{
    /// <summary>
    /// Omnisell (Paketo24) shipment of a Subiekt nexo document: a new active shipment by DHL from the
    /// account's sender to the document's shipping address, with one parcel from the settings.
    /// </summary>
    public static class SubiektNexoDoOmnisell
    {
        public static ListOmnisell Konwertuj(DokumentSubiektNexo dokument, SubiektNexoDoOmnisellUstawienia ustawienia, KontoOmnisell konto)
        {
            var listOmnisell = new ListOmnisell();
            listOmnisell.ID = 0;
            listOmnisell.MetodaEksportu = MetodaEksportuEnum.OmnisellDhl;
            listOmnisell.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);

            // A new shipment is prepared, not yet ordered. The document ID is the main identifier
            // and its number the reference, so the shipment can be traced back to its source.
            listOmnisell.Identyfikator = dokument.GetIdPms();
            listOmnisell.Identyfikator2 = string.Empty;
            listOmnisell.NumerReferencyjny = dokument.NumerWewnetrznyPelny;
            listOmnisell.Stan = StanListuOmnisell.PrzygotowanyWOmnisell;
            listOmnisell.Dostawca = DostawcaOmnisell.DHL;
            listOmnisell.Nadawca = konto.Nadawca;
            listOmnisell.Odbiorca = GetOdbiorca(dokument);
            listOmnisell.Paczka = new PodpaczkaOmnisell
            {
                Typ = ustawienia.DomyslnyTypPaczki,
                Waga = ustawienia.WagaZDokumentu ? dokument.MasaCalkowita : ustawienia.DomyslnaWaga,
                Dlugosc = ustawienia.DomyslnaDlugosc,
                Szerokosc = ustawienia.DomyslnaSzerokosc,
                Wysokosc = ustawienia.DomyslnaWysokosc,
                Nadgabaryt = ustawienia.DomyslnieNadgabaryt
            };
            return listOmnisell;
        }

        private static OdbiorcaOmnisell GetOdbiorca(DokumentSubiektNexo dokument)
        {
            var adres = dokument.AdresDoWysylki;
            var odbiorca = new OdbiorcaOmnisell();
            // A blank name on the shipping address means a private person: the recipient's name
            // goes to the surname instead.
            odbiorca.CzyFirma = !string.IsNullOrWhiteSpace(adres.Nazwa);
            if (odbiorca.CzyFirma)
            {
                odbiorca.NazwaFirmy = adres.Nazwa;
            }
            else
            {
                odbiorca.Nazwisko = dokument.OdbiorcaNazwa;
            }
            odbiorca.KodKraju = adres.KodKraju;
            odbiorca.KodPocztowy = adres.KodPocztowy;
            odbiorca.Miejscowosc = adres.Miejscowosc;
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
