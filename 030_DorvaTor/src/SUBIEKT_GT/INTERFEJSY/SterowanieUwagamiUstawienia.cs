using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.COMON;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    /// <summary>
    /// Texts looked for in the remarks of a Subiekt GT document, each mapped onto the export method
    /// offered when the remarks contain it.
    /// </summary>
    [Serializable]
    public class SterowanieUwagamiUstawienia : INotifyPropertyChanged
    {
        public SterowanieUwagamiUstawienia()
        {
            Mapowania = new List<MapowanieTekstuNaMetodeEnum>();
        }

        private List<MapowanieTekstuNaMetodeEnum> _mapowania;

        public List<MapowanieTekstuNaMetodeEnum> Mapowania { get => _mapowania; set { if (Equals(_mapowania, value)) return; _mapowania = value; OnPropertyChanged(nameof(Mapowania)); } }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwaWlasciwosci)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwaWlasciwosci));
        }
    }
}
