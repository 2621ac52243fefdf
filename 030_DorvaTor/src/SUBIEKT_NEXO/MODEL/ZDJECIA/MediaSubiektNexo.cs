/*
 * Pairs a DaneMediaSubiektNexo description with the media bytes in Zawartosc, with the same change
 * notification as the other models. This object does not subscribe to Dane's own event. It reports
 * only when the Dane or Zawartosc reference is replaced.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_NEXO.MODEL.ZDJECIA
{
    [System.Serializable]
    public class MediaSubiektNexo : INotifyPropertyChanged
    {
        private DaneMediaSubiektNexo _dane;
        private byte[] _zawartosc;

        public MediaSubiektNexo()
        {
            // Goes through the setter, so a new instance never starts with Dane null; the event it
            // raises has no subscribers yet.
            Dane = new DaneMediaSubiektNexo();
        }

        public DaneMediaSubiektNexo Dane
        {
            get => _dane;
            set
            {
                // DaneMediaSubiektNexo does not override Equals, so this compares references: a
                // different instance with identical values still raises the event, and null can be
                // assigned.
                if (Equals(_dane, value)) return;
                _dane = value;
                OnPropertyChanged(ArgumentyZmian.Dane);
            }
        }

        public byte[] Zawartosc
        {
            get => _zawartosc;
            set
            {
                // Arrays compare by reference: a new array with the same bytes raises the event,
                // while changing bytes inside the current array raises nothing.
                if (Equals(_zawartosc, value)) return;
                _zawartosc = value;
                OnPropertyChanged(ArgumentyZmian.Zawartosc);
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
