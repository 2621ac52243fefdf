/*
 * Holds the settings for choosing notification configurations from a Subiekt GT document: a flag
 * for not choosing at all, a flag for choosing from the original number, a pattern, and a list of
 * text-to-configuration mappings. Each setter stores the new value and raises PropertyChanged only
 * when the value differs, so repeated assignments of the same value stay silent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.POWIADOMIENIA;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    /// <summary>
    /// How the notification configurations sent for a Subiekt GT document are chosen: not at all,
    /// or from its original number (the whole number, or the part the pattern finds), mapped onto
    /// notification configurations.
    /// </summary>
    [Serializable]
    public class UstawieniaWyboruPowiadomienSubiektGt : INotifyPropertyChanged
    {
        public UstawieniaWyboruPowiadomienSubiektGt()
        {
            // A fresh instance starts with choosing turned off. The other flag stays false, the
            // pattern stays null, and the mapping list is empty rather than null.
            NieWyznaczaj = true;
            WyznaczNaPodstawieNumeruOryginaluMapowania = new List<MapowanieTekstuNaKonfiguracjePowiadomienia>();
        }

        private bool _nieWyznaczaj;
        private bool _wyznaczNaPodstawieNumeruOryginalu;
        private string _wyznaczNaPodstawieNumeruOryginaluRegEx;
        private List<MapowanieTekstuNaKonfiguracjePowiadomienia> _wyznaczNaPodstawieNumeruOryginaluMapowania;

        public bool NieWyznaczaj { get => _nieWyznaczaj; set { if (_nieWyznaczaj == value) return; _nieWyznaczaj = value; OnPropertyChanged(nameof(NieWyznaczaj)); } }
        public bool WyznaczNaPodstawieNumeruOryginalu { get => _wyznaczNaPodstawieNumeruOryginalu; set { if (_wyznaczNaPodstawieNumeruOryginalu == value) return; _wyznaczNaPodstawieNumeruOryginalu = value; OnPropertyChanged(nameof(WyznaczNaPodstawieNumeruOryginalu)); } }
        public string WyznaczNaPodstawieNumeruOryginaluRegEx { get => _wyznaczNaPodstawieNumeruOryginaluRegEx; set { if (_wyznaczNaPodstawieNumeruOryginaluRegEx == value) return; _wyznaczNaPodstawieNumeruOryginaluRegEx = value; OnPropertyChanged(nameof(WyznaczNaPodstawieNumeruOryginaluRegEx)); } }
        /// <summary>
        /// List&lt;T&gt; compares by reference, so only assigning another list raises the event;
        /// adding or removing mappings in place raises nothing.
        /// </summary>
        public List<MapowanieTekstuNaKonfiguracjePowiadomienia> WyznaczNaPodstawieNumeruOryginaluMapowania { get => _wyznaczNaPodstawieNumeruOryginaluMapowania; set { if (Equals(_wyznaczNaPodstawieNumeruOryginaluMapowania, value)) return; _wyznaczNaPodstawieNumeruOryginaluMapowania = value; OnPropertyChanged(nameof(WyznaczNaPodstawieNumeruOryginaluMapowania)); } }

        /// <summary>
        /// Keeps subscribers out of the serialized data, so after deserialization the event starts
        /// with no handlers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwaWlasciwosci)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwaWlasciwosci));
        }
    }
}
