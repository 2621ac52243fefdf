/*
 * Flattened, bindable copy of a shipment history record. The constructor copies the ID, export
 * date, status, waybill number, export method, closing number and closing date from a
 * RekordHistorii, and reduces the nested internal status to a StatusWewnetrznySkrocony. Every
 * setter raises PropertyChanged only when the value really changes. StatusPrzekazaniaDoAllegro is
 * never filled from the source record and must be set separately.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DorvaTor.Model.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.HISTORIA;

namespace DorvaTor.Model.COMON
{
    [Serializable]
    public class RekordHistoriiSkrocony : INotifyPropertyChanged
    {
        public RekordHistoriiSkrocony() {
        }

        /// <summary>
        /// A null source returns silently and leaves every property at its default: Id 0, null
        /// strings and default DateTime values.
        /// </summary>
        public RekordHistoriiSkrocony(RekordHistorii nadanie) {
            if (nadanie == null)
                return;

            Id = nadanie.ID;
            DataEksportu = nadanie.DataEksportu;
            // Only the internal status itself is null-checked. Its Rodzaj is read directly, so
            // Rodzaj must be present whenever the internal status is.
            if (nadanie.StatusWewnetrzny != null)
                StatusWewnetrzny = new StatusWewnetrznySkrocony {
                    Id = nadanie.StatusWewnetrzny.ID,
                    DataStanu = nadanie.StatusWewnetrzny.DataStanu,
                    NazwaStatusu = nadanie.StatusWewnetrzny.Rodzaj.Nazwa,
                    IdWartosci = nadanie.StatusWewnetrzny.Rodzaj.ID,
                    OpisStatusu = nadanie.StatusWewnetrzny.Rodzaj.Opis,
                    KomendarzDoStatusu = nadanie.StatusWewnetrzny.Komentarz
                };
            // Assigned by reference, so this object and the source record share one status object.
            Status = nadanie.Status;
            NumerListu = nadanie.NumerListu;
            MetodaEksportu = nadanie.MetodaEksportu;
            NumerZamkniecia = nadanie.NumerZamkniecia;
            DataZamkniecia = nadanie.DataZamkniecia;
        }

        int _id;

        public int Id
        {
            get => _id;
            set
            {
                // Assigning 0 in the constructor raises no event because the field already holds
                // 0.
                if (_id == value)
                    return;
                _id = value;
                OnPropertyChanged(RekordHistoriiSkroconyProps.Id);
            }
        }

        string _numerListu;

        public string NumerListu
        {
            get => _numerListu;
            set
            {
                // Ordinal comparison: values differing only by case count as a change and raise
                // the event.
                if (string.Equals(_numerListu, value, StringComparison.Ordinal))
                    return;
                _numerListu = value;
                OnPropertyChanged(RekordHistoriiSkroconyProps.NumerListu);
            }
        }

        string _numerZamkniecia;

        public string NumerZamkniecia
        {
            get => _numerZamkniecia;
            set
            {
                if (string.Equals(_numerZamkniecia, value, StringComparison.Ordinal))
                    return;
                _numerZamkniecia = value;
                OnPropertyChanged(RekordHistoriiSkroconyProps.NumerZamkniecia);
            }
        }

        DateTime _dataEksportu;

        public DateTime DataEksportu
        {
            get => _dataEksportu;
            set
            {
                // DateTime equality compares ticks only and ignores Kind, so changing only the
                // Kind raises no event.
                if (DateTime.Equals(_dataEksportu, value))
                    return;
                _dataEksportu = value;
                OnPropertyChanged(RekordHistoriiSkroconyProps.DataEksportu);
            }
        }

        DateTime _dataZamkniecia;

        public DateTime DataZamkniecia
        {
            get => _dataZamkniecia;
            set
            {
                if (DateTime.Equals(_dataZamkniecia, value))
                    return;
                _dataZamkniecia = value;
                OnPropertyChanged(RekordHistoriiSkroconyProps.DataZamkniecia);
            }
        }

        MetodaEksportuEnum _metodaEksportu;

        public MetodaEksportuEnum MetodaEksportu
        {
            get => _metodaEksportu;
            set
            {
                if (_metodaEksportu == value)
                    return;
                _metodaEksportu = value;
                OnPropertyChanged(RekordHistoriiSkroconyProps.MetodaEksportu);
            }
        }

        RekordStatusu _status;

        public RekordStatusu Status
        {
            get => _status;
            set
            {
                // The result depends on RekordStatusu's Equals; without an override this is
                // reference equality, and a new equal-looking object raises the event.
                if (object.Equals(_status, value))
                    return;
                _status = value;
                OnPropertyChanged(RekordHistoriiSkroconyProps.Status);
            }
        }

        StatusWewnetrznySkrocony _statusWewnetrzny;

        public StatusWewnetrznySkrocony StatusWewnetrzny
        {
            get => _statusWewnetrzny;
            set
            {
                // Same rule as Status: a freshly built StatusWewnetrznySkrocony is treated as a
                // change unless its type defines value equality.
                if (object.Equals(_statusWewnetrzny, value))
                    return;
                _statusWewnetrzny = value;
                OnPropertyChanged(RekordHistoriiSkroconyProps.StatusWewnetrzny);
            }
        }

        StatusPrzekazaniaListu _statusPrzekazaniaDoAllegro;

        public StatusPrzekazaniaListu StatusPrzekazaniaDoAllegro
        {
            get => _statusPrzekazaniaDoAllegro;
            set
            {
                if (_statusPrzekazaniaDoAllegro == value)
                    return;
                _statusPrzekazaniaDoAllegro = value;
                OnPropertyChanged(RekordHistoriiSkroconyProps.StatusPrzekazaniaDoAllegro);
            }
        }

        /// <summary>
        /// Only the Reczny method blocks insertion. Every other method, including the enum's
        /// default value, returns true.
        /// </summary>
        public bool CzyMoznaWstawiacDoAllegro() {
            if (MetodaEksportu == MetodaEksportuEnum.Reczny)
                return false;
            return true;
        }

        /// <summary>
        /// Not serialized, so a deserialized record starts with no listeners.
        /// </summary>
        [NonSerialized]
        PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Lock-free add and remove: each builds a new delegate and stores it with CompareExchange,
        /// retrying whenever another thread has changed the field in between.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                var wasHandler = _propertyChanged;
                PropertyChangedEventHandler handler;
                do
                {
                    handler = wasHandler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Combine(handler, value);
                    wasHandler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, newHandler, handler);
                } while (wasHandler != handler);
            }
            remove
            {
                var wasHandler = _propertyChanged;
                PropertyChangedEventHandler handler;
                do
                {
                    handler = wasHandler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Remove(handler, value);
                    wasHandler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, newHandler, handler);
                } while (wasHandler != handler);
            }
        }

        /// <summary>
        /// Reads the field once so a concurrent unsubscribe cannot leave a null delegate at the
        /// moment it is called.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = _propertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
