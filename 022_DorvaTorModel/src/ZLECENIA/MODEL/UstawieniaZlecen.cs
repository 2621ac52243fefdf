/*
 * Holds settings made of a single list of dictionary values, PozycjePobraniowe. It persists them
 * under a fixed file name in the settings location through the shared Serializacja helper.
 * Odczytaj loads a saved instance or falls back to a new one with an empty list, and Zapisz writes
 * the current state. PropertyChanged fires only when the list reference itself is replaced.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;


namespace DorvaTor.Model.ZLECENIA.MODEL
{
    [Serializable]
    public class UstawieniaZlecen : INotifyPropertyChanged
    {
        #region ============================ Deklaracje stałych ==========================


        /// <summary>
        /// Nazwa pliku do odczytu/zapisu ustawień
        /// </summary>
        private const string NAZWA_PLIKU = "zlecenia_ustawienia.xml";


        #endregion ======================= Deklaracje stałych =================================


        #region ============================ Właściwości ============================


        /// <summary>
        /// Lista pozycji pobraniowych (słownik)
        /// </summary>
        public List<WartoscSlownika> PozycjePobraniowe
        {
            get => _pozycjePobraniowe;
            set
            {
                // List does not override Equals, so this is a reference check. Assigning the same
                // list instance raises nothing, and adding or removing items inside the list never
                // raises PropertyChanged.
                if (Equals(_pozycjePobraniowe, value))
                    return;
                _pozycjePobraniowe = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PozycjePobraniowe)));
            }
        }


        #endregion ======================= Właściwości ========================

        #region ========================= Deklaracje zmiennych =======================


        #region ---------------- Pola ---------------------
        /// <summary>
        /// Backing field for PozycjePobraniowe; it is non-null after construction unless a caller
        /// assigns null.
        /// </summary>
        private List<WartoscSlownika> _pozycjePobraniowe;

        /// <summary>
        /// Excluded from runtime serialization, so subscribers are not part of the saved settings
        /// state.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;


        #endregion ------------ Pola ---------------------


        #endregion ====================== Deklaracje zmiennych =======================


        /// <summary>
        /// Starts with an empty list so callers can add items without a null check. No listener
        /// exists yet, so no event fires.
        /// </summary>
        public UstawieniaZlecen()
        {
            PozycjePobraniowe = new List<WartoscSlownika>();
        }




        /// <summary>
        /// Whenever DeSerializeObject returns null, the ?? operator supplies a new instance with an
        /// empty list. Unless the call throws, callers get a non-null settings object.
        /// </summary>
        public static UstawieniaZlecen Odczytaj()
        {
            return Serializacja.DeSerializeObject<UstawieniaZlecen>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ??
                new UstawieniaZlecen();
        }

        /// <summary>
        /// Uses the same NAZWA_PLIKU and MiejsceZapisu.Ustawienia pair that Odczytaj reads.
        /// Property setters never call it, so changes stay in memory until this method runs.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        #region ============================ Implementacja interfejsu: INotifyPropertyChanged ============================


        /// <summary>
        /// Zdarzenie wywoływane po zmianie właściwości.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Lock-free add: CompareExchange installs the combined delegate only if the field is
            // unchanged since it was read, and the loop retries otherwise.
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
            // Same retry loop using Delegate.Remove; removing the last handler leaves the field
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
            // The field is read once, so a concurrent unsubscribe cannot cause a null dereference
            // between the check and the call.
            _propertyChanged?.Invoke(this, eventArgs);
        }

        #endregion ========================= Implementacja interfejsu: INotifyPropertyChanged ========================
    }
}
