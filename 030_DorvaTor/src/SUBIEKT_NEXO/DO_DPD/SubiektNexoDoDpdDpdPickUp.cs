/*
 * Converts a Subiekt nexo document into a DPD Pickup label. It runs the plain DPD conversion, then
 * changes the export method, moves the recipient name and adds a pickup point code read from
 * document attributes. Also holds settings classes that are stored in their own XML files for the
 * pickup and Allegro DPD variants. A separate converter turns a found contractor into a DPD
 * recipient.
 */
using System;
using System.Linq;
using DorvaTor.Model.SubiektNexo.ATRYBUTY;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using DorvaTor.SUBIEKT_NEXO.MODEL;

namespace DorvaTor.SUBIEKT_NEXO.DO_DPD
{
    public static class DokumentSnDoListDpdPickup
    {
        public static ListDPD Konwertuj(DokumentSubiektNexo dokument, UstawieniaDokumentSnDoListDpdPickup ustawienia, KontoDPD kontoDPD)
        {
            // The pickup settings derive from the DPD settings, so the whole base conversion,
            // including packages and recipient, runs first and is then partly overwritten.
            ListDPD list = DokumentSnDoListDPD.Konwertuj(dokument, ustawienia, kontoDPD);

            list.MetodaEksportu = MetodaEksportuEnum.DpdPickUp;

            // Both base helpers leave OdbiorcaNazwisko empty, so whenever a company name is
            // present it is moved into the surname field and the company field is cleared.
            if (string.IsNullOrWhiteSpace(list.OdbiorcaNazwisko) && !string.IsNullOrWhiteSpace(list.OdbiorcaNazwaFirmy))
            {
                list.OdbiorcaNazwisko = list.OdbiorcaNazwaFirmy;
                list.OdbiorcaNazwaFirmy = string.Empty;
            }

            list.KodPunktuPudo = GetPunkt(dokument, ustawienia.PunktOdbioru);
            
            return list;
        }

        private static string GetPunkt(DokumentSubiektNexo dokument, WyborAtrybutuUstawienia ustawienia)
        {
            // Returns an empty point code without looking at any attributes.
            if (ustawienia.NieWybieraj)
            {
                return string.Empty;
            }

            // With WybierajZawsze set and a null or empty attribute list, the conversion throws
            // InvalidOperationException. Without WybierajZawsze, an empty list is passed on to
            // GetTekst.
            if (ustawienia.WybierajZawsze && (ustawienia.Atrybuty == null || ustawienia.Atrybuty.Any() == false))
            {
                throw new InvalidOperationException("Brak zdefiniowanych atrybutów do wybierania punktu odbioru dla metody DPD PickUp");
            }

            return new AtrybutySubiektNexoService().GetTekst(dokument, ustawienia.Atrybuty);
        }
    }

    [Serializable]
    public class UstawieniaDokumentSnDoListDpdPickup : UstawieniaDokumentSnDoListDPD, IUstawienieZapisywalneDoPliku
    {
        public static string NAZWA_PLIKU = "subiekt_nexo_dpd_pickup_ustawienia.xml";

        public UstawieniaDokumentSnDoListDpdPickup()
        {
            // Starts non-null so that GetPunkt can read its flags on newly created settings.
            this.PunktOdbioru = new WyborAtrybutuUstawienia();
        }

        private WyborAtrybutuUstawienia _PunktOdbioru;

        public WyborAtrybutuUstawienia PunktOdbioru
        {
            get { return this._PunktOdbioru; }
            set
            {
                // Assigning an equal value returns early, so no change notification is raised.
                if (object.Equals(this._PunktOdbioru, value))
                {
                    return;
                }

                this._PunktOdbioru = value;
                ActionOnPropertyChanged(ArgumentyZmian.PunktOdbioru);
            }
        }

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }
    
    /// <summary>
    /// Same settings as the base DPD ones; only the file they are stored in differs.
    /// </summary>
    [Serializable]
    public class UstawieniaDokumentSnDoListAllegroDpd : UstawieniaDokumentSnDoListDPD, IUstawienieZapisywalneDoPliku
    {
        public static string NAZWA_PLIKU = "subiekt_nexo_allegro_dpd_ustawienia.xml";

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }

    internal class WyszukanyKontrahentSubiektNexoDoOdbiorcaDPD
    {
        public static KontrahentDPD Konwertuj(WyszukanyKontrahentSubiektNexo kontrahent)
        {
            KontrahentDPD odbiorca = new KontrahentDPD();

            odbiorca.Nazwa = kontrahent.Nazwa;
            // Joined with one space, so a blank first name leaves a leading space before the
            // surname.
            odbiorca.Nazwisko = kontrahent.Imie + " " + kontrahent.Nazwisko;

            odbiorca.Adres = new AdresDPD();
            odbiorca.Adres.KodKraju = kontrahent.KodPanstwa;
            odbiorca.Adres.KodPocztowy = kontrahent.KodPocztowy;
            odbiorca.Adres.Miejscowosc = kontrahent.Miejscowosc;
            odbiorca.Adres.Ulica = kontrahent.Ulica;
            odbiorca.Adres.NumerDomu = kontrahent.NumerDomu;
            // A flat number is appended to the house number, so house "12" and flat "5" give "12
            // m. 5"; the street stays in its own field.
            if (!string.IsNullOrWhiteSpace(kontrahent.NumerLokalu))
            {
                odbiorca.Adres.NumerDomu += " m. " + kontrahent.NumerLokalu;
            }

            odbiorca.Email = kontrahent.Email;
            odbiorca.Telefon = kontrahent.Telefon;

            return odbiorca;
        }
    }

}
