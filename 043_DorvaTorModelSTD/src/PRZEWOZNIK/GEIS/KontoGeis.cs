/*
 * Extends KontoDostepoweBase with two credential strings, two flags and two nested objects,
 * raising PropertyChanged when one of these changes. String setters compare ordinally, bool
 * setters by value and object setters by reference. Edits made inside a nested object therefore
 * are not reported through this class's event.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.GEIS
{
    [Serializable]
    public class KontoGeis : KontoDostepoweBase, IKontoDostepowe, INotifyPropertyChanged
    {
        public KontoGeis()
        {
            // Both nested objects are created here, so code reading DaneNadawcy or
            // DaneZamawianiaKuriera on a new account needs no null check.
            DaneNadawcy = new AdresGeis();
            DaneZamawianiaKuriera = new ZamowienieKurieraGeis();
        }

        /// <summary>
        /// Listeners are not serialized, so after deserialization the event has no subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private string _kluczLienta;

        public string KluczLienta
        {
            get => _kluczLienta;
            set
            {
                if (string.Equals(_kluczLienta, value, StringComparison.Ordinal)) return;

                _kluczLienta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(KluczLienta)));
            }
        }

        private string _haslo;

        public string Haslo
        {
            get => _haslo;
            set
            {
                if (string.Equals(_haslo, value, StringComparison.Ordinal)) return;

                _haslo = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Haslo)));
            }
        }
        private bool _inneDaneNadawcy;
        public bool InneDaneNadawcy
        {
            get => _inneDaneNadawcy;
            set
            {
                // Re-setting a flag to its current value raises nothing.
                if (_inneDaneNadawcy == value) return;

                _inneDaneNadawcy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(InneDaneNadawcy)));
            }
        }

        private AdresGeis _daneNadawcy;
        public AdresGeis DaneNadawcy
        {
            get => _daneNadawcy;
            set
            {
                // Reference equality means assigning the same AdresGeis instance does not notify.
                // A different instance with identical fields does notify.
                if (Equals(_daneNadawcy, value)) return;
                _daneNadawcy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DaneNadawcy)));
            }
        }

        private ZamowienieKurieraGeis _daneZamawianiaKuriera;


        public ZamowienieKurieraGeis DaneZamawianiaKuriera
        {
            get => _daneZamawianiaKuriera ;
            set
            {
                if (Equals(_daneZamawianiaKuriera, value)) return;
                _daneZamawianiaKuriera = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DaneZamawianiaKuriera)));
            }
        }
        private bool _czyWstawiaCodDoUwagDlaOdbiorcy;

        /// <summary>
        /// The event carries this property's name, not the differently named backing field, so
        /// listeners must match on WstawiajCodDoUwagDlaOdbiorcy.
        /// </summary>
        public bool WstawiajCodDoUwagDlaOdbiorcy
        {
            get => _czyWstawiaCodDoUwagDlaOdbiorcy;
            set
            {
                if (_czyWstawiaCodDoUwagDlaOdbiorcy == value) return;
                _czyWstawiaCodDoUwagDlaOdbiorcy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajCodDoUwagDlaOdbiorcy)));
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
