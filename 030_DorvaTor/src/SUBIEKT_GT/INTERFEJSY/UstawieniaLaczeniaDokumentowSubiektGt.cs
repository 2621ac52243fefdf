using System;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    /// <summary>
    /// Settings of merging several Subiekt GT documents into one shipment, kept in the current
    /// profile: how far back similar documents are looked for, whether the merged documents are
    /// picked together or one by one, whether editing of the label is forced and how the
    /// recipients are notified.
    /// </summary>
    [Serializable]
    public class UstawieniaLaczeniaDokumentowSubiektGt : INotifyPropertyChanged
    {
#pragma warning disable CS0067
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
#pragma warning restore CS0067

        public bool SzukajPodobnychPrzyTworzeniuListu { get; set; }

        public int LiczbaDniDoWyszukiwania { get; set; }

        public bool UruchamiajKompletacje { get; set; }

        public bool KompletujZbiorczo { get; set; }

        public bool KompletujOsobno { get; set; }

        public bool WymuszajEdycjeListu { get; set; }

        public bool PowiadomienieZbiorcze { get; set; }

        public bool PowiadomienieOsobne { get; set; }
    }
}
