/*
 * Base for carrier access accounts that raises PropertyChanged from each of its three setters only
 * when the stored value actually changes. Derived classes and bound views therefore see one
 * notification per real change.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.ModelSTD.COMMON
{
    /// <summary>
    /// Wspólna część kont dostępowych przewoźników: identyfikator, nazwa wyświetlana i znacznik
    /// konta domyślnego. Klasy pochodne nadają Id w konstruktorze.
    /// </summary>
    [Serializable]
    public abstract class KontoDostepoweBase : IKontoDostepowe, INotifyPropertyChanged
    {
        private string id;
        private string nazwa;
        private bool czyDomyslne;

        public string Id
        {
            get { return id; }
            set
            {
                // The comparison is ordinal. Assigning the same text, or null over null, raises
                // nothing, while a change of case alone does notify.
                if (string.Equals(id, value, StringComparison.Ordinal)) return;
                id = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
            }
        }

        public string Nazwa
        {
            get { return nazwa; }
            set
            {
                if (string.Equals(nazwa, value, StringComparison.Ordinal)) return;
                nazwa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa)));
            }
        }

        public bool CzyDomyslne
        {
            get { return czyDomyslne; }
            set
            {
                if (czyDomyslne == value) return;
                czyDomyslne = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyDomyslne)));
            }
        }

        /// <summary>
        /// The subscriber list is left out of binary serialization, so an account restored from a
        /// serialized copy starts with no listeners.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
