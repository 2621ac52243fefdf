/*
 * Holds one saved letter message (id, insertion time and text content) for data binding. Each
 * setter stores the value and raises PropertyChanged only when it actually differs from the
 * current one.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.HISTORIA
{
    public class ZapisanyKomunikatListu : INotifyPropertyChanged
    {
        private int id;
        private DateTime dataWstawienia;
        private string zawartosc;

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

        public DateTime DataWstawienia
        {
            get => dataWstawienia;
            set
            {
                if (Equals(dataWstawienia, value)) return;
                dataWstawienia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataWstawienia)));
            }
        }

        public string Zawartosc
        {
            get => zawartosc;
            set
            {
                // The comparison is ordinal and case-sensitive, so content that differs only in
                // letter case counts as a change and notifies listeners.
                if (string.Equals(zawartosc, value)) return;
                zawartosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Zawartosc)));
            }
        }

        /// <summary>
        /// The backing field is excluded from binary serialization, so handlers attached by views
        /// are not carried along.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
