/*
 * Adds registered-shipment data to the base shipment type: recipient and sender addresses, the
 * posting number and several text attributes, each raising a change event through
 * OnPropertyChanged. The class is abstract, so only subclasses are instantiated. Every setter
 * announces a change only when the value differs from the stored one, so assigning the same value
 * again is silent.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public abstract class PrzesylkaRejestrowanaType : PrzesylkaType
    {
        /// <summary>
        /// Nothing is initialised here, so every backing field starts null until set.
        /// </summary>
        private AdresPoczty adresField;

        private AdresPoczty nadawcaField;

        private string numerNadaniaField;

        private string sygnaturaField;

        private string terminSprawyField;

        private string rodzajField;

        private RelatedToAllegroType relatedToAllegroField;

        public AdresPoczty adres
        {
            get {
                return this.adresField;
            }
            set {
                // object.Equals is true for two nulls or the same object and otherwise defers to
                // the value's own Equals, so whether an equal but separate address counts as
                // unchanged depends on AdresPoczty.
                if ((object.Equals(this.adresField, value) != true))
                {
                    this.adresField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(adres)));
                }
            }
        }

        public AdresPoczty nadawca
        {
            get {
                return this.nadawcaField;
            }
            set {
                if ((object.Equals(this.nadawcaField, value) != true))
                {
                    this.nadawcaField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(nadawca)));
                }
            }
        }

        public string numerNadania
        {
            get {
                return this.numerNadaniaField;
            }
            set {
                // Ordinal comparison: a change of letter case alone is treated as a new value and
                // notified.
                if ((string.Equals(this.numerNadaniaField, value, StringComparison.Ordinal) != true))
                {
                    this.numerNadaniaField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(numerNadania)));
                }
            }
        }

        public string sygnatura
        {
            get {
                return this.sygnaturaField;
            }
            set {
                if ((string.Equals(this.sygnaturaField, value, StringComparison.Ordinal) != true))
                {
                    this.sygnaturaField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(sygnatura)));
                }
            }
        }

        public string terminSprawy
        {
            get {
                return this.terminSprawyField;
            }
            set {
                if ((string.Equals(this.terminSprawyField, value, StringComparison.Ordinal) != true))
                {
                    this.terminSprawyField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(terminSprawy)));
                }
            }
        }

        public string rodzaj
        {
            get {
                return this.rodzajField;
            }
            set {
                if ((string.Equals(this.rodzajField, value, StringComparison.Ordinal) != true))
                {
                    this.rodzajField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(rodzaj)));
                }
            }
        }

        public RelatedToAllegroType relatedToAllegro
        {
            get {
                return this.relatedToAllegroField;
            }
            set {
                // Same rule as adres: whether a separate but equal value counts as unchanged comes
                // from that type's own Equals.
                if ((object.Equals(this.relatedToAllegroField, value) != true))
                {
                    this.relatedToAllegroField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(relatedToAllegro)));
                }
            }
        }
    }
}
