/*
 * Holds an address as six strings and notifies listeners through PropertyChanged when one of them
 * changes. Each setter compares the new value with the stored one and returns early when they
 * match, so assigning the same value raises no event. Otherwise it stores the value and hands a
 * ready-made event-args object from ArgumentyZmianAdresu to OnPropertyChanged. The event is
 * NonSerialized, so serializing an address does not drag its subscribers along. CzyUzupelniony
 * reports whether the address has any content.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA
{
    [Serializable]
    public class AdresWza : INotifyPropertyChanged
    {
        private string ulica;
        private string miasto;
        private string kodPocztowy;
        private string kodKraju;
        private string stan;
        private string numerUlicy;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public string Ulica
        {
            get { return ulica; }
            set
            {
                // Ordinal comparison is case-sensitive, so "Krakow" to "KRAKOW" counts as a
                // change; null to null counts as no change.
                if (string.Equals(ulica, value, StringComparison.Ordinal))
                {
                    return;
                }
                ulica = value;
                OnPropertyChanged(COMMON.ArgumentyZmianAdresu.Ulica);
            }
        }

        public string Miasto
        {
            get { return miasto; }
            set
            {
                if (string.Equals(miasto, value, StringComparison.Ordinal))
                {
                    return;
                }
                miasto = value;
                OnPropertyChanged(COMMON.ArgumentyZmianAdresu.Miasto);
            }
        }

        public string KodPocztowy
        {
            get { return kodPocztowy; }
            set
            {
                if (string.Equals(kodPocztowy, value, StringComparison.Ordinal))
                {
                    return;
                }
                kodPocztowy = value;
                OnPropertyChanged(COMMON.ArgumentyZmianAdresu.KodPocztowy);
            }
        }

        public string KodKraju
        {
            get { return kodKraju; }
            set
            {
                if (string.Equals(kodKraju, value, StringComparison.Ordinal))
                {
                    return;
                }
                kodKraju = value;
                OnPropertyChanged(COMMON.ArgumentyZmianAdresu.KodKraju);
            }
        }

        public string Stan
        {
            get { return stan; }
            set
            {
                if (string.Equals(stan, value, StringComparison.Ordinal))
                {
                    return;
                }
                stan = value;
                OnPropertyChanged(COMMON.ArgumentyZmianAdresu.Stan);
            }
        }

        public string NumerUlicy
        {
            get { return numerUlicy; }
            set
            {
                if (string.Equals(numerUlicy, value, StringComparison.Ordinal))
                {
                    return;
                }
                numerUlicy = value;
                OnPropertyChanged(COMMON.ArgumentyZmianAdresu.NumerUlicy);
            }
        }

        /// <summary>
        /// Returns true at the first of Ulica, Miasto, Stan, KodPocztowy or KodKraju that is
        /// neither null nor empty. NumerUlicy is not checked, so an address with only a street
        /// number gives false. A whitespace-only value such as " " still counts as filled.
        /// </summary>
        public bool CzyUzupelniony()
        {
            if (!string.IsNullOrEmpty(Ulica))
            {
                return true;
            }

            if (!string.IsNullOrEmpty(Miasto))
            {
                return true;
            }

            if (!string.IsNullOrEmpty(Stan))
            {
                return true;
            }

            if (!string.IsNullOrEmpty(KodPocztowy))
            {
                return true;
            }

            if (!string.IsNullOrEmpty(KodKraju))
            {
                return true;
            }

            return false;
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The handler is read into a local first, so a subscriber removed between the null
            // check and the call cannot turn the call into a NullReferenceException.
            PropertyChangedEventHandler temp = PropertyChanged;
            if (temp != null)
            {
                temp(this, eventArgs);
            }
        }
    }
}
