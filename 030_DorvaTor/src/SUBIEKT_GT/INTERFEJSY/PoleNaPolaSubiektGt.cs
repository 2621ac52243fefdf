/*
 * Links one PoleWlasneSubiektGT source to a list of PoleWlasneSubiektGT targets, raising
 * PropertyChanged when either reference is replaced. Both constructors start with an empty list,
 * so PolaDocelowe is non-null unless a caller later assigns null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    [Serializable]
    public class PoleNaPolaSubiektGt : INotifyPropertyChanged
    {
        private PoleWlasneSubiektGT _poleZrodlowe;
        private List<PoleWlasneSubiektGT> _polaDocelowe;

        public PoleWlasneSubiektGT PoleZrodlowe
        {
            get => _poleZrodlowe;
            set
            {
                // Static Equals accepts null on either side, so null over null returns early.
                if (Equals(_poleZrodlowe, value))
                    return;

                _poleZrodlowe = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PoleZrodlowe)));
            }
        }

        public List<PoleWlasneSubiektGT> PolaDocelowe
        {
            get => _polaDocelowe;
            set
            {
                // Only replacing the list raises the event; Add or Remove on the current list
                // raises nothing.
                if (Equals(_polaDocelowe, value))
                    return;

                _polaDocelowe = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PolaDocelowe)));
            }
        }

        public PoleNaPolaSubiektGt()
        {
            // No handler can be attached yet, so this notification reaches nobody.
            PolaDocelowe = new List<PoleWlasneSubiektGT>();
        }

        public PoleNaPolaSubiektGt(PoleWlasneSubiektGT poleZrodlowe)
        {
            PoleZrodlowe = poleZrodlowe;
            PolaDocelowe = new List<PoleWlasneSubiektGT>();
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var eventCopy = PropertyChanged;
            eventCopy?.Invoke(this, eventArgs);
        }
    }
}
