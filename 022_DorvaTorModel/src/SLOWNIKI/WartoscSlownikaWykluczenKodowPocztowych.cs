/*
 * Holds the editable fields of one postal-code exclusion: a name, the country id, the inclusive
 * code range KodOd..KodDo, the action taken when a code falls inside it (Operacja), the text shown
 * to the user, and the export methods still allowed. Each setter returns early when the value is
 * unchanged, comparing strings ordinally, and otherwise raises PropertyChanged for that property.
 * Instances are serializable, while the event is left out.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.Model.SLOWNIKI
{
    using ENUMS;

    [Serializable]
    public class WartoscSlownikaWykluczenKodowPocztowych : INotifyPropertyChanged
    {

        private string nazwa;
        private int idKraju;
        private string kodOd;
        private string kodDo;
        private RodzajOperacjiPrzyWeryfikacjiKodu operacja;
        private string trescDlaUzytkownika;
        private List<MetodaEksportuEnum> dopuszczalneMetody;

        public WartoscSlownikaWykluczenKodowPocztowych()
        {
            // Starts with an empty list so callers can read or add methods without a null check;
            // the setter can still replace it with null.
            DopuszczalneMetody = new List<MetodaEksportuEnum>();
        }

        public string Nazwa
        {
            get => nazwa;
            set
            {
                // Ordinal comparison means a change of letter case alone counts as a change and
                // notifies.
                if (string.Equals(nazwa, value, StringComparison.Ordinal)) return;
                nazwa = value;
                NotifyPropertyChanged();
            }
        }

        public int IdKraju
        {
            get => idKraju;
            set
            {
                if (idKraju == value) return;
                idKraju = value;
                NotifyPropertyChanged();
            }
        }

        public string KodOd
        {
            get => kodOd;
            set
            {
                if (string.Equals(kodOd, value, StringComparison.Ordinal)) return;
                kodOd = value;
                NotifyPropertyChanged();
            }
        }

        public string KodDo
        {
            get => kodDo;
            set
            {
                if (string.Equals(kodDo, value, StringComparison.Ordinal)) return;
                kodDo = value;
                NotifyPropertyChanged();
            }
        }

        public RodzajOperacjiPrzyWeryfikacjiKodu Operacja
        {
            get => operacja;
            set
            {
                if (operacja == value) return;
                operacja = value;
                NotifyPropertyChanged();
            }
        }

        public string TrescDlaUzytkownika
        {
            get => trescDlaUzytkownika;
            set
            {
                if (string.Equals(trescDlaUzytkownika, value, StringComparison.Ordinal)) return;
                trescDlaUzytkownika = value;
                NotifyPropertyChanged();
            }
        }

        public List<MetodaEksportuEnum> DopuszczalneMetody
        {
            get => dopuszczalneMetody;
            set
            {
                // Comparison is by reference. Assigning a different list with the same items still
                // notifies, but adding to the current list raises nothing.
                if (Equals(dopuszczalneMetody, value)) return;
                dopuszczalneMetody = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Handlers are not part of the serialized state, so a deserialized copy starts with none.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            this.PropertyChanged?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so setters pass nothing.
        /// </summary>
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = null)
        {
            NotifyPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }
    }
}
