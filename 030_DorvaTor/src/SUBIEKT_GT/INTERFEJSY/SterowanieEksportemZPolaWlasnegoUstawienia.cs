using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.COMON;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    /// <summary>
    /// Which custom field steers the export of a Subiekt GT document, per document type (the field whose
    /// value picks the export method).
    /// </summary>
    [Serializable]
    public class SterowanieEksportemZPolaWlasnegoUstawienia : INotifyPropertyChanged
    {
        public SterowanieEksportemZPolaWlasnegoUstawienia()
        {
            Mapowania = new List<MapowaniePolaZDokumentem>();
        }

        private List<MapowaniePolaZDokumentem> _mapowania;

        public List<MapowaniePolaZDokumentem> Mapowania { get => _mapowania; set { if (Equals(_mapowania, value)) return; _mapowania = value; OnPropertyChanged(nameof(Mapowania)); } }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwaWlasciwosci)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwaWlasciwosci));
        }
    }
}
