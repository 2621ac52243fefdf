/*
 * Holds three settings for Sello notes during picking: a display switch, an exclusion switch and a
 * list of excluding expressions. PropertyChanged is raised for a property only when its setter
 * gets a different value. The event's backing field is not serialized, so listeners stay out of
 * the saved copy.
 */
namespace DorvaTor.SELLO.MODEL
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Whether Sello notes are shown during picking, and which are left out.
    /// </summary>
    [Serializable]
    public class UstawieniaWyswietlaniaNotatekSelloWKompletacji : INotifyPropertyChanged
    {
        private bool _wykluczajWyrazeniami;
        private System.Collections.Generic.List<string> _wyrazeniaWykluczajace;
        private bool _wyswietlaj;

        public UstawieniaWyswietlaniaNotatekSelloWKompletacji()
        {
            // Starting with an empty list means a fresh instance never returns null here, though
            // the setter still accepts null later.
            WyrazeniaWykluczajace = new System.Collections.Generic.List<string>();
        }

        public bool WykluczajWyrazeniami
        {
            get { return _wykluczajWyrazeniami; }
            set
            {
                if (Equals(_wykluczajWyrazeniami, value)) return;
                _wykluczajWyrazeniami = value;
                OnPropertyChanged(nameof(WykluczajWyrazeniami));
            }
        }

        public System.Collections.Generic.List<string> WyrazeniaWykluczajace
        {
            get { return _wyrazeniaWykluczajace; }
            set
            {
                // For a list this is reference equality. Assigning another list with the same
                // items raises the event, while adding or removing items in place raises nothing.
                if (Equals(_wyrazeniaWykluczajace, value)) return;
                _wyrazeniaWykluczajace = value;
                OnPropertyChanged(nameof(WyrazeniaWykluczajace));
            }
        }

        public bool Wyswietlaj
        {
            get { return _wyswietlaj; }
            set
            {
                if (Equals(_wyswietlaj, value)) return;
                _wyswietlaj = value;
                OnPropertyChanged(nameof(Wyswietlaj));
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwa)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
