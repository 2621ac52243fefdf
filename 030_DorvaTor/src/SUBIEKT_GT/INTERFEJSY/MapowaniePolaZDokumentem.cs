/*
 * Links one custom field (PoleWlasne) and a document type to a list of PolaczeniePolaWlasnego
 * entries, as a serializable, bindable object. The constructor creates a non-null field and an
 * empty list. Each setter raises PropertyChanged only when the stored reference or value actually
 * changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    [Serializable]
    public class MapowaniePolaZDokumentem : INotifyPropertyChanged
    {
        public MapowaniePolaZDokumentem()
        {
            PoleWlasne = new PoleWlasneSubiektGT();
            // The list starts empty rather than null, so entries can be added straight away.
            Polaczenie = new List<PolaczeniePolaWlasnego>();
        }

        private ENUMS.TypDokumentuSubiektGT typDokumentu;
        public ENUMS.TypDokumentuSubiektGT TypDokumentu
        {
            get { return typDokumentu; }
            set
            {
                if (typDokumentu == value)
                    return;

                typDokumentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypDokumentu)));
            }
        }

        private PoleWlasneSubiektGT poleWlasne;
        public PoleWlasneSubiektGT PoleWlasne
        {
            get { return poleWlasne; }
            set
            {
                if (Equals(poleWlasne, value))
                    return;

                poleWlasne = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PoleWlasne)));
            }
        }

        private List<PolaczeniePolaWlasnego> polaczenie;
        public List<PolaczeniePolaWlasnego> Polaczenie
        {
            get { return polaczenie; }
            set
            {
                // The comparison is by list reference. Add or Remove on the existing list changes
                // its contents without raising PropertyChanged, because List does not notify; only
                // assigning a different list instance raises the event.
                if (Equals(polaczenie, value))
                    return;

                polaczenie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Polaczenie)));
            }
        }

        /// <summary>
        /// Handlers are left out of serialization, so a deserialized copy has none attached.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
