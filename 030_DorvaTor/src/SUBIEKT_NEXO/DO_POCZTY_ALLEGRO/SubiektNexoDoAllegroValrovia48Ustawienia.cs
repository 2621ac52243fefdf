/*
 * Holds the settings for turning a Subiekt nexo document into an Allegro-sent parcel, as a
 * serializable object saved to file under the name GetNazwaPliku returns. Its properties cover
 * size, weight and careful handling, and the pickup point by delivery method or shipping address.
 * They also cover the recipient address, contents text, declared value, insurance, and the
 * cash-on-delivery account and transfer title.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY_ALLEGRO
{
    /// <summary>
    /// Settings of a Subiekt nexo document's conversion to a Poczta Polska parcel sent through Allegro
    /// (SubiektNexoDoAllegroValrovia48), kept in the settings file NAZWA_PLIKU.
    /// </summary>
    [Serializable]
    public class SubiektNexoDoAllegroValrovia48Ustawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        public const string NAZWA_PLIKU = "subiekt_nexo_allegroValrovia48_ustawienia.xml";

        /// <summary>
        /// Only the delivery-method list is created; the strings stay null and the flags false
        /// until set or read from file.
        /// </summary>
        public SubiektNexoDoAllegroValrovia48Ustawienia()
        {
            SposobyDostawyZPunktemOdbioru = new List<string>();
        }

        public bool UstawiajGabaryt { get; set; }

        public GabarytBiznesowaType DomyslnyGabaryt { get; set; }

        /// <summary>
        /// Weight comes from three independent flags, and nothing here keeps only one of them set.
        /// </summary>
        public bool WstawiajMaseZDokumentu { get; set; }

        public bool WstawiajWageDomyslna { get; set; }

        public int DomyslnaWaga { get; set; }

        public bool NieWstawiajWagi { get; set; }

        public bool UstawiajOstroznie { get; set; }

        /// <summary>
        /// Switches on the delivery-method rule; the methods it applies to are kept in
        /// SposobyDostawyZPunktemOdbioru.
        /// </summary>
        public bool UstawPunktOdbioruDlaSposobuDostawy { get; set; }

        public List<string> SposobyDostawyZPunktemOdbioru { get; set; }

        public bool PunktOdbioruZAdresuDoWysylki { get; set; }

        public bool AdresOdbiorcyZAdresuGlownegoKontrahenta { get; set; }

        public string StalyOpisZawartosci { get; set; }

        public bool WstawiajNumerDokumentuDoOpisu { get; set; }

        public bool DodajNumerOryginaluDoZawartosci { get; set; }

        public bool WstawiajWartoscZWartosci { get; set; }

        public bool WstawiajDomyslna { get; set; }

        /// <summary>
        /// A whole number, while the default insurance amount below is decimal.
        /// </summary>
        public int DomyslnaWartosc { get; set; }

        public bool NieWstawiajWartosci { get; set; }

        public bool WstawiajUbezpieczenieZWartosci { get; set; }

        public bool WstawiajUbezpieczenieDomyslne { get; set; }

        public decimal DomyslnaKwotaUbezpieczenia { get; set; }

        public bool ZwiekszajUbezpieczenieDoPobrania { get; set; }

        public RodzajUbezpieczeniaType DomyslnyRodzajUbezpieczenia { get; set; }

        public string NumerKontaBankowego { get; set; }

        public bool WstawiajSprawdzenieZawartosci { get; set; }

        public string DomyslnyTytulPrzelewu { get; set; }

        public bool WstawiajNumerDokumentuDoTytulu { get; set; }

        public string GetNazwaPliku()
            => NAZWA_PLIKU;

        /// <summary>
        /// The attribute reaches the event's hidden delegate field, so handlers stay out of
        /// serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
