/*
 * A single package of a ShipX shipment: it holds identifiers, number, template, dimensions, weight
 * and a non-standard flag, and reports changes to listeners. Every setter follows the same steps:
 * compare with the stored value, return if unchanged, otherwise store it and raise PropertyChanged
 * with a cached event-args object. Id and IdHistorii are filled by the owning shipment (SetPaczki
 * and ZapiszIdPodpaczek) and both are written into the package INSERT together with the dimensions
 * and flag.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX
{
    /// <summary>
    /// Podpaczka dla InPostShipX
    /// </summary>
    [Serializable]
    public class PodpaczkaInPostShipX : INotifyPropertyChanged
    {
        /// <summary>
        /// Position of the package within its shipment, renumbered from 1 by SetPaczki.
        /// </summary>
        private int _id;
        /// <summary>
        /// Key of the package in the history database; it stays 0 until ZapiszIdPodpaczek assigns
        /// it.
        /// </summary>
        private long _idHistorii;
        private int _idListu;
        private string _numer;
        private string _szablon;
        private Decimal _dlugosc;
        private decimal _szerokosc;
        private decimal _wysokosc;
        private decimal _waga;
        private bool _czyNiestandard;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public PodpaczkaInPostShipX() { }

        /// <summary>
        /// Id
        /// </summary>
        public int Id
        {
            get { return _id; }
            set
            {
                // The early return keeps a repeated assignment from raising PropertyChanged; every
                // setter below relies on this step.
                if (_id == value) return;
                _id = value;
                OnPropertyChanged(jq.Id);
            }
        }

        /// <summary>
        /// Id historii
        /// </summary>
        public long IdHistorii 
        {
            get { return _idHistorii; }
            set 
            {
                if (_idHistorii == value) return;
                _idHistorii = value;
                OnPropertyChanged(jq.IdHistorii);
            }
        }

        /// <summary>
        /// Id listu
        /// </summary>
        public int IdListu 
        {
            get { return _idListu; }
            set
            {
                if (_idListu == value) return;
                _idListu = value;
                OnPropertyChanged(jq.IdListu);
            }
        }

        /// <summary>
        /// Numer
        /// </summary>
        public string Numer
        {
            get { return _numer; }
            set
            {
                // Ordinal comparison is case-sensitive, so changing "ab" to "AB" counts as a
                // change and notifies, while null to null does not.
                if (string.Equals(_numer, value, StringComparison.Ordinal)) return;
                _numer = value;
                OnPropertyChanged(jq.Numer);
            }
        }

        /// <summary>
        /// Szablon
        /// </summary>
        public string Szablon
        {
            get { return _szablon; }
            set
            {
                // Same ordinal rule as Numer.
                if (string.Equals(_szablon, value, StringComparison.Ordinal)) return;
                _szablon = value;
                OnPropertyChanged(jq.Szablon);
            }
        }

        /// <summary>
        /// Długość
        /// </summary>
        public Decimal Dlugosc
        {
            get { return _dlugosc; }
            set
            {
                // Boxed decimals compare by value, so setting 10.0 over 10.00 counts as unchanged
                // and raises no notification.
                if (Equals(_dlugosc, value)) return;
                _dlugosc = value;
                OnPropertyChanged(jq.Dlugosc);
            }
        }

        /// <summary>
        /// Szerokość paczki
        /// </summary>
        public decimal Szerokosc
        {
            get { return _szerokosc; }
            set
            {
                if (Equals(_szerokosc, value)) return;
                _szerokosc = value;
                OnPropertyChanged(jq.Szerokosc);
            }
        }

        /// <summary>
        /// Wysokość paczki
        /// </summary>
        public decimal Wysokosc
        {
            get { return _wysokosc; }
            set
            {
                if (Equals(_wysokosc, value)) return;
                _wysokosc = value;
                OnPropertyChanged(jq.Wysokosc);
            }
        }

        /// <summary>
        /// Waga
        /// </summary>
        public decimal Waga
        {
            get { return _waga; }
            set
            {
                if (Equals(_waga, value)) return;
                _waga = value;
                OnPropertyChanged(jq.Waga);
            }
        }

        /// <summary>
        /// True określa czy występuje paczka niestandardowa
        /// </summary>
        public bool CzyNiestandard
        {
            get { return _czyNiestandard; }
            set
            {
                // The flag is written into the INSERT as 1 or 0.
                if (_czyNiestandard == value) return;
                _czyNiestandard = value;
                OnPropertyChanged(jq.CzyNiestandard);
            }
        }

        /// <summary>
        /// Zdarzenie informuje o tym, że właściwość obiektu ma nową wartość
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Zdarzenie informuje o tym, że właściwość obiektu ma nową wartość
        /// </summary>
        /// <param name="eventArgs">Parametry zdarzenia <see cref="System.ComponentModel.PropertyChangedEventArgs"/> </param>
        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a null reference; handlers are not serialized because of
            // the NonSerialized field attribute.
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
