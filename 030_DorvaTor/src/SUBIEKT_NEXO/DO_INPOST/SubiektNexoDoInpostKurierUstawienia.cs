/*
 * Holds the InPost courier conversion options as plain serializable properties and keeps them in
 * the settings location through Serializacja. Odczytaj loads the saved file or falls back to a new
 * instance, whose constructor supplies the defaults. Zapisz overwrites the file with the current
 * values. Neither keeps any state beyond the properties themselves.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST.ENUMS;

namespace DorvaTor.SUBIEKT_NEXO.DO_INPOST
{
    /// <summary>
    /// Settings of a Subiekt nexo document's conversion to an InPost courier list
    /// (SubiektNexoDoInpostKurier, SubiektNexoDoInPostKurierShipx), kept in the settings folder in
    /// NAZWA_PLIKU: label format, insurance, cash-on-delivery account and currency, the default
    /// service and options, and the parcel's weight and dimensions.
    /// </summary>
    [Serializable]
    public class SubiektNexoDoInpostKurierUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// This is a static field, not a constant, so it can be reassigned at run time. Odczytaj
        /// and Zapisz both read it on each call and would follow a new value.
        /// </summary>
        public static string NAZWA_PLIKU = "subiekt_nexo_inpost_kurier_ustawienia.xml";

        public SubiektNexoDoInpostKurierUstawienia()
        {
            // FirstOrDefault gives the default value of SerwisInPost when GetUslugiKurierskie
            // returns no services.
            DomyslnySerwis = SerwisInPost.GetUslugiKurierskie().FirstOrDefault();
            DomyslnyRodzajPaczki = RodzajPaczkiInPost.Paczka;
            // A caller sees these defaults whenever Odczytaj has no saved settings to return. They
            // are PLN, default dimensions switched on, and the document number added to both the
            // description and the external number.
            DomyslnaWaluta = "PLN";
            WstawiajDomyslneWymiary = true;
            DodajNumerDokumentuDoOpisu = true;
            DodajNumerDOkumentuDoNrZew = true;
        }

        public bool DodajNumerDOkumentuDoNrZew { get; set; }

        public string StalyOpisZawartosci { get; set; }

        public bool DodajNumerDokumentuDoOpisu { get; set; }

        public bool DodajNumerOryginaluDoOpisu { get; set; }

        public FormatEtykietyInPost FormatEtykiety { get; set; }

        public bool UbezpieczenieZWartosci { get; set; }

        public bool UstawiajDomyslneUbezpieczenie { get; set; }

        public decimal DomyslneUbezpieczenie { get; set; }

        public bool ZwiekszajUbezpieczenieDoWartosciPobrania { get; set; }

        public decimal NumerRachunkuBankowego { get; set; }

        public string DomyslnaWaluta { get; set; }

        public SerwisInPost DomyslnySerwis { get; set; }

        public bool DomyslnieOdbiorcaToFIrma { get; set; }

        public bool ZaznaczDoreczenieWSobote { get; set; }

        public bool ZaznaczSerwisEmail { get; set; }

        public bool ZaznaczSerwisSms { get; set; }

        public bool ZaznaczZwrotDokumentow { get; set; }

        public RodzajPaczkiInPost DomyslnyRodzajPaczki { get; set; }

        public bool DomyslnyNiestandard { get; set; }

        public bool WstawiajWageDomyslna { get; set; }

        public decimal DomyslnaWagaPaczki { get; set; }

        public bool WagaZPozycjiDokumentu { get; set; }

        public bool WagaWpisywanaPrzezOperatora { get; set; }

        public bool WstawiajDomyslneWymiary { get; set; }

        public decimal DomyslnaDlugosc { get; set; }

        public decimal DomyslnaSzerokosc { get; set; }

        public decimal DomyslnaWysokosc { get; set; }

        public bool WymiaryWpisywanePrzezOperatora { get; set; }

        /// <summary>
        /// The saved settings, or defaults when the file is missing or empty.
        /// </summary>
        public static SubiektNexoDoInpostKurierUstawienia Odczytaj()
        {
            // Any null result from deserialization, not only a missing file, yields a new instance
            // with the constructor's defaults.
            return Serializacja.DeSerializeObject<SubiektNexoDoInpostKurierUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ??
                   new SubiektNexoDoInpostKurierUstawienia();
        }

        public void Zapisz()
        {
            // The file is written from this instance's current values, replacing its previous
            // content.
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// Marking the event's backing field NonSerialized keeps its subscribers out of binary
        /// serialization of this object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
