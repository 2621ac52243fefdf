using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.MODEL
{
    /// <summary>
    /// The visibility settings of the Subiekt GT document list, kept in their own file
    /// (NAZWA_PLIKU) and edited in WidocznoscPolSubiektGtViewModel. The list reads and writes the
    /// object as a whole; no single setting is read by the code yet, so the object holds only what
    /// saving to its file needs.
    /// </summary>
    [Serializable]
    public class WidocznoscPolSubiektGt : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        public static string NAZWA_PLIKU = "subiekt_gt_widocznosc_pol.xml";

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
