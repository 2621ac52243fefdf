/*
 * Holds the parcel cancellation settings as a serializable object that reports each changed
 * property through PropertyChanged and gives the name of the file it is stored in. A flag switches
 * cancellation on. Two lists hold the transactions to run after a cancellation and after an error.
 * CzyUstawionoTransakcje combines both lists into one readiness check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using DorvaTor.Model.Etykietator.KWERENDY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Model.Etykietator.ANULOWANIE
{
    /// <summary>
    /// Ustawienia anulowania przesyłek
    /// </summary>
    [Serializable]
    public class UstawieniaAnulowaniaListow: IUstawienieZapisywalneDoPliku,INotifyPropertyChanged
    {
        /// <summary>
        /// Nazwa pliku w którym będzie przechowywane ustawienie
        /// </summary>
        public static string NAZWA_PLIKU = "EtykietaAutomat_anulowanie_listow.xml";

        /// <summary>
        /// Both lists start empty rather than null, so a fresh instance hands out empty lists from
        /// the getters.
        /// </summary>
        private List<TransakcjaDoWykonania> _transakcjePoAnulowaniu = new List<TransakcjaDoWykonania>();
        private List<TransakcjaDoWykonania> _transakcjePoBledzie = new List<TransakcjaDoWykonania>();
        private bool _anulujPrzesylki;

        /// <summary>
        /// Czy anulujemy przesyłki?
        /// </summary>
        public bool AnulujPrzesylki
        {
            get => _anulujPrzesylki;
            set
            {
                // Assigning the value already held returns early, so listeners hear only about
                // real changes.
                if (_anulujPrzesylki == value)
                    return;
                _anulujPrzesylki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(AnulujPrzesylki)));
            }
        }

        /// <summary>
        /// Po anulowaniu przesyłki
        /// </summary>
        public List<TransakcjaDoWykonania> TransakcjePoAnulowaniu
        {
            get { return _transakcjePoAnulowaniu; }
            set
            {
                // List does not override Equals, so this compares references: assigning a new list
                // with the same items still raises the event, while adding or removing items in
                // the current list raises none.
                if (Equals(_transakcjePoAnulowaniu, value))
                    return;
                _transakcjePoAnulowaniu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TransakcjePoAnulowaniu)));
            }
        }

        public List<TransakcjaDoWykonania> TransakcjePoBledzie
        {
            get { return _transakcjePoBledzie; }
            set
            {
                if (Equals(_transakcjePoBledzie, value))
                    return;
                _transakcjePoBledzie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TransakcjePoBledzie)));
            }
        }

        #region Implementation of IUstawienieZapisywalneDoPliku

        /// <summary>
        /// Reads the static field at call time, so reassigning NAZWA_PLIKU changes the file name
        /// for every instance at once.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        #endregion

        public bool CzyUstawionoTransakcje()
        {
            // Both lists must pass the check; because && short-circuits, the error list is not
            // examined when the post-cancellation list fails.
            return TransakcjePoAnulowaniu.CzyUstawionoPrzynajmniejJedna() &&
                   TransakcjePoBledzie.CzyUstawionoPrzynajmniejJedna();
        }

        #region Implementation of INotifyPropertyChanged

        /// <summary>
        /// The field target puts the attribute on the event's backing field, so subscribers are not
        /// carried along when the object is serialized.
        /// </summary>
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call makes raising the event a no-op when nobody is subscribed.
            PropertyChanged?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
