using System;
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
    /// <summary>
    /// Settings of a Subiekt nexo document's conversion to an unregistered domestic Poczta Polska
    /// parcel (DokumentSnDoNierejestrowanaKrajowaKonwerter): format, weight and description; kept in
    /// the settings file NAZWA_PLIKU.
    /// </summary>
    [Serializable]
    public class DokumentSnDoNierejestrowanaKrajowaUstawienia : INotifyPropertyChanged, IUstawienieZapisywalneDoPliku
    {
        public const string NAZWA_PLIKU = "subiekt_nexo_poczta_nierejestrowana_krajowa_ustawienia.xml";

        public DokumentSnDoNierejestrowanaKrajowaUstawienia()
        {
            Waga = new WagaNexoUstawienia();
            Opis = new OpisNexoUstawienia();
        }

        public FormatType DomyslnyFormat { get; set; }

        public WagaNexoUstawienia Waga { get; set; }

        public OpisNexoUstawienia Opis { get; set; }

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
