using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SUBIEKT_NEXO
{
    /// <summary>
    /// The Subiekt nexo documents panel's field visibility settings, kept in the settings file
    /// NAZWA_PLIKU and edited in WidocznoscPolSubiektNexoViewModel.
    /// </summary>
    [Serializable]
    public class WidocznoscPolSubiektNexo : INotifyPropertyChanged, IUstawienieZapisywalneDoPliku
    {
        public const string NAZWA_PLIKU = "subiekt_nexo_widocznosc_pol.xml";

        public WidocznoscPolSubiektNexo()
        {
        }

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
