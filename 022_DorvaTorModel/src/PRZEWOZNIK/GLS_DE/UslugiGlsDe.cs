/*
 * Collects the optional GLS DE services chosen for a parcel. These are a cash-on-delivery amount
 * and reference, delivery-point choices, extra liability, a set of yes/no service flags and an
 * express level with its hour. Setters raise PropertyChanged only on real changes, using the same
 * lock-free handler pattern as the parcel classes. GetListaZaznaczonych turns the active flags and
 * express level into a list of service name strings and leaves out amounts, ids and the hour.
 * UslugiNaGlownyService.Agreguj builds one instance of this class from many parcels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.GLS_DE
{
    [Serializable]
    public class UslugiGlsDe: INotifyPropertyChanged
    {
        public UslugiGlsDe()
        {
            // A new instance starts with ExpressHour "00:00" rather than null. Agreguj keeps the
            // smallest non-blank hour across parcels, so any parcel left at this default makes the
            // aggregated hour "00:00".
            ExpressHour = "00:00";
        }
        #region props

        private decimal _kwotaPobrania;

        /// <summary>
        /// Kwota pobrania od sztuki w PLN
        /// Usługa dostepna tylko PL-PL
        /// </summary>
        public decimal KwotaPobrania
        {
            get => _kwotaPobrania;
            set
            {
                // Amounts are compared by value, so 10m and 10.00m are the same and raise no
                // event. Agreguj sums this field across parcels: 10 and 15.50 give 25.50.
                if (decimal.Equals(_kwotaPobrania, value)) return;
                _kwotaPobrania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(KwotaPobrania)));
            }
        }

        private string _referencjaPobrania;
        /// <summary>
        /// Referencja pobrania dostępna dla usługi doreczenia za pobraniem
        /// </summary>
        public string ReferencjaPobrania
        {
            get => _referencjaPobrania;
            set
            {
                // The comparison is ordinal, and null to null raises nothing. Agreguj joins these
                // per-parcel references with ";" through Laczenie.ZlaczStringi.
                if (string.Equals(_referencjaPobrania, value, StringComparison.Ordinal)) return;
                _referencjaPobrania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ReferencjaPobrania)));
            }
        }

        private bool _doreczenieDoSklepu;

        /// <summary>
        /// Usługa doreczenia do sklepu
        /// Usługa dostepna tylko PL-PL
        /// </summary>
        public bool DoreczenieDoSklepu
        {
            get => _doreczenieDoSklepu;
            set
            {
                // On the aggregate built by Agreguj, this flag and DoreczenieDoParcelShop become
                // true when any parcel has them set.
                if (_doreczenieDoSklepu == value) return;
                _doreczenieDoSklepu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DoreczenieDoSklepu)));
            }
        }

        private bool _doreczenieDoParcelShop;

        /// <summary>
        /// Usługa doreczenia do Parcel Shop
        /// Usługa dostepna tylko PL-PL
        /// </summary>
        public bool DoreczenieDoParcelShop
        {
            get => _doreczenieDoParcelShop;
            set
            {
                if (_doreczenieDoParcelShop == value) return;
                _doreczenieDoParcelShop = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DoreczenieDoParcelShop)));
            }
        }
        /// <summary>
        ///     id parcel shopa - uzupełnić jeżeli zaznaczono usługę doreczenia do parcel shopa, w przeciwnym wypadku przekazać null
        /// </summary>
        private string _parcelShopId;
        public string ParcelShopId
        {
            get => _parcelShopId;
            set
            {
                // Nothing here ties this id to DoreczenieDoParcelShop; the id is stored whether or
                // not that flag is set.
                if (string.Equals(_parcelShopId, value, StringComparison.Ordinal)) return;
                _parcelShopId = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ParcelShopId)));
            }
        }

        private decimal _addOnliability;
        /// <summary>
        ///     Wyższa wartość polisy wykupiona przez nadawcę. Zapisana w centach.
        ///     Podstawowa wartość polisy jest zapisana w ISR (International Shipment Return) i zależy od wagi przesyłki.
        ///     Zawsze trzeba wykupić usługę wyższej polisy jeśli ma być ubezpieczona wysokość towaru.
        /// </summary>
        public decimal AddOnliability
        {
            get => _addOnliability;
            set
            {
                // This is a decimal value comparison. Agreguj adds these amounts across parcels,
                // so per-parcel values 5000 and 2500 give 7500 on the aggregate.
                if (decimal.Equals(_addOnliability, value)) return;
                _addOnliability = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(AddOnliability)));
            }
        }

        private bool _guaranteed24;

        /// <summary>
        ///     Usługa doręczenia w gwarantowanym oknie czasowym
        /// </summary>
        public bool Guaranteed24
        {
            get => _guaranteed24;
            set
            {
                // A true value adds "Guaranteed24" to GetListaZaznaczonych's result, and Agreguj
                // sets this flag on the aggregate when any parcel has it. FlexDelivery,
                // ThinkGreen, DocumentReturn, Proof, PrivateDelivery, ExWorks and Exchange below
                // behave the same way under their own names.
                if (_guaranteed24 == value) return;
                _guaranteed24 = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Guaranteed24)));
            }
        }
        private bool _flexDelivery;

        /// <summary>
        ///     Usługa doręczenia z funkcją automatycznego informowania odbiorcy via email lub sms.
        ///     Odbiorca po otrzymaniu powiadomienia może wybrać miejsca odbioru przesyłki spośród wszystkich kurierów danego dnia
        /// </summary>
        public bool FlexDelivery
        {
            get => _flexDelivery;
            set
            {
                if (_flexDelivery == value) return;
                _flexDelivery = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(FlexDelivery)));
            }
        }
        private bool _thinkGreen;

        /// <summary>
        ///     Usługa Think Green.
        /// </summary>
        public bool ThinkGreen
        {
            get => _thinkGreen;
            set
            {
                if (_thinkGreen == value) return;
                _thinkGreen = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ThinkGreen)));
            }
        }

        private bool _documentReturn;
        /// <summary>
        ///     Przesyłka jako dokument wraz z powrotem.
        /// </summary>
        public bool DocumentReturn
        {
            get => _documentReturn;
            set
            {
                if (_documentReturn == value) return;
                _documentReturn = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DocumentReturn)));
            }
        }

        private bool _proof;
        /// <summary>
        ///     Przesyłka dokument z powrotem z możliwością podpisu odbiorcy.
        /// </summary>
        public bool Proof
        {
            get => _proof;
            set
            {
                if (_proof == value) return;
                _proof = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Proof)));
            }
        }

        private bool _privateDelivery;
        /// <summary>
        ///     Usługa doręczenia inną niż adres odbiorcy lokalizację.
        /// </summary>
        public bool PrivateDelivery
        {
            get => _privateDelivery;
            set
            {
                if (_privateDelivery == value) return;
                _privateDelivery = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PrivateDelivery)));
            }
        }

        private bool _exWorks;
        /// <summary>
        ///     Usługa odbioru z hali magazynowej klienta. Usługa płatna dodatkowo.
        /// </summary>
        public bool ExWorks
        {
            get => _exWorks;
            set
            {
                if (_exWorks == value) return;
                _exWorks = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ExWorks)));
            }
        }
        private bool _exchange;

        /// <summary>
        ///     Usługa Exchange.
        /// </summary>
        public bool Exchange
        {
            get => _exchange;
            set
            {
                if (_exchange == value) return;
                _exchange = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Exchange)));
            }
        }
        /// <summary>
        ///     Usługa Express.
        /// </summary>
        private UlsugaExpressGlsDe _uslugaExpress;
        public UlsugaExpressGlsDe Express
        {
            get => _uslugaExpress;
            set
            {
                // This is an enum comparison, so only a different level notifies. Both
                // GetListaZaznaczonych and Agreguj reduce every value other than Brak to the
                // single service "Express".
                if (_uslugaExpress == value) return;
                _uslugaExpress = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Express)));
            }
        }
        /// <summary>
        ///     Godzina express w formacie hh:mm
        /// </summary>
        private string _expressHour;
        public string ExpressHour
        {
            get => _expressHour;
            set
            {
                // The comparison is ordinal, and the hh:mm form is not checked here. Agreguj
                // depends on that form, because it orders hours as plain strings. "08:30" sorts
                // before "12:00" only because of zero padding, while "8:30" would sort after it.
                if (string.Equals(_expressHour, value, StringComparison.Ordinal)) return;
                _expressHour = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ExpressHour)));
            }
        }

        #endregion
        /// <summary>
        /// NonSerialized keeps listeners from being written with the services, so deserialized
        /// instances start with no subscribers.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Builds a fresh list on each call by checking the fields in a fixed order, so the output
        /// order is stable. With Guaranteed24 and ThinkGreen true and Express at Brak, the result
        /// is ["Guaranteed24", "ThinkGreen"]. With nothing selected it returns an empty list.
        /// KwotaPobrania, AddOnliability, ParcelShopId, ReferencjaPobrania and ExpressHour never
        /// appear in the result.
        /// </summary>
        public List<string> GetListaZaznaczonych()
        {
            var list = new List<string>();
            if (DoreczenieDoSklepu)
                list.Add("ShopDelivery");
            if (DoreczenieDoParcelShop)
                list.Add("ShopDelivery");
            if (Guaranteed24)
                list.Add("Guaranteed24");
            if (FlexDelivery)
                list.Add("FlexDelivery");
            if (ThinkGreen)
                list.Add("ThinkGreen");
            if (DocumentReturn)
                list.Add("DocumentReturn");
            if (Proof)
                list.Add("Proof");
            if (PrivateDelivery)
                list.Add("PrivateDelivery");
            if (ExWorks)
                list.Add("ExWorks");
            if (Exchange)
                list.Add("Exchange");
            if (Express != UlsugaExpressGlsDe.Brak) list.Add("Express");
            
            return list;
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // The accessor snapshots the delegate, combines, and calls CompareExchange. The
                // new delegate is stored only if the field still holds the snapshot. Otherwise the
                // loop retries with the fresh value, so concurrent subscriptions are not dropped.
                PropertyChangedEventHandler handler = _propertyChanged;
                PropertyChangedEventHandler initialHandler;
                do
                {
                    initialHandler = handler;
                    var newHandler = (PropertyChangedEventHandler)Delegate.Combine(initialHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, newHandler, initialHandler);
                } while (!ReferenceEquals(handler, initialHandler));
            }
            remove
            {
                // This is the same loop using Delegate.Remove. A handler that was never added
                // leaves the delegate as it was.
                PropertyChangedEventHandler handler = _propertyChanged;
                PropertyChangedEventHandler initialHandler;
                do
                {
                    initialHandler = handler;
                    var newHandler = (PropertyChangedEventHandler)Delegate.Remove(handler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, newHandler, initialHandler);
                } while (!ReferenceEquals(handler, initialHandler));
            }
        }
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy keeps the checked delegate and the invoked one the same under
            // concurrent removal.
            PropertyChangedEventHandler handler = _propertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
