/*
 * Holds one Allegro REST event with string identifiers, a DateTime timestamp, an optional buyer
 * reference and a list of line items. It raises PropertyChanged when a setter stores a value that
 * differs under that property's comparison. Strings compare ordinally, the time with
 * DateTime.Equals, and the buyer and item list with object.Equals. The constructor starts Pozycje
 * as an empty list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.ALLEGRO.ENUMS;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
    [Serializable]
    public class ZdarzenieAllegroRest : INotifyPropertyChanged
    {
        #region ATRYUBTY PRYWATNE INSTANCJI

        private string _idZdarzenia;
        private TypZdarzeniaAllegroRest _typ;
        private DateTime _czasZdarzenia;
        private ReferencjaKupujacegoAllegro _kupujacy;
        private string _idSprzedawcy;
        private string _idFormularza;
        private List<LiniaZdarzeniaAllegro> _pozycje;

        #endregion

        #region KONSTRUKTOR

        /// <summary>
        /// Pozycje is set through its property, so the setter runs, but no handler can be attached
        /// yet and no event is observed. The list stays non-null until someone assigns null.
        /// </summary>
        public ZdarzenieAllegroRest()
        {
            Pozycje = new List<LiniaZdarzeniaAllegro>();
        }

        #endregion

        #region WLASCIWOSCI PUBLICZNE

        /// <summary>Idenyfikator zdarzenia.</summary>
        public string IdZdarzenia
        {
            get => _idZdarzenia;
            set
            {
                // Ordinal comparison is case-sensitive: changing "abc" to "ABC" counts as a change
                // and raises the event, while setting null over null does not.
                if (string.Equals(_idZdarzenia, value, StringComparison.Ordinal)) return;
                _idZdarzenia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdZdarzenia)));
            }
        }

        ///<summary>Typ zdarzenia (możliwe typy powiązane z polem type, listę typów można uzyskać z parametru /order/event-types).</summary>
        public TypZdarzeniaAllegroRest Typ
        {
            get => _typ;
            set
            {
                if (_typ == value) return;
                _typ = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Typ)));
            }
        }

        ///<summary>Znacznik czasu opisujący kiedy zmiana nastąpiła w systemie Allegro.</summary>
        public DateTime CzasZdarzenia
        {
            get => _czasZdarzenia;
            set
            {
                // DateTime.Equals compares ticks only and ignores Kind. A value with the same
                // ticks but a different DateTimeKind is treated as unchanged and is not stored.
                if (DateTime.Equals(_czasZdarzenia, value)) return;
                _czasZdarzenia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzasZdarzenia)));
            }
        }

        ///<summary>Referencja konta kupującego w przypadku, gdy formularz transakcji został zatwierdzony lub formularz został utworzony przez zalogowanego użytkownika. W przypadku, gdy formularz został utworzony anonimowo, to obiekt zwróci wartość null.</summary>
        public ReferencjaKupujacegoAllegro Kupujacy
        {
            get => _kupujacy;
            set
            {
                // The static Equals returns true for two nulls and otherwise defers to the
                // instance Equals of the stored object.
                if (Equals(_kupujacy, value)) return;
                _kupujacy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Kupujacy)));
            }
        }

        ///<summary>Referencja do konta sprzedawcy biorącego udział w transakcji.</summary>
        public string IdSprzedawcy
        {
            get => _idSprzedawcy;
            set
            {
                if (string.Equals(_idSprzedawcy, value, StringComparison.Ordinal)) return;
                _idSprzedawcy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdSprzedawcy)));
            }
        }

        ///<summary>Identyfikator formularza transakcji powiązanego z powstałym zdarzeniem.</summary>
        public string IdFormularza
        {
            get => _idFormularza;
            set
            {
                if (string.Equals(_idFormularza, value, StringComparison.Ordinal)) return;
                _idFormularza = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdFormularza)));
            }
        }

        ///<summary>Pozycje zdarzenia.</summary>
        public List<LiniaZdarzeniaAllegro> Pozycje
        {
            get => _pozycje;
            set
            {
                // For a List this is reference equality. Assigning a new list with the same items
                // raises the event, while Add or Remove on the current list raises nothing.
                if (Equals(_pozycje, value)) return;
                _pozycje = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Pozycje)));
            }
        }
        #endregion

        #region IMPLEMENTACJA INTERFEJSU INoityPropertyChanged

        /// <summary>
        /// The subscribers' delegate is kept out of serialized data, so a deserialized instance
        /// starts with no handlers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
        #endregion
    }
}
