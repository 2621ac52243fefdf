/*
 * Holds a set of options, mostly boolean switches plus a few default texts and a default weight,
 * and persists them as one XML file in the settings location. Each property keeps a private
 * backing field; its setter returns early when the new value equals the stored one, otherwise
 * stores it and raises PropertyChanged with a prebuilt event-args instance from
 * PropertyChangedArgsCache. Zapisz writes the whole object through Serializacja, and the static
 * Odczytaj reads it back. When reading returns nothing, Odczytaj falls back to a fresh instance
 * with constructor defaults.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.SELLO.DO_GLS
{
    [Serializable]
    public class SelloDoGlsUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Zapisz and Odczytaj share this name, so renaming it leaves any previously saved file
        /// unread by Odczytaj.
        /// </summary>
        private const string NAZWA_PLIKU = @"sello_gls_ustawienia.xml";

        /// <summary>
        /// Only four settings get explicit starting values here; every other bool starts false, the
        /// other strings null and DomyslnaWaga zero.
        /// </summary>
        public SelloDoGlsUstawienia()
        {
            DodajSybolPaczkiDoUwag = true;
            DodajNrParagonuDoUwag = true;
            WagaZSello = true;
            DomyslnaWalutaPobrania = @"PLN";
        }

        private string _staleUwagi;
        public string StaleUwagi
        {
            get => _staleUwagi;
            set
            {
                // The comparison is ordinal and case-sensitive, so changing "abc" to "ABC" still
                // raises the event, while assigning null over null returns early.
                if (string.Equals(_staleUwagi, value, StringComparison.Ordinal)) return;
                _staleUwagi = value;
                OnPropertyChanged(PropertyChangedArgsCache.StaleUwagi);
            }
        }

        private bool _dodajNickKupujacegoDoUwag;
        public bool DodajNickKupujacegoDoUwag
        {
            get => _dodajNickKupujacegoDoUwag;
            set
            {
                // Returning early on an equal value means bound listeners receive an event only on
                // a real change, not on every assignment.
                if (_dodajNickKupujacegoDoUwag == value) return;
                _dodajNickKupujacegoDoUwag = value;
                OnPropertyChanged(PropertyChangedArgsCache.DodajNickKupujacegoDoUwag);
            }
        }

        private bool _dodajNrParagonuDoUwag;
        public bool DodajNrParagonuDoUwag
        {
            get => _dodajNrParagonuDoUwag;
            set
            {
                if (_dodajNrParagonuDoUwag == value) return;
                _dodajNrParagonuDoUwag = value;
                OnPropertyChanged(PropertyChangedArgsCache.DodajNrParagonuDoUwag);
            }
        }

        private bool _dodajNumerAukcjiDoUwag;
        public bool DodajNumerAukcjiDoUwag
        {
            get => _dodajNumerAukcjiDoUwag;
            set
            {
                if (_dodajNumerAukcjiDoUwag == value) return;
                _dodajNumerAukcjiDoUwag = value;
                OnPropertyChanged(PropertyChangedArgsCache.DodajNumerAukcjiDoUwag);
            }
        }

        private bool _dodajSybolPaczkiDoUwag;
        public bool DodajSybolPaczkiDoUwag
        {
            get => _dodajSybolPaczkiDoUwag;
            set
            {
                if (_dodajSybolPaczkiDoUwag == value) return;
                _dodajSybolPaczkiDoUwag = value;
                OnPropertyChanged(PropertyChangedArgsCache.DodajSybolPaczkiDoUwag);
            }
        }

        private bool _dodajTytulAukcjiDoUwag;
        public bool DodajTytulAukcjiDoUwag
        {
            get => _dodajTytulAukcjiDoUwag;
            set
            {
                if (_dodajTytulAukcjiDoUwag == value) return;
                _dodajTytulAukcjiDoUwag = value;
                OnPropertyChanged(PropertyChangedArgsCache.DodajTytulAukcjiDoUwag);
            }
        }

        private string _domyslnaWalutaPobrania;
        public string DomyslnaWalutaPobrania
        {
            get => _domyslnaWalutaPobrania;
            set
            {
                // The constructor's "PLN" default passes through this setter too, but no handler
                // can be attached yet at that point, so nothing observes that event.
                if (string.Equals(_domyslnaWalutaPobrania, value, StringComparison.Ordinal)) return;
                _domyslnaWalutaPobrania = value;
                OnPropertyChanged(PropertyChangedArgsCache.DomyslnaWalutaPobrania);
            }
        }

        private decimal _domyslnaWaga;
        public decimal DomyslnaWaga
        {
            get => _domyslnaWaga;
            set
            {
                // Equals(object, object) boxes both decimals and compares their numeric value, so
                // assigning 2.50 while 2.5 is stored returns early and raises no event.
                if (Equals(_domyslnaWaga, value)) return;
                _domyslnaWaga = value;
                OnPropertyChanged(PropertyChangedArgsCache.DomyslnaWaga);
            }
        }

        private string _domyslneMpk;
        public string DomyslneMpk
        {
            get => _domyslneMpk;
            set
            {
                if (string.Equals(_domyslneMpk, value, StringComparison.Ordinal)) return;
                _domyslneMpk = value;
                OnPropertyChanged(PropertyChangedArgsCache.DomyslneMpk);
            }
        }

        private bool _wagaZSello;
        public bool WagaZSello
        {
            get => _wagaZSello;
            set
            {
                if (_wagaZSello == value) return;
                _wagaZSello = value;
                OnPropertyChanged(PropertyChangedArgsCache.WagaZSello);
            }
        }

        private bool _zaznaczajDorDo10;
        public bool ZaznaczajDorDo10
        {
            get => _zaznaczajDorDo10;
            set
            {
                if (_zaznaczajDorDo10 == value) return;
                _zaznaczajDorDo10 = value;
                OnPropertyChanged(PropertyChangedArgsCache.ZaznaczajDorDo10);
            }
        }

        private bool _zaznaczajDorDo12;
        public bool ZaznaczajDorDo12
        {
            get => _zaznaczajDorDo12;
            set
            {
                if (_zaznaczajDorDo12 == value) return;
                _zaznaczajDorDo12 = value;
                OnPropertyChanged(PropertyChangedArgsCache.ZaznaczajDorDo12);
            }
        }

        private bool _zaznaczajDostWSobote;
        public bool ZaznaczajDostWSobote
        {
            get => _zaznaczajDostWSobote;
            set
            {
                if (_zaznaczajDostWSobote == value) return;
                _zaznaczajDostWSobote = value;
                OnPropertyChanged(PropertyChangedArgsCache.ZaznaczajDostWSobote);
            }
        }

        private string _domyslnyKodKraju;
        public string DomyslnyKodKraju
        {
            get => _domyslnyKodKraju;
            set
            {
                if (string.Equals(_domyslnyKodKraju, value, StringComparison.Ordinal)) return;
                _domyslnyKodKraju = value;
                OnPropertyChanged(PropertyChangedArgsCache.DomyslnyKodKraju);
            }
        }

        private bool _danePodpaczekZDefinicji;
        public bool DanePodpaczekZDefinicji
        {
            get => _danePodpaczekZDefinicji;
            set
            {
                if (_danePodpaczekZDefinicji == value) return;
                _danePodpaczekZDefinicji = value;
                OnPropertyChanged(PropertyChangedArgsCache.DanePodpaczekZDefinicji);
            }
        }

        /// <summary>
        /// Setters never save by themselves, so changes persist only when this is called; it writes
        /// the object's serializable state under NAZWA_PLIKU.
        /// </summary>
        public void Zapisz() => Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        /// <summary>
        /// The ?? fallback turns any null result from Serializacja into a default-constructed
        /// instance, so callers always get an object and need no null check.
        /// </summary>
        public static SelloDoGlsUstawienia Odczytaj() => Serializacja.DeSerializeObject<SelloDoGlsUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new SelloDoGlsUstawienia();

        /// <summary>
        /// Applying NonSerialized to the event's backing field keeps subscribed handlers out of the
        /// serialized state of this [Serializable] class.
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            var ev = PropertyChanged;
            ev?.Invoke(this, eventArgs);
        }
    }
}
