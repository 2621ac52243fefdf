/*
 * Describes how one carrier field gets its value: an export method, a field id, an account key, a
 * literal value, and optional standardization and regex text. It is serializable for storage, and
 * every setter skips unchanged values before raising PropertyChanged with the property name, so
 * bound views refresh only on real changes.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;

using System;
using System.ComponentModel;

namespace DorvaTor.Model.Etykietator.POLA
{
    [Serializable()]
    public class WartoscPolaPrzewoznika : INotifyPropertyChanged
    {
        public WartoscPolaPrzewoznika()
        {
            // New instances start with method Brak; no handler is attached yet, so this assignment
            // notifies nobody.
            Metoda = MetodaEksportuEnum.Brak;
        }
        private MetodaEksportuEnum _metoda;
        public MetodaEksportuEnum Metoda
        {
            get => _metoda;
            set
            {
                if (_metoda == value) return;
                _metoda = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Metoda)));
            }
        }
        private IdPolaPrzewoznika _pole;
        public IdPolaPrzewoznika Pole
        {
            get => _pole;
            set
            {
                // Comparison uses the == defined for IdPolaPrzewoznika; the event fires only when
                // it reports a difference.
                if (_pole == value) return;
                _pole = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Pole)));
            }
        }
        private string _guidKonta;
        public string GuidKonta
        {
            get => _guidKonta;
            set
            {
                // Ordinal: case-sensitive, and null versus empty counts as a change.
                if (string.Equals(_guidKonta, value, StringComparison.Ordinal)) return;
                _guidKonta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GuidKonta)));
            }
        }
        private string _wartosc;
        public string Wartosc
        {
            get => _wartosc;
            set
            {
                if (string.Equals(_wartosc, value, StringComparison.Ordinal)) return;
                _wartosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wartosc)));
            }
        }
        private bool _czyStandaryzowac;
        public bool CzyStandaryzowac
        {
            get => _czyStandaryzowac;
            set
            {
                if (_czyStandaryzowac == value) return;
                _czyStandaryzowac = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyStandaryzowac)));
            }
        }
        /// <summary>
        /// Only stored here; nothing in this class checks its length or ties it to
        /// CzyStandaryzowac.
        /// </summary>
        private string _znakStandaryzacji;
        public string ZnakStandaryzacji
        {
            get => _znakStandaryzacji;
            set
            {
                if (string.Equals(_znakStandaryzacji, value, StringComparison.Ordinal)) return;
                _znakStandaryzacji = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZnakStandaryzacji)));
            }
        }
        private string _regex;
        public string Regex
        {
            get => _regex;
            set
            {
                // The pattern is kept as text and never compiled or validated in this class, so an
                // invalid pattern is accepted.
                if (string.Equals(_regex, value, StringComparison.Ordinal)) return;
                _regex = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Regex)));
            }
        }
        /// <summary>
        /// The event's backing field is excluded from serialization, so subscribers are not written
        /// out and a deserialized object starts with none.
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

    }
}
