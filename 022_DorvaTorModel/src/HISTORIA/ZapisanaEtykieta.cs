/*
 * Holds one saved label record (id, save time, name, extension and raw content) as an object that
 * supports data binding. Each setter compares the new value with the stored one and raises
 * PropertyChanged only when they differ, so assigning the same value again raises no event. The
 * event's backing field is excluded from binary serialization, so subscribers are not serialized
 * along with the record.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.HISTORIA
{
    public class ZapisanaEtykieta : INotifyPropertyChanged
    {
        private int id;
        private DateTime dataZapisania;
        private string nazwa;
        private string rozszezenie;
        private byte[] zawartosc;

        public int Id
        {
            get => id;
            set
            {
                if (id == value) return;
                id = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
            }
        }

        public DateTime DataZapisania
        {
            get => dataZapisania;
            set
            {
                // Equals on the boxed DateTime values compares ticks, so two times that differ
                // only in Kind count as equal and raise no event.
                if (Equals(dataZapisania, value)) return;
                dataZapisania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataZapisania)));
            }
        }

        public string Nazwa
        {
            get => nazwa;
            set
            {
                // string.Equals compares ordinally and is case-sensitive, so a change in letter
                // case alone raises the event, and assigning null over null does not.
                if (string.Equals(nazwa, value)) return;
                nazwa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa)));
            }
        }

        public string Rozszezenie
        {
            get => rozszezenie;
            set
            {
                if (string.Equals(rozszezenie, value)) return;
                rozszezenie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Rozszezenie)));
            }
        }


        public byte[] Zawartosc
        {
            get => zawartosc;
            set
            {
                // Arrays are compared by reference. A different array holding identical bytes
                // still raises the event, while editing bytes inside the stored array raises
                // nothing.
                if (Equals(zawartosc, value)) return;
                zawartosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Zawartosc)));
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
