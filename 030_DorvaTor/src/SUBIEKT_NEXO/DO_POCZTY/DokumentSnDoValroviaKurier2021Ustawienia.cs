/*
 * Holds the settings that turn a Subiekt nexo document into a courier parcel, as one serializable
 * object that a file settings store reads and writes under the name GetNazwaPliku returns. Nested
 * objects group the parts: common courier options, the four texts (description, contents,
 * reference number and payment title), weight, insurance, declared value and pickup point. Plain
 * fields hold the format, the sending point and the account number.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
    /// <summary>
    /// Settings of a Subiekt nexo document's conversion to a Poczta Polska courier parcel
    /// (DokumentSnDoValroviaKurier2021): the common courier settings, format, texts, weight, insurance,
    /// value, sending and pickup points and the cash-on-delivery account; kept in NAZWA_PLIKU.
    /// </summary>
    [Serializable]
    public class DokumentSnDoValroviaKurier2021Ustawienia : INotifyPropertyChanged, IUstawienieZapisywalneDoPliku
    {
        public const string NAZWA_PLIKU = "subiekt_nexo_poczta_kurier2021_ustawienia.xml";

        /// <summary>
        /// Each nested settings object gets its own fresh instance, so the four texts never share
        /// state, and neither do the two parts typed as insurance settings. Format,
        /// CzyNadanieWPunkcie, IdPunktuNadania and NumerKonta keep their type defaults: the enum's
        /// zero value, false, 0 and null.
        /// </summary>
        public DokumentSnDoValroviaKurier2021Ustawienia()
        {
            Wspolne = new Valrovia2021KurierUstawieniaWspolne();
            Opis = new OpisNexoUstawienia();
            Zawartosc = new OpisNexoUstawienia();
            NumerReferencyjny = new OpisNexoUstawienia();
            TytulPobrania = new OpisNexoUstawienia();
            Waga = new WagaNexoUstawienia();
            Ubezpieczenie = new UbezpieczenieNexoUstawienia();
            Wartosc = new UbezpieczenieNexoUstawienia();
            PunktOdbioru = new WyborPunktuPocztyNexoUstawienia();
        }

        public Valrovia2021KurierUstawieniaWspolne Wspolne { get; set; }

        public FormatValrovia2021Type Format { get; set; }

        public OpisNexoUstawienia Opis { get; set; }

        public OpisNexoUstawienia Zawartosc { get; set; }

        public OpisNexoUstawienia NumerReferencyjny { get; set; }

        public OpisNexoUstawienia TytulPobrania { get; set; }

        public WagaNexoUstawienia Waga { get; set; }

        public UbezpieczenieNexoUstawienia Ubezpieczenie { get; set; }

        public UbezpieczenieNexoUstawienia Wartosc { get; set; }

        public bool CzyNadanieWPunkcie { get; set; }

        public int IdPunktuNadania { get; set; }

        public WyborPunktuPocztyNexoUstawienia PunktOdbioru { get; set; }

        public string NumerKonta { get; set; }

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        /// <summary>
        /// The attribute reaches the event's hidden delegate field, so subscribed handlers are left
        /// out when the object is serialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
