/*
 * Holds one Allegro event with numeric identifiers, a type and a time value, and raises
 * PropertyChanged whenever a setter stores a different value. Every setter follows the same order:
 * compare with the current field, return early if equal, assign, then raise the event. Handlers
 * that read the property therefore see the new value, and repeated assignments of the same value
 * stay silent. The class is marked for binary serialization, but its event subscribers are
 * excluded.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.ALLEGRO.ENUMS;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
    [Serializable]
    public class ZdarzenieAllegro : INotifyPropertyChanged
    {
        #region ATRYUBTY PRYWATNE INSTANCJI

        private long _idZdarzenia;
        private TypZdarzeniaAllegro _typ;
        /// <summary>
        /// The time is stored as a raw long, and this class never converts it to a DateTime.
        /// </summary>
        private long _czasZdarzenia;
        private long _idAktuZakupowego;
        private long _idTransakcji;
        /// <summary>
        /// Seller and buyer ids are int, while event, purchase, transaction and offer ids are long.
        /// A seller or buyer value above Int32.MaxValue cannot be held here.
        /// </summary>
        private int _idSprzedawcy;
        private long _idOferty;
        private int _idKupujacego;
        private int _liczbaKupionychPrzedmiotow;

        #endregion

        #region KONSTRUKTOR

        /// <summary>
        /// Every field is left at its default: 0 for the numbers and the zero value of
        /// TypZdarzeniaAllegro.
        /// </summary>
        public ZdarzenieAllegro()
        {

        }

        #endregion

        #region WLASCIWOSCI PUBLICZNE

        /// <summary>ID zdarzenia.</summary>
        public long IdZdarzenia
        {
            get => _idZdarzenia;
            set
            {
                // Because of the early return, assigning the same value raises no PropertyChanged;
                // for example, setting IdZdarzenia to 5 when it is already 5 is silent.
                if (_idZdarzenia == value) return;
                _idZdarzenia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdZdarzenia)));
            }
        }

        /// <summary>Typ zdarzenia (możliwe typy powiązane z polem type, listę typów można uzyskać z parametru /order/event-types).</summary>
        public TypZdarzeniaAllegro Typ
        {
            get => _typ;
            set
            {
                if (_typ == value) return;
                _typ = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Typ)));
            }
        }

        /// <summary>Znacznik czasu opisujący kiedy zmiana nastąpiła w systemie Allegro.</summary>
        public long CzasZdarzenia
        {
            get => _czasZdarzenia;
            set
            {
                if (_czasZdarzenia == value) return;
                _czasZdarzenia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzasZdarzenia)));
            }
        }

        /// <summary>Unikalny identyfikator aktu zakupowego, którego dotyczy zmiana.</summary>
        public long IdAktuZakupowego
        {
            get => _idAktuZakupowego;
            set
            {
                if (_idAktuZakupowego == value) return;
                _idAktuZakupowego = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdAktuZakupowego)));
            }
        }

        /// <summary>Identyfikator formularza transakcji powiązanego z tym zdarzeniem.</summary>
        public long IdTransakcji
        {
            get => _idTransakcji;
            set
            {
                if (_idTransakcji == value) return;
                _idTransakcji = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdTransakcji)));
            }
        }

        /// <summary>Unikalny identyfikator sprzedającego zaangażowanego w aukcję, której zdarzenie dotyczy</summary>
        public int IdSprzedawcy
        {
            get => _idSprzedawcy;
            set
            {
                if (_idSprzedawcy == value) return;
                _idSprzedawcy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdSprzedawcy)));
            }
        }

        /// <summary>Unikalny identyfikator oferty, której dotyczy zdarzenie.</summary>
        public long IdOferty
        {
            get => _idOferty;
            set
            {
                if (_idOferty == value) return;
                _idOferty = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdOferty)));
            }
        }

        /// <summary>Unikalny identyfikator kupującego, którego dotyczy zdarzenie.</summary>
        public int IdKupujacego
        {
            get => _idKupujacego;
            set
            {
                if (_idKupujacego == value) return;
                _idKupujacego = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdKupujacego)));
            }
        }

        /// <summary>Parametr określający liczbę kupionych przedmiotów, której dotyczy dodanie przedmiotu do formularza.</summary>
        public int LiczbaKupionychPrzedmiotow
        {
            get => _liczbaKupionychPrzedmiotow;
            set
            {
                if (_liczbaKupionychPrzedmiotow == value) return;
                _liczbaKupionychPrzedmiotow = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(LiczbaKupionychPrzedmiotow)));
            }
        }
        #endregion

        #region IMPLEMENTACJA INTERFEJSU INoityPropertyChanged

        /// <summary>
        /// The field: target applies NonSerialized to the compiler-generated delegate field.
        /// Subscribers are then not serialized with the object and need not be serializable, and a
        /// deserialized instance starts with no handlers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The method is protected so derived classes can raise the event for their own properties.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // With no subscribers the delegate is null, and the null-conditional call does
            // nothing.
            PropertyChanged?.Invoke(this, eventArgs);
        }
        #endregion
    }
}
