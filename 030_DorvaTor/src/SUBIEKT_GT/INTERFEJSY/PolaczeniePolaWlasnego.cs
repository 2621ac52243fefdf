/*
 * Stores three values as a serializable, bindable record: an Id string, a Wartosc string and a
 * MetodaEksportuEnum. Each setter raises PropertyChanged only when the new value differs.
 * MapowaniePolaZDokumentem keeps instances of it in its Polaczenie list.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DorvaTor.Model;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    [Serializable]
    public class PolaczeniePolaWlasnego : INotifyPropertyChanged
    {
        /// <summary>
        /// The constructor does nothing, so Id and Wartosc start as null and Metoda starts at the
        /// enum's zero value.
        /// </summary>
        public PolaczeniePolaWlasnego()
        {

        }

        private string id;
        public string Id
        {
            get { return id; }
            set
            {
                if (string.Equals(id, value, StringComparison.Ordinal))
                    return;

                id = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
            }
        }

        private string wartosc;
        public string Wartosc
        {
            get { return wartosc; }
            set
            {
                // The ordinal comparison counts " 5" and "5" as different values, so changing one
                // to the other raises the event.
                if (string.Equals(wartosc, value, StringComparison.Ordinal))
                    return;

                wartosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wartosc)));
            }
        }

        private MetodaEksportuEnum metoda;
        public MetodaEksportuEnum Metoda
        {
            get { return metoda; }
            set
            {
                if (metoda == value)
                    return;

                metoda = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Metoda)));
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy keeps a handler removed concurrently from causing a null call.
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
