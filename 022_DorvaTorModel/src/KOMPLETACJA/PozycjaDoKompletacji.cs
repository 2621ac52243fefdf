/*
 * Holds one line of a picking order as a bindable object. Each property setter stores a new value
 * only when it differs from the old one, then raises PropertyChanged, so a view redraws only on
 * real changes. Skompletuj and Resetuj change the picked flag and its timestamp together through
 * those same setters, so each of the two raises its own notification. Clone builds a detached copy
 * with its own list of extra codes; the strings are shared, which is harmless because strings are
 * immutable.
 */
using DorvaTor.Model.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media;

namespace DorvaTor.Model.KOMPLETACJA
{
    /// <summary>
    /// The event field below is excluded from serialization, so subscribers such as views are not
    /// pulled into a serialized copy.
    /// </summary>
    [Serializable]
    public class PozycjaDoKompletacji : IPozycjaDoKompletacji, ICloneable, INotifyPropertyChanged
    {
        ImageSource _miniatura;
        string _idPozycji;
        string _idAsortymentu;
        string _symbol;
        string _nazwa;
        string _opisPozycji;
        string _opisTowaru;
        string _kod;
        /// <summary>
        /// The constructor sets this to an empty list. The setter compares by reference, so adding
        /// or removing codes in place raises no notification, while assigning a new list with the
        /// same content does.
        /// </summary>
        List<string> _dodatkoweKody;
        decimal _ilosc;
        string _jednostkaMiary;
        bool _czyDrobnica;
        bool _czyWymaganyDodatkowySkan;
        bool _czyGrupowac;
        string _lokalizacja;
        bool _czySkompletowana;
        /// <summary>
        /// Holds DateTime.MinValue, the default, until Skompletuj runs. Resetuj puts it back to
        /// that value, which marks the line as not yet picked.
        /// </summary>
        DateTime _dataKompletacji;


        public PozycjaDoKompletacji()
        {
            DodatkoweKody = new List<string>();
        }

        public ImageSource Miniatura
        {
            get { return _miniatura; }
            set
            {
                if (Equals(_miniatura, value)) return;
                _miniatura = value;
                OnPropertyChanged(NazwyWlasciwosci.Miniatura);
            }
        }

        public string IdPozycji
        {
            get { return _idPozycji; }
            set
            {
                // The ordinal comparison is case-sensitive: changing "ab" to "AB" stores the value
                // and notifies, while null to null returns early.
                if (string.Equals(_idPozycji, value, StringComparison.Ordinal)) return;
                _idPozycji = value;
                OnPropertyChanged(NazwyWlasciwosci.IdPozycji);
            }
        }

        public string IdAsortymentu
        {
            get { return _idAsortymentu; }
            set
            {
                if (string.Equals(_idAsortymentu, value, StringComparison.Ordinal)) return;
                _idAsortymentu = value;
                OnPropertyChanged(NazwyWlasciwosci.IdAsortymentu);
            }
        }

        public string Symbol
        {
            get { return _symbol; }
            set
            {
                if (string.Equals(_symbol, value, StringComparison.Ordinal)) return;
                _symbol = value;
                OnPropertyChanged(NazwyWlasciwosci.Symbol);
            }
        }

        public string Nazwa
        {
            get { return _nazwa; }
            set
            {
                if (string.Equals(_nazwa, value, StringComparison.Ordinal)) return;
                _nazwa = value;
                OnPropertyChanged(NazwyWlasciwosci.Nazwa);
            }
        }

        public string OpisPozycji
        {
            get { return _opisPozycji; }
            set
            {
                if (string.Equals(_opisPozycji, value, StringComparison.Ordinal)) return;
                _opisPozycji = value;
                OnPropertyChanged(NazwyWlasciwosci.OpisPozycji);
            }
        }

        public string OpisTowaru
        {
            get { return _opisTowaru; }
            set
            {
                if (string.Equals(_opisTowaru, value, StringComparison.Ordinal)) return;
                _opisTowaru = value;
                OnPropertyChanged(NazwyWlasciwosci.OpisTowaru);
            }
        }

        public string Kod
        {
            get { return _kod; }
            set
            {
                if (string.Equals(_kod, value, StringComparison.Ordinal)) return;
                _kod = value;
                OnPropertyChanged(NazwyWlasciwosci.Kod);
            }
        }

        public List<string> DodatkoweKody
        {
            get { return _dodatkoweKody; }
            set
            {
                if (Equals(_dodatkoweKody, value)) return;
                _dodatkoweKody = value;
                OnPropertyChanged(NazwyWlasciwosci.DodatkoweKody);
            }
        }

        public decimal Ilosc
        {
            get { return _ilosc; }
            set
            {
                // Decimal equality compares the numeric value, so changing 1.0 to 1.00 counts as
                // no change and raises nothing.
                if (Equals(_ilosc, value)) return;
                _ilosc = value;
                OnPropertyChanged(NazwyWlasciwosci.Ilosc);
            }
        }

        public string JednostkaMiary
        {
            get { return _jednostkaMiary; }
            set
            {
                if (string.Equals(_jednostkaMiary, value, StringComparison.Ordinal)) return;
                _jednostkaMiary = value;
                OnPropertyChanged(NazwyWlasciwosci.JednostkaMiary);
            }
        }

        public bool CzyDrobnica
        {
            get { return _czyDrobnica; }
            set
            {
                if (_czyDrobnica == value) return;
                _czyDrobnica = value;
                OnPropertyChanged(NazwyWlasciwosci.CzyDrobnica);
            }
        }

        public bool CzyWymaganyDodatkowySkan
        {
            get { return _czyWymaganyDodatkowySkan; }
            set
            {
                if (_czyWymaganyDodatkowySkan == value) return;
                _czyWymaganyDodatkowySkan = value;
                OnPropertyChanged(NazwyWlasciwosci.CzyWymaganyDodatkowySkan);
            }
        }

        public bool CzyGrupowac
        {
            get { return _czyGrupowac; }
            set
            {
                if (_czyGrupowac == value) return;
                _czyGrupowac = value;
                OnPropertyChanged(NazwyWlasciwosci.CzyGrupowac);
            }
        }

        public string Lokalizacja
        {
            get { return _lokalizacja; }
            set
            {
                if (string.Equals(_lokalizacja, value, StringComparison.Ordinal)) return;
                _lokalizacja = value;
                OnPropertyChanged(NazwyWlasciwosci.Lokalizacja);
            }
        }

        public bool CzySkompletowana
        {
            get { return _czySkompletowana; }
            set
            {
                if (_czySkompletowana == value) return;
                _czySkompletowana = value;
                OnPropertyChanged(NazwyWlasciwosci.CzySkompletowana);
            }
        }

        public DateTime DataKompletacji
        {
            get { return _dataKompletacji; }
            set
            {
                // DateTime.Equals compares only ticks, so a value that differs only in Kind is
                // treated as unchanged.
                if (DateTime.Equals(_dataKompletacji, value)) return;
                _dataKompletacji = value;
                OnPropertyChanged(NazwyWlasciwosci.DataKompletacji);
            }
        }

        /// <summary>
        /// Sets the flag first and then stamps the local clock time. Each setter raises its own
        /// event, so a listener that handles the flag change still sees the previous
        /// DataKompletacji.
        /// </summary>
        public void Skompletuj()
        {
            CzySkompletowana = true;
            DataKompletacji = DateTime.Now;
        }

        /// <summary>
        /// Undoes Skompletuj by clearing the flag and returning the date to MinValue. Events are
        /// raised only for values that actually change.
        /// </summary>
        public void Resetuj()
        {
            CzySkompletowana = false;
            DataKompletacji = DateTime.MinValue;
        }

        /// <summary>
        /// Clones the thumbnail when one is present. DodatkoweKody is copied with GetRange over its
        /// whole length, so later edits to either list do not affect the other; this expects
        /// DodatkoweKody to be non-null. The copy is a new object, so it starts with no
        /// PropertyChanged subscribers.
        /// </summary>
        public object Clone()
        {
            return new PozycjaDoKompletacji()
            {
                Miniatura = Miniatura?.Clone(),
                IdPozycji = IdPozycji,
                IdAsortymentu = IdAsortymentu,
                Symbol = Symbol,
                Nazwa = Nazwa,
                OpisPozycji = OpisPozycji,
                OpisTowaru = OpisTowaru,
                Kod = Kod,
                DodatkoweKody = DodatkoweKody.GetRange(0, DodatkoweKody.Count),
                JednostkaMiary = JednostkaMiary,
                CzyDrobnica = CzyDrobnica,
                CzyWymaganyDodatkowySkan = CzyWymaganyDodatkowySkan,
                Lokalizacja = Lokalizacja,
                CzySkompletowana = CzySkompletowana,
                DataKompletacji = DataKompletacji,
                Ilosc = Ilosc,
                CzyGrupowac = CzyGrupowac
            };
        }

        #region Notify Property

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the delegate to a local first, so a handler removed on another thread between the
        /// null check and the call cannot cause a null invocation. With no subscribers nothing
        /// happens.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
