using System;
using System.ComponentModel;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
    /// <summary>
    /// Settings of a Subiekt nexo document's conversion to a Poczta Polska registered letter
    /// (DokumentSnDoPrzesylkaPoleconaKonwerter), kept in the settings folder in NAZWA_PLIKU: size
    /// and format, weight, the content description and the services to order.
    /// </summary>
    [Serializable]
    public class UstawieniaDokumentSnDoPolecona : INotifyPropertyChanged
    {
        public static string NAZWA_PLIKU = "subiekt_nexo_poczta_polecona_ustawienia.xml";

        public UstawieniaDokumentSnDoPolecona()
        {
        }

        public GabarytType DomyslnyGabaryt { get; set; }

        public FormatType DomyslnyFormat { get; set; }

        public bool WstawiajMaseZDokumentu { get; set; }

        public bool WstawiajMaseDomyslna { get; set; }

        public int DomyslnaWaga { get; set; }

        public bool NieWstawiajMasy { get; set; }

        public string StalyOpisZawartosci { get; set; }

        public bool WstawiajNumerDokumentuDoOpisu { get; set; }

        public bool DodajNumerOryginaluDoZawartosci { get; set; }

        public bool WstawiajPosteRestante { get; set; }

        public bool WstawiajEgzemplarzBiblioteczny { get; set; }

        public bool WstawiajDlaOciemnialych { get; set; }

        /// <summary>
        /// The saved settings, or defaults when the file is missing or empty.
        /// </summary>
        public static UstawieniaDokumentSnDoPolecona Odczytaj()
        {
            return Serializacja.DeSerializeObject<UstawieniaDokumentSnDoPolecona>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ??
                   new UstawieniaDokumentSnDoPolecona();
        }

        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
