/*
 * Describes one media item as a serializable bindable record: IdObiektu, CzyZdjecieGlowne,
 * IdMediaDokument, pixel width and height, Link, Nazwa, Rozmiar and Typ. As in the contractor
 * model, each setter ignores a value equal to the stored one. Any other value is stored first and
 * then reported through OnPropertyChanged, with args from ArgumentyZmian. The raw bytes are not
 * kept here; MediaSubiektNexo holds one instance of this class next to its Zawartosc array.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_NEXO.MODEL.ZDJECIA
{
    [System.Serializable]
    public class DaneMediaSubiektNexo : INotifyPropertyChanged
    {
        private long _idObiektu;
        private bool _czyZdjecieGlowne;
        private string _idMediaDokument;
        private int _szerokosc;
        private int _wysokosc;
        private string _link;
        private string _nazwa;
        private long _rozmiar;
        private string _typ;

        public long IdObiektu
        {
            get => _idObiektu;
            set
            {
                if (_idObiektu == value) return;
                _idObiektu = value;
                OnPropertyChanged(ArgumentyZmian.IdObiektu);
            }
        }

        public bool CzyZdjecieGlowne
        {
            get => _czyZdjecieGlowne;
            set
            {
                // Only a real true/false flip raises the event; nothing here ensures that just one
                // item of an object has CzyZdjecieGlowne set.
                if (_czyZdjecieGlowne == value) return;
                _czyZdjecieGlowne = value;
                OnPropertyChanged(ArgumentyZmian.CzyZdjecieGlowne);
            }
        }

        public string IdMediaDokument
        {
            get => _idMediaDokument;
            set
            {
                // Ordinal and case-sensitive: a different letter case or null versus "" counts as
                // a change.
                if (string.Equals(_idMediaDokument, value, StringComparison.Ordinal)) return;
                _idMediaDokument = value;
                OnPropertyChanged(ArgumentyZmian.IdMediaDokument);
            }
        }

        public int Szerokosc
        {
            get => _szerokosc;
            set
            {
                // Szerokosc and Wysokosc accept any int, including 0 or negative values, without a
                // check.
                if (_szerokosc == value) return;
                _szerokosc = value;
                OnPropertyChanged(ArgumentyZmian.Szerokosc);
            }
        }

        public int Wysokosc
        {
            get => _wysokosc;
            set
            {
                if (_wysokosc == value) return;
                _wysokosc = value;
                OnPropertyChanged(ArgumentyZmian.Wysokosc);
            }
        }

        public string Link
        {
            get => _link;
            set
            {
                if (string.Equals(_link, value, StringComparison.Ordinal)) return;
                _link = value;
                OnPropertyChanged(ArgumentyZmian.Link);
            }
        }

        public string Nazwa
        {
            get => _nazwa;
            set
            {
                if (string.Equals(_nazwa, value, StringComparison.Ordinal)) return;
                _nazwa = value;
                OnPropertyChanged(ArgumentyZmian.Nazwa);
            }
        }

        public long Rozmiar
        {
            get => _rozmiar;
            set
            {
                // Rozmiar is not tied to the byte array in MediaSubiektNexo, so setting either one
                // leaves the other unchanged.
                if (_rozmiar == value) return;
                _rozmiar = value;
                OnPropertyChanged(ArgumentyZmian.Rozmiar);
            }
        }

        public string Typ
        {
            get => _typ;
            set
            {
                if (string.Equals(_typ, value, StringComparison.Ordinal)) return;
                _typ = value;
                OnPropertyChanged(ArgumentyZmian.Typ);
            }
        }

        /// <summary>
        /// Leaves every field at its default (0, false or null), and setting those same defaults
        /// later raises no event.
        /// </summary>
        public DaneMediaSubiektNexo()
        {
        }

        /// <summary>
        /// Keeps handlers out of serialization; a deserialized instance starts with no subscribers.
        /// </summary>
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reads the delegate once, so it is a no-op with no subscribers, and handlers run
            // synchronously on the caller's thread after the field update.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
