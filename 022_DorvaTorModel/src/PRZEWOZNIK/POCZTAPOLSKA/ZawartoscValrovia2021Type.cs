/*
 * Represents parcel contents either as a special enum value or as free text, and raises
 * PropertyChanged when either changes. GetTekstowa reads them back, with free text taking priority
 * over the enum. Ustaw parses a single string into one or the other. Setters skip unchanged
 * values, and subscription uses a compare-and-swap loop with a non-serialized handler field.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    using System;
    using System.ComponentModel;
    using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;

    [Serializable()]
    public class ZawartoscValrovia2021Type : INotifyPropertyChanged
    {
        private ZawartoscSpecjalnaEnum specjalnaField;

        private string innnaField;

        [NonSerialized()]
        private PropertyChangedEventHandler propertyChangedField;

        public ZawartoscSpecjalnaEnum Specjalna
        {
            get
            {
                return this.specjalnaField;
            }
            set
            {
                ZawartoscValrovia2021Type self = this;
                if ((this.specjalnaField == value))
                {
                    return;
                }

                this.specjalnaField = value;
                self.OnPropertyChanged(jq.Specjalna);
            }
        }

        public string Innna
        {
            get
            {
                return this.innnaField;
            }
            set
            {
                ZawartoscValrovia2021Type self = this;
                // Ordinal comparison, so a change only in letter case still notifies.
                if (string.Equals(this.innnaField, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                this.innnaField = value;
                self.OnPropertyChanged(jq.Innna);
            }
        }

        public string GetTekstowa()
        {
            // Whitespace-only text counts as absent, so the enum is consulted next, and Brak
            // yields an empty string.
            if (!string.IsNullOrWhiteSpace(this.Innna))
                return this.Innna;

            if (this.Specjalna != ZawartoscSpecjalnaEnum.Brak)
                return this.Specjalna.ToString();

            return string.Empty;
        }

        public void Ustaw(string zawartosc)
        {
            int wygenerowana;
            // Checked first because Enum.TryParse also accepts numeric strings and would turn "12"
            // into an enum value even without a member for it. Here "12" becomes free text and
            // Specjalna is left untouched.
            if (int.TryParse(zawartosc, out wygenerowana))
            {
                this.Innna = zawartosc;
                return;
            }

            ZawartoscSpecjalnaEnum specjalna;
            // A matching enum name sets Specjalna and clears Innna, so GetTekstowa returns the
            // name instead of leftover text.
            if (System.Enum.TryParse(zawartosc, out specjalna))
            {
                this.Specjalna = specjalna;
                this.Innna = string.Empty;
                return;
            }

            // Any other string becomes free text. Specjalna keeps its previous value but is hidden
            // by GetTekstowa while the text is non-blank.
            this.Innna = zawartosc;
        }

        public ZawartoscValrovia2021Type()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler current = this.propertyChangedField;
                PropertyChangedEventHandler original;
                do
                {
                    original = current;
                    PropertyChangedEventHandler combined = ((PropertyChangedEventHandler)(System.Delegate.Combine(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, combined, original);
                }
                while ((object)current != (object)original);
            }
            remove
            {
                PropertyChangedEventHandler current = this.propertyChangedField;
                PropertyChangedEventHandler original;
                do
                {
                    original = current;
                    PropertyChangedEventHandler combined = ((PropertyChangedEventHandler)(System.Delegate.Remove(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, combined, original);
                }
                while ((object)current != (object)original);
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // A single read, so the delegate checked for null is the one called.
            PropertyChangedEventHandler handler = this.propertyChangedField;
            if ((handler != null))
            {
                handler(this, eventArgs);
            }
        }
    }
}
