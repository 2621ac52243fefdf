/*
 * Models a note tied to an object, given by an ID and the RodzajObiektu enum. It has a
 * dictionary-valued kind, its text, an importance flag, a completion flag and a completion
 * comment. Setters return early on equal values and otherwise raise PropertyChanged. Konwertuj
 * builds an instance from a DataRow: it fills the audit data column by column and resolves the
 * kind against a caller-supplied dictionary list. Clone copies through the shared serialization
 * helper.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.COMON;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.SLOWNIKI;


namespace DorvaTor.Model.ZLECENIA.MODEL
{
    [Serializable]
    public class Uwaga : IAudytowalny, ICloneable, INotifyPropertyChanged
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
                // object.Equals treats two nulls as equal and otherwise uses the audit type's
                // Equals; an equal replacement keeps the old instance and raises nothing.
                if (Equals(_audyt, value))
                    return;
                _audyt = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Audyt)));
            }
        }

        /// <summary>
        /// Identyfikator obiektu
        /// </summary>
        public long IdObiektu
        {
            get => _idObiektu;
            set
            {
                // The property is long. Konwertuj fills it from a value read as int, which is
                // widened implicitly.
                if (_idObiektu == value)
                    return;
                _idObiektu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdObiektu)));
            }
        }

        /// <summary>
        /// Rodzaj obiektu
        /// </summary>
        public RodzajObiektu RodzajObiektu
        {
            get => _rodzajObiektu;
            set
            {
                // An enum compares by value, so reassigning the same member raises nothing.
                if (_rodzajObiektu == value)
                    return;
                _rodzajObiektu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(RodzajObiektu)));
            }
        }

        /// <summary>
        /// Rodzaj uwagi
        /// </summary>
        public WartoscSlownika Rodzaj
        {
            get => _rodzaj;
            set
            {
                if (Equals(_rodzaj, value))
                    return;
                _rodzaj = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Rodzaj)));
            }
        }

        /// <summary>
        /// Treść informacji
        /// </summary>
        public string Tresc
        {
            get => _tresc;
            set
            {
                // The ordinal comparison is case-sensitive, so a change only in letter case still
                // counts as a change and raises the event.
                if (string.Equals(_tresc, value, StringComparison.Ordinal))
                    return;
                _tresc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Tresc)));
            }
        }

        /// <summary>
        /// Uwaga ważna
        /// </summary>
        public bool CzyWazna
        {
            get => _czyWazna;
            set
            {
                // Both flags raise only on an actual true/false flip.
                if (_czyWazna == value)
                    return;
                _czyWazna = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyWazna)));
            }
        }

        /// <summary>
        /// Czy uwaga zrealizowana
        /// </summary>
        public bool CzyZrealizowana
        {
            get => _czyZrealizowana;
            set
            {
                if (_czyZrealizowana == value)
                    return;
                _czyZrealizowana = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyZrealizowana)));
            }
        }

        /// <summary>
        /// Pole z komentarzem realizacji uwagi
        /// </summary>
        public string KomentarzRealizacji
        {
            get => _komentarzRealizacji;
            set
            {
                if (string.Equals(_komentarzRealizacji, value, StringComparison.Ordinal))
                    return;
                _komentarzRealizacji = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(KomentarzRealizacji)));
            }
        }


        #endregion

        #region ========================= Deklaracje zmiennych =======================


        #region ---------------- Pola ---------------------
        private int _id;
        private DaneAudytowe _audyt;
        private long _idObiektu;
        private RodzajObiektu _rodzajObiektu;
        private WartoscSlownika _rodzaj;
        private string _tresc;
        private bool _czyWazna;
        private bool _czyZrealizowana;
        private string _komentarzRealizacji;




        /// <summary>
        /// Excluded from runtime serialization, so subscribers are not carried into serialized
        /// data.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;


        #endregion ------------ Pola ---------------------


        #endregion ====================== Deklaracje zmiennych =======================


        /// <summary>
        /// Defaults are fresh audit data, RodzajObiektu.Brak and an empty dictionary value for
        /// Rodzaj, so a new note has no null sub-objects. Tresc and KomentarzRealizacji stay null.
        /// No listener exists yet, so no events fire.
        /// </summary>
        public Uwaga()
        {
            Audyt = new DaneAudytowe(0);
            RodzajObiektu = RodzajObiektu.Brak;
            Rodzaj = new WartoscSlownika();
        }

        /// <summary>
        /// Maps one DataRow to a note. Columns read with Convert.ToInt32 or Convert.ToDateTime have
        /// no DBNull check and throw on DBNull. Text columns go through ToString. wartosci must be
        /// non-null for the lookup.
        /// </summary>
        public static Uwaga Konwertuj(DataRow dr, List<WartoscSlownika> wartosci)
        {
            // uzupełniam obiekt prostymi wartościami
            var tmp = new Uwaga();
            tmp.ID = Convert.ToInt32(dr["ID"]);
            // Replaces the constructor's audit object with one from the parameterless constructor.
            // Its dates and user IDs are then filled from separate columns, unlike
            // Pozycja.Konwertuj, which uses DaneAudytowe.Konwertuj.
            tmp.Audyt = new DaneAudytowe();
            tmp.Audyt.DataUtworzenia = Convert.ToDateTime(dr["DATA_UTWORZENIA"]);
            tmp.Audyt.DataModyfikacji = Convert.ToDateTime(dr["DATA_MODYFIKACJI"]);
            tmp.Audyt.IdUzytkownikaWprowadzajacego = Convert.ToInt32(dr["ID_UZYT_WPR"]);
            tmp.Audyt.IdUzytkownikaModyfikujacego = Convert.ToInt32(dr["ID_UZYT_MOD"]);
            tmp.IdObiektu = Convert.ToInt32(dr["ID_OBIEKTU"]);
            // The integer is cast straight to RodzajObiektu. C# accepts any int in this cast, so a
            // number with no named member still becomes an enum value instead of failing.
            tmp.RodzajObiektu = (RodzajObiektu)Convert.ToInt32(dr["ID_RODZAJU_OBIEKTU"]);

            // uzupełniam wartości pobierane ze słowników
            var idRodzaju = Convert.ToInt32(dr["ID_RODZAJU"]);
            // Takes the first dictionary value with a matching ID; with no match, FirstOrDefault
            // gives null, which replaces the constructor's empty default.
            tmp.Rodzaj = wartosci.Where(w => w.ID == idRodzaju).FirstOrDefault();
            tmp.Tresc = dr["TRESC"].ToString();
            // A flag is true only when the column's text is exactly "1"; for example 0, "0" or "T"
            // give false.
            tmp.CzyWazna = dr["CZY_WAZNA"].ToString() == "1";
            tmp.CzyZrealizowana = dr["CZY_ZREALIZOWANA"].ToString() == "1";
            // The completion comment comes from the KOMENTARZ column.
            tmp.KomentarzRealizacji = dr["KOMENTARZ"].ToString();

            // This is set after the audit object has been rebuilt above, so the flag lands on the
            // instance the note keeps; the same "1" rule applies.
            tmp.Audyt.CzyAktywny = dr["CZY_AKTYWNY"].ToString() == "1";

            return tmp;

        }

        /// <summary>
        /// Returns object, so callers cast the result back to Uwaga.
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
            // Lock-free add: CompareExchange installs the combined delegate only if the field
            // still holds what was read, and the loop retries otherwise, so concurrent
            // subscriptions are not lost.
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
            // Same retry loop using Delegate.Remove; removing the last handler sets the field to
            // null.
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
            // The field is read once, so a handler removed on another thread cannot cause a null
            // dereference here.
            _propertyChanged?.Invoke(this, eventArgs);
        }

        #endregion ========================= Implementacja interfejsu: INotifyPropertyChanged ========================
    }
}
