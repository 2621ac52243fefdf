/*
 * Pairs a boxed enum value with a display text and raises PropertyChanged when either one really
 * changes. ToString shows the text. A blank description falls back to the enum's own name, both at
 * construction and when converting to text.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.COMMON
{
    /// <summary>
    /// Wartość enuma wraz z jej opisem
    /// </summary>
    [Serializable()]
    public class WartoscEnumZOpisem : INotifyPropertyChanged
    {
        /// <summary>
        /// Typ ENUMa
        /// </summary>
        public Enum EnumValue {
            get { return this.enumValue; }
            set
            {
                // Object.Equals on boxed enums matches both type and value, so a value of a
                // different enum type with the same number still counts as a change.
                if (Object.Equals(this.enumValue, value)) return;
                this.enumValue = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(EnumValue)));
            }
        }

        /// <summary>
        /// Opis oznaczający dany Enum
        /// </summary>
        public string Opis { 
            get { return this.opis; }
            set
            {
                if (String.Equals(this.opis, value, StringComparison.Ordinal)) return;
                this.opis = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Opis)));
            }
        }

        public WartoscEnumZOpisem()
        {

        }

        public WartoscEnumZOpisem(Enum enumValue, string opis)
        {
            this.EnumValue = enumValue;
            // Whitespace-only text counts as missing: passing a blank description stores
            // enumValue.ToString() as Opis instead.
            if (!string.IsNullOrWhiteSpace(opis))
            {
                this.Opis = opis;
            }
            else
            {
                this.Opis = enumValue.ToString();
            }
        }

        public override string ToString()
        {
            if (!string.IsNullOrWhiteSpace(this.Opis))
            {
                return this.Opis;
            }

            // If both fields are still null, as after the parameterless constructor, this call
            // throws NullReferenceException.
            return this.EnumValue.ToString();
        }

        #region Property
        private Enum enumValue;

        private string opis;
        #endregion

        #region INotifyPropertyChanged

        [field: NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var helper = PropertyChanged;
            if (helper != null) helper(this, eventArgs);
        }

        #endregion
    }
}
