/*
 * Holds one delivery method, raising change notification on each of its four text properties and
 * checking itself through IWeryfikowalny.
 */
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC
{
    /// <summary>
    /// Sposób dostawy (kurier) ze słownika przewoźnika: kod, nazwa i typ.
    /// </summary>
    [Serializable]
    public class SposobDostawyCzechLogistic : INotifyPropertyChanged, IWeryfikowalny
    {
        private string _id;
        private string _kod;
        private string _nazwa;
        private string _typ;

        public string Id
        {
            get => _id;
            set
            {
                // Ordinal comparison: null to null or equal text raises nothing, while null to an
                // empty string or a change of case does raise PropertyChanged. Kod, Nazwa and Typ
                // follow the same rule.
                if (string.Equals(_id, value, StringComparison.Ordinal)) return;
                _id = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
            }
        }

        public string Kod
        {
            get => _kod;
            set
            {
                if (string.Equals(_kod, value, StringComparison.Ordinal)) return;
                _kod = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Kod)));
            }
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

        public string Typ
        {
            get => _typ;
            set
            {
                if (string.Equals(_typ, value, StringComparison.Ordinal)) return;
                _typ = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Typ)));
            }
        }

        /// <summary>
        /// Kod and Typ are sent to the broker as the carrier code and parcel type, so both must be given.
        /// </summary>
        public bool CzyBledy(out List<string> bledy)
        {
            bledy = new List<string>();
            // IsNullOrWhiteSpace treats null, empty and blank text alike, and Id and Nazwa are not
            // checked. Example: Kod "  " and Typ "P" give one message and a true result, since
            // true means errors were found.
            if (string.IsNullOrWhiteSpace(Kod)) bledy.Add("Brak kodu sposobu dostawy");
            if (string.IsNullOrWhiteSpace(Typ)) bledy.Add("Brak typu sposobu dostawy");
            return bledy.Count > 0;
        }

        /// <summary>
        /// The handlers are left out of serialization, so a deserialized copy starts with no
        /// subscribers, and the null check in OnPropertyChanged is what keeps raising from failing
        /// then.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
