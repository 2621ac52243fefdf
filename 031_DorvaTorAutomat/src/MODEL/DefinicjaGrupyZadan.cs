/*
 * Holds a named group of task definitions that share one schedule. Each setter returns early when
 * the new value equals the old one and otherwise raises PropertyChanged with the property's name.
 * The event's field is marked NonSerialized, so listeners are not written out when the group is
 * serialized.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Automat.MODEL.ENUMS;

namespace DorvaTor.Automat.MODEL
{
    [Serializable]
    public class DefinicjaGrupyZadan : INotifyPropertyChanged
    {
        private string _nazwa;
        private string _guid;
        private HarmonogramZadania _harmonogram;
        private List<DefinicjaZadania> _zadania;

        /// <summary>
        /// Both members are created here, so a new group never starts with a null schedule or a
        /// null task list.
        /// </summary>
        public DefinicjaGrupyZadan()
        {
            Harmonogram = new HarmonogramZadania();
            Zadania = new List<DefinicjaZadania>();
        }

        public string Nazwa
        {
            get => _nazwa;
            set
            {
                if (string.Equals(_nazwa, value, StringComparison.Ordinal)) return;
                _nazwa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa)));
            }
        }

        public string Guid
        {
            get => _guid;
            set
            {
                if (string.Equals(_guid, value, StringComparison.Ordinal)) return;
                _guid = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Guid)));
            }
        }

        public HarmonogramZadania Harmonogram
        {
            get => _harmonogram;
            set
            {
                // HarmonogramZadania overrides no Equals in its shown code, so this compares
                // references: assigning the same instance again raises nothing.
                if (Equals(_harmonogram, value)) return;
                _harmonogram = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Harmonogram)));
            }
        }

        public List<DefinicjaZadania> Zadania
        {
            get => _zadania;
            set
            {
                // Only replacing the list raises PropertyChanged; adding or removing items in it
                // raises nothing.
                if (Equals(_zadania, value)) return;
                _zadania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Zadania)));
            }
        }



        /// <summary>
        /// The attribute targets the event's delegate field, so serialization skips subscribers and
        /// a deserialized object starts with none.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
