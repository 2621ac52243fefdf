/*
 * Models one item line: product ID, name, symbol, quantity, weight, net and gross unit price, VAT
 * rate, and an object ID with its dictionary kind. Each property setter returns early when the new
 * value equals the stored one; otherwise it stores the value and raises PropertyChanged, so
 * listeners hear only real changes. Konwertuj builds an instance from a DataRow and resolves the
 * VAT rate and object kind by ID against lists the caller passes in. Clone copies through the
 * shared Serializacja helper. The event is kept in a non-serialized field that is updated without
 * locks.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Threading;
using DorvaTor.Model.COMON;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.SLOWNIKI;


namespace DorvaTor.Model.ZLECENIA.MODEL
{
    /// <summary>
    /// [Serializable] is needed for runtime serialization of an instance; every field except the
    /// event field is part of that state.
    /// </summary>
    [Serializable]
    public class Pozycja : IAudytowalny, ICloneable, INotifyPropertyChanged
    {
        #region ============================ Właściwości ============================


        /// <summary>
        /// Identyfikator
        /// </summary>
        public int ID
        {
            get => _id;
            set
            {
                // Value-typed properties compare with ==. Setting the same ID again returns before
                // raising, so a setter call alone does not mean an event fired.
                if (_id == value)
                    return;
                _id = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ID)));
            }
        }

        /// <summary>
        /// Dane audytowe
        /// </summary>
        public DaneAudytowe Audyt
        {
            get => _audyt;
            set
            {
                // object.Equals treats two nulls as equal and otherwise uses the Audyt type's own
                // Equals. Assigning an object that type considers equal keeps the old instance and
                // raises nothing.
                if (Equals(_audyt, value))
                    return;
                _audyt = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Audyt)));
            }
        }

        /// <summary>
        /// Identyfikator obiektu
        /// </summary>
        public int IdObiektu
        {
            get => _idObiektu;
            set
            {
                if (_idObiektu == value)
                    return;
                _idObiektu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdObiektu)));
            }
        }

        /// <summary>
        /// Rodzaj obiektu
        /// </summary>
        public WartoscSlownika RodzajObiektu
        {
            get => _rodzajObiektu;
            set
            {
                if (Equals(_rodzajObiektu, value))
                    return;
                _rodzajObiektu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(RodzajObiektu)));
            }
        }

        /// <summary>
        /// Identyfikator asortymentu
        /// </summary>
        public int IdAsortymentu
        {
            get => _idAsortymentu;
            set
            {
                if (_idAsortymentu == value)
                    return;
                _idAsortymentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdAsortymentu)));
            }
        }

        /// <summary>
        /// Nazwa asortymentu
        /// </summary>
        public string Nazwa
        {
            get => _nazwa;
            set
            {
                // The ordinal comparison is case-sensitive: changing "abc" to "ABC" stores the new
                // text and raises the event, while null to null returns early.
                if (string.Equals(_nazwa, value, StringComparison.Ordinal))
                    return;
                _nazwa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa)));
            }
        }

        /// <summary>
        /// Symbol asortymentu
        /// </summary>
        public string Symbol
        {
            get => _symbol;
            set
            {
                if (string.Equals(_symbol, value, StringComparison.Ordinal))
                    return;
                _symbol = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Symbol)));
            }
        }

        /// <summary>
        /// ILOSC
        /// </summary>
        public int Ilosc
        {
            get => _ilosc;
            set
            {
                if (_ilosc == value)
                    return;
                _ilosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ilosc)));
            }
        }

        /// <summary>
        /// Waga pozycji
        /// </summary>
        public decimal Waga
        {
            get => _waga;
            set
            {
                // decimal equality ignores scale. Setting 1.00m when 1.0m is stored returns early,
                // so the old scale is kept and no event fires.
                if (_waga == value)
                    return;
                _waga = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Waga)));
            }
        }

        /// <summary>
        /// Cena jednostkowa netto sztuki.
        /// </summary>
        public decimal CenaNetto
        {
            get => _cenaNetto;
            set
            {
                if (_cenaNetto == value)
                    return;
                _cenaNetto = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CenaNetto)));
            }
        }

        /// <summary>
        /// Stawka VAT
        /// </summary>
        public StawkaPodatku StawkaVAT
        {
            get => _stawkaVat;
            set
            {
                if (Equals(_stawkaVat, value))
                    return;
                _stawkaVat = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(StawkaVAT)));
            }
        }

        /// <summary>
        /// Cena jednostkowa brutto sztuki.
        /// </summary>
        public decimal CenaBrutto
        {
            get => _cenaBrutto;
            set
            {
                if (_cenaBrutto == value)
                    return;
                _cenaBrutto = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CenaBrutto)));
            }
        }


        #endregion

        #region ========================= Deklaracje zmiennych =======================


        #region ---------------- Pola ---------------------
        /// <summary>
        /// Backing fields for the properties above. The constructor and Konwertuj assign through
        /// the properties, not directly to these fields.
        /// </summary>
        private int _id;
        private DaneAudytowe _audyt;
        private int _idObiektu;
        private WartoscSlownika _rodzajObiektu;
        private int _idAsortymentu;
        private string _nazwa;
        private string _symbol;
        private int _ilosc;
        private decimal _waga;
        private decimal _cenaNetto;
        private StawkaPodatku _stawkaVat;
        private decimal _cenaBrutto;


        /// <summary>
        /// Excluded from runtime serialization, so the subscriber list is not written out with the
        /// item's data.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;


        #endregion ------------ Pola ---------------------


        #endregion ====================== Deklaracje zmiennych =======================


        /// <summary>
        /// Gives the three reference-typed members non-null defaults. No listener can be attached
        /// yet, so these assignments raise nothing. Nazwa and Symbol stay null and all numbers stay
        /// zero.
        /// </summary>
        public Pozycja()
        {
            Audyt = new DaneAudytowe(0);
            RodzajObiektu = new WartoscSlownika();
            StawkaVAT = new StawkaPodatku();
        }
        /// <summary>
        /// Maps one DataRow to an item. ID, ID_ASORTYMENTU, ILOSC, CENA_NETTO, CENA_BRUTTO,
        /// ID_STAWKI_VAT, ID_OBIEKTU and ID_RODZAJU_OBIEKTU are converted with no DBNull check, and
        /// Convert throws on DBNull. stawki and wartosci must be non-null for the LINQ lookups.
        /// </summary>
        public static Pozycja Konwertuj(DataRow dr, List<StawkaPodatku> stawki, List<WartoscSlownika> wartosci)
        {
            // uzupełniam obiekt prostymi wartościami
            var tmp = new Pozycja()
            {
                ID = Convert.ToInt32(dr["ID"]),
                Audyt = DaneAudytowe.Konwertuj(dr),
                IdAsortymentu = Convert.ToInt32(dr["ID_ASORTYMENTU"]),
                Ilosc = Convert.ToInt32(dr["ILOSC"]),
            };

            // WAGA is the only numeric column checked for DBNull; in that case the weight becomes
            // 0.
            tmp.Waga = (dr["WAGA"] != DBNull.Value) ? Convert.ToDecimal(dr["WAGA"]) : 0;
            tmp.CenaNetto = Convert.ToDecimal(dr["CENA_NETTO"]);
            // The gross price is copied as stored and is not derived from CenaNetto and the VAT
            // rate. Whatever relation the row holds between them is kept as is.
            tmp.CenaBrutto = Convert.ToDecimal(dr["CENA_BRUTTO"]);

            // uzupełniam wartości pobierane ze słowników
            var idStawki = Convert.ToInt32(dr["ID_STAWKI_VAT"]);
            // Picks the first rate with a matching ID; for example, idStawki 3 against IDs [1, 3,
            // 3] yields the first 3. With no match, FirstOrDefault returns null, which replaces
            // the constructor's default rate.
            tmp.StawkaVAT = stawki.Where(s => s.ID == idStawki).FirstOrDefault();

            // This must run after Audyt is replaced by DaneAudytowe.Konwertuj above, or the flag
            // would be set on the discarded object. Only a value whose text is exactly "1" counts
            // as active; "0", "true" or any other text gives false.
            tmp.Audyt.CzyAktywny = dr["CZY_AKTYWNY"].ToString() == "1";
            tmp.IdObiektu = Convert.ToInt32(dr["ID_OBIEKTU"]);
            var idRodzajuObiektu = Convert.ToInt32(dr["ID_RODZAJU_OBIEKTU"]);
            // Same lookup rule as the VAT rate: the first entry with a matching ID, or null if the
            // list has none.
            tmp.RodzajObiektu = wartosci.Where(w => w.ID == idRodzajuObiektu).FirstOrDefault();
            tmp.Symbol = dr["SYMBOL"].ToString();
            tmp.Nazwa = dr["NAZWA"].ToString();

            return tmp;

        }

        /// <summary>
        /// Returns object, so callers cast the result back to Pozycja.
        /// </summary>
        public object Clone()
        {
            return Serializacja.KlonujSerializujac(this);
        }
        #region ============================ Implementacja interfejsu: INotifyPropertyChanged ============================


        /// <summary>
        /// Zdarzenie wywoływane po zmianie właściwości.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Lock-free add. It reads the current delegate, builds a combined one, and
            // CompareExchange installs it only if the field still holds what was read. If another
            // thread changed the field in between, the loop retries with the fresh value, so no
            // concurrent subscription is lost.
            add
            {
                PropertyChangedEventHandler prevHandler;
                PropertyChangedEventHandler currHandler = _propertyChanged;
                do
                {
                    prevHandler = currHandler;
                    PropertyChangedEventHandler newHandler =
                        (PropertyChangedEventHandler)Delegate.Combine(prevHandler,
                        value);
                    currHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref
                        _propertyChanged, newHandler, prevHandler);
                } while ((object)currHandler != (object)prevHandler);
            }
            // Same retry loop using Delegate.Remove. Removing a handler that is not subscribed
            // leaves the list as it was, and removing the last one sets the field to null.
            remove
            {
                PropertyChangedEventHandler prevHandler;
                PropertyChangedEventHandler currHandler = _propertyChanged;
                do
                {
                    prevHandler = currHandler;
                    PropertyChangedEventHandler newHandler =
                        (PropertyChangedEventHandler)Delegate.Remove(prevHandler,
                        value);
                    currHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref
                        _propertyChanged, newHandler, prevHandler);
                } while ((object)currHandler != (object)prevHandler);
            }
        }

        /// <summary>
        /// Wywołaj zdarzenie: <see cref="PropertyChanged"/>.
        /// </summary>
        /// <param name="eventArgs">Argumenty zdarzenia.</param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call reads the field once, so a concurrent unsubscribe between
            // the null check and the call cannot cause a null dereference.
            _propertyChanged?.Invoke(this, eventArgs);
        }

        #endregion ========================= Implementacja interfejsu: INotifyPropertyChanged ========================
    }
}
