/*
 * Holds the settings for printing custom labels: a print switch and two lists of
 * TransakcjaDoWykonania, one for after preparation and one for after an error. Change
 * notification, the lock-free subscription loop and the file name work the same way as in
 * UstawieniaAutomatuEtykietatora.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.Etykietator.KWERENDY;

namespace DorvaTor.Model.Etykietator.Automat
{
    [Serializable]
    public class UstawieniaWydrukuEtykietyWlasnej : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        [NonSerialized] private PropertyChangedEventHandler _propertyChanged;
        private bool _drukujEtykietyWlasne;
        private List<TransakcjaDoWykonania> _transakcjePoPrzygotowaniu;
        private List<TransakcjaDoWykonania> _transakcjePoBledzie;

        /// <summary>
        /// Both lists start empty rather than null, so callers can add items at once; they become
        /// null only if null is assigned.
        /// </summary>
        public UstawieniaWydrukuEtykietyWlasnej()
        {
            TransakcjePoPrzygotowaniu = new List<TransakcjaDoWykonania>();
            TransakcjePoBledzie = new List<TransakcjaDoWykonania>();
        }
        public bool DrukujEtykietyWlasne
        {
            get => _drukujEtykietyWlasne;
            set
            {
                if (_drukujEtykietyWlasne == value)
                    return;
                _drukujEtykietyWlasne = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DrukujEtykietyWlasne)));
            }
        }
        public List<TransakcjaDoWykonania> TransakcjePoPrzygotowaniu
        {
            get => _transakcjePoPrzygotowaniu;
            set
            {
                // Equals on lists compares references, so adding or removing items in the current
                // list raises no event; only assigning a different list instance, or null, does.
                if (Equals(_transakcjePoPrzygotowaniu, value)) return;
                _transakcjePoPrzygotowaniu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TransakcjePoPrzygotowaniu)));
            }
        }
        public List<TransakcjaDoWykonania> TransakcjePoBledzie
        {
            get => _transakcjePoBledzie;
            set
            {
                if (Equals(_transakcjePoBledzie, value)) return;
                _transakcjePoBledzie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TransakcjePoBledzie)));
            }
        }

        /// <summary>
        /// Returns the current value of the static field.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Retries until the field still holds the snapshot the new delegate was built
                // from, so concurrent subscriptions are not lost.
                var handler = _propertyChanged;
                PropertyChangedEventHandler assumed;
                do
                {
                    assumed = handler;
                    handler = Interlocked.CompareExchange(ref _propertyChanged,
                        (PropertyChangedEventHandler)Delegate.Combine(assumed, value), assumed);
                } while (handler != assumed);
            }
            remove
            {
                var handler = _propertyChanged;
                PropertyChangedEventHandler assumed;
                do
                {
                    assumed = handler;
                    handler = Interlocked.CompareExchange(ref _propertyChanged,
                        (PropertyChangedEventHandler)Delegate.Remove(assumed, value), assumed);
                } while (handler != assumed);
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // A local copy keeps a concurrent unsubscribe from nulling the handler between the
            // null check and the call.
            var handler = _propertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        public static string NAZWA_PLIKU = "EtykietaAutomat_WydrukEtykietyWlasnej.xml";
    }
}
