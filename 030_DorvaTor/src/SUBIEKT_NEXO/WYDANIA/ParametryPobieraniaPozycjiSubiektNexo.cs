/*
 * Holds two id lists used as filters for fetching items: product kind ids and document ids. The
 * constructor starts each list empty, so ids can be added without a null check. Replacing a list
 * with another instance raises PropertyChanged with its name. Adding to the existing list does
 * not, because the setters compare references. The event's backing field is excluded from
 * serialization.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_NEXO.WYDANIA
{
    [Serializable]
    public class ParametryPobieraniaPozycjiSubiektNexo : INotifyPropertyChanged
    {
        public ParametryPobieraniaPozycjiSubiektNexo()
        {
            IdRodzajuTowaru = new List<Int32>();
            IdDokumentow = new List<Int64>();
        }

        private List<Int32> _IdRodzajuTowaru;

        public List<Int32> IdRodzajuTowaru
        {
            get => _IdRodzajuTowaru;
            set
            {
                if (Equals(_IdRodzajuTowaru, value)) return;
                _IdRodzajuTowaru = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdRodzajuTowaru)));
            }
        }

        private List<Int64> _IdDokumentow;

        public List<Int64> IdDokumentow
        {
            get => _IdDokumentow;
            set
            {
                if (Equals(_IdDokumentow, value)) return;
                _IdDokumentow = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdDokumentow)));
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
