/*
 * Holds the option to use default dimensions together with those dimensions, as bindable,
 * serializable state. The constructor creates an empty Wymiary, so Domyslne is not null on a newly
 * constructed object. Replacing Domyslne raises PropertyChanged for the whole property, while
 * edits made inside the existing Wymiary instance do not go through this class's setter.
 */
namespace DorvaTor.SELLO.DO_LISTU_COMMON
{
    using System;
    using System.ComponentModel;
    using DorvaTor.ModelSTD.COMMON;

    /// <summary>
    /// Dimensions WymiarySelloService gives a package: the defaults, or empty dimensions.
    /// </summary>
    [Serializable]
    public class WymiarySelloUstawienia : INotifyPropertyChanged
    {
        private bool _czyDomyslne;
        private Wymiary _domyslne;

        public WymiarySelloUstawienia()
        {
            // The value is assigned through the property rather than the field, which raises
            // PropertyChanged. At that point no handler can be attached yet, so the call does
            // nothing beyond storing the value.
            Domyslne = new Wymiary();
        }

        public bool CzyDomyslne
        {
            get { return _czyDomyslne; }
            set
            {
                if (Equals(_czyDomyslne, value)) return;
                _czyDomyslne = value;
                OnPropertyChanged(nameof(CzyDomyslne));
            }
        }

        public Wymiary Domyslne
        {
            get { return _domyslne; }
            set
            {
                // Equality here depends on how Wymiary defines Equals. When the same instance is
                // assigned again, no notification is raised.
                if (Equals(_domyslne, value)) return;
                _domyslne = value;
                OnPropertyChanged(nameof(Domyslne));
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A missing subscriber is tolerated by the null-conditional invoke.
        /// </summary>
        protected void OnPropertyChanged(string nazwa)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
