/*
 * Holds the optional carrier service switches for one shipment, with the detail each one needs
 * stored beside it: an e-mail, phone number, text, amount, date, time window or code. Every setter
 * follows one path. It compares the new value with the stored one and returns early on a match;
 * otherwise it stores the value and calls OnPropertyChanged so listeners see the change. No
 * property reads or checks another, so a switch can be on while its detail is still empty, and a
 * detail can keep a value after its switch is turned off. The change event is kept out of
 * serialized state, so only the field values travel with a serialized instance.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.GLS_HU
{
    /// <summary>
    /// Serialization stores the backing fields; the event's delegate field is excluded by the
    /// attribute further down.
    /// </summary>
    [Serializable]
    public class UslugiGlsHu : INotifyPropertyChanged
    {



        /// <summary>
        /// Each backing field starts at its type default: false for switches, null for strings, 0
        /// for amounts and DateTime.MinValue for dates. A new instance therefore has every service
        /// off and no details filled in.
        /// </summary>
        private bool _FlexDeliveryFds;
        private string _FlexDeliveryFdsEmail;
        private bool _SmsPreAdviceSm2;
        private string _SmsPreAdviceSm2Telefon;
        private bool _Gwarancja24H;
        private bool _AddresseOnlyAos;
        private string _AddresseOnlyAosOsoba;
        private bool _ContactCs1;
        private string _ContactCs1Telefon;
        private bool _DayDeliveryDds;
        /// <summary>
        /// Stays at DateTime.MinValue until it is assigned, even while DayDeliveryDds is true.
        /// </summary>
        private DateTime _DayDeliveryDdsData;
        private bool _DeclaredParcelValueDpv;
        private decimal _DeclaredParcelValueDpvKwota;
        private bool _FlexDeliverySmsFss;
        private string _FlexDeliverySmsFssTelefon;
        private bool _InsuranceIns;
        private decimal _InsuranceInsKwota;
        private bool _ParcelShopDeliveryPsd;
        private string _ParcelShopDeliveryPsdKod;
        private bool _PickAndShipPss;
        private bool _SaturdaySat;
        private bool _StandBySbs;
        private bool _ScheduledDeliverySds;
        /// <summary>
        /// From and To are stored independently, and nothing here keeps From earlier than To.
        /// </summary>
        private DateTime _ScheduledDeliverySdsFrom;
        private DateTime _ScheduledDeliverySdsTo;
        /// <summary>
        /// SmsSm1 is the only switch with two details, a message text and a phone number, and each
        /// is set and notified separately.
        /// </summary>
        private bool _SmsSm1;
        private string _SmsSm1Text;
        private string _SmsSm1Telefon;
        private bool _DocumentReturnSzl;
        private string _DocumentReturnSzlNumer;
        /// <summary>
        /// The three express switches are separate flags, and nothing here stops more than one from
        /// being true at once.
        /// </summary>
        private bool _ExpressT09;
        private bool _ExpressT10;
        private bool _ExpressT12;
        private bool _ThinkGreenTgs;
        private bool _ExchangeXs;

        /// <summary>
        /// Assigning the value already held returns before the notify call, so a UI that writes the
        /// same value again raises no extra event. Every switch below follows the same pattern.
        /// </summary>
        public bool FlexDeliveryFds
        {
            get { return _FlexDeliveryFds; }
            set
            {
                if (_FlexDeliveryFds == value) return;
                _FlexDeliveryFds = value;
                OnPropertyChanged(jq.FlexDeliveryFds);
            }
        }

        public string FlexDeliveryFdsEmail
        {
            get { return _FlexDeliveryFdsEmail; }
            set
            {
                // The static string.Equals compares ordinally and case-sensitively and treats two
                // nulls as equal without throwing. Setting null over null is a no-op, while
                // changing only the letter case, as "ab" to "AB", still stores the new value and
                // notifies.
                if (string.Equals(_FlexDeliveryFdsEmail, value)) return;
                _FlexDeliveryFdsEmail = value;
                OnPropertyChanged(jq.FlexDeliveryFdsEmail);
            }
        }

        public bool SmsPreAdviceSm2
        {
            get { return _SmsPreAdviceSm2; }
            set
            {
                if (_SmsPreAdviceSm2 == value) return;
                _SmsPreAdviceSm2 = value;
                OnPropertyChanged(jq.SmsPreAdviceSm2);
            }
        }

        public string SmsPreAdviceSm2Telefon
        {
            get { return _SmsPreAdviceSm2Telefon; }
            set
            {
                if (string.Equals(_SmsPreAdviceSm2Telefon, value)) return;
                _SmsPreAdviceSm2Telefon = value;
                OnPropertyChanged(jq.SmsPreAdviceSm2Telefon);
            }
        }

        public bool Gwarancja24H
        {
            get { return _Gwarancja24H; }
            set
            {
                if (_Gwarancja24H == value) return;
                _Gwarancja24H = value;
                OnPropertyChanged(jq.Gwarancja24H);
            }
        }

        public bool AddresseOnlyAos
        {
            get { return _AddresseOnlyAos; }
            set
            {
                if (_AddresseOnlyAos == value) return;
                _AddresseOnlyAos = value;
                OnPropertyChanged(jq.AddresseOnlyAos);
            }
        }

        public string AddresseOnlyAosOsoba
        {
            get { return _AddresseOnlyAosOsoba; }
            set
            {
                if (string.Equals(_AddresseOnlyAosOsoba, value)) return;
                _AddresseOnlyAosOsoba = value;
                OnPropertyChanged(jq.AddresseOnlyAosOsoba);
            }
        }

        public bool ContactCs1
        {
            get { return _ContactCs1; }
            set
            {
                if (_ContactCs1 == value) return;
                _ContactCs1 = value;
                OnPropertyChanged(jq.ContactCs1);
            }
        }

        public string ContactCs1Telefon
        {
            get { return _ContactCs1Telefon; }
            set
            {
                if (string.Equals(_ContactCs1Telefon, value)) return;
                _ContactCs1Telefon = value;
                OnPropertyChanged(jq.ContactCs1Telefon);
            }
        }

        public bool DayDeliveryDds
        {
            get { return _DayDeliveryDds; }
            set
            {
                if (_DayDeliveryDds == value) return;
                _DayDeliveryDds = value;
                OnPropertyChanged(jq.DayDeliveryDds);
            }
        }

        public DateTime DayDeliveryDdsData
        {
            get { return _DayDeliveryDdsData; }
            set
            {
                // DateTime.Equals compares ticks only. Two values that differ only in Kind, local
                // versus UTC with the same ticks, count as equal, so the stored Kind is kept and
                // no event fires.
                if (DateTime.Equals(_DayDeliveryDdsData, value)) return;
                _DayDeliveryDdsData = value;
                OnPropertyChanged(jq.DayDeliveryDdsData);
            }
        }

        public bool DeclaredParcelValueDpv
        {
            get { return _DeclaredParcelValueDpv; }
            set
            {
                if (_DeclaredParcelValueDpv == value) return;
                _DeclaredParcelValueDpv = value;
                OnPropertyChanged(jq.DeclaredParcelValueDpv);
            }
        }

        public decimal DeclaredParcelValueDpvKwota
        {
            get { return _DeclaredParcelValueDpvKwota; }
            set
            {
                // decimal.Equals compares numeric value and ignores scale. Setting 5.00m over a
                // stored 5.0m counts as unchanged, so the field keeps 5.0 and no event fires.
                if (Decimal.Equals(_DeclaredParcelValueDpvKwota, value)) return;
                _DeclaredParcelValueDpvKwota = value;
                OnPropertyChanged(jq.DeclaredParcelValueDpvKwota);
            }
        }

        public bool FlexDeliverySmsFss
        {
            get { return _FlexDeliverySmsFss; }
            set
            {
                if (_FlexDeliverySmsFss == value) return;
                _FlexDeliverySmsFss = value;
                OnPropertyChanged(jq.FlexDeliverySmsFss);
            }
        }

        public string FlexDeliverySmsFssTelefon
        {
            get { return _FlexDeliverySmsFssTelefon; }
            set
            {
                if (string.Equals(_FlexDeliverySmsFssTelefon, value)) return;
                _FlexDeliverySmsFssTelefon = value;
                OnPropertyChanged(jq.FlexDeliverySmsFssTelefon);
            }
        }

        public bool InsuranceIns
        {
            get { return _InsuranceIns; }
            set
            {
                if (_InsuranceIns == value) return;
                _InsuranceIns = value;
                OnPropertyChanged(jq.InsuranceIns);
            }
        }

        public decimal InsuranceInsKwota
        {
            get { return _InsuranceInsKwota; }
            set
            {
                // Uses the same numeric comparison as the declared value amount, so trailing zeros
                // alone never trigger a notification.
                if (Decimal.Equals(_InsuranceInsKwota, value)) return;
                _InsuranceInsKwota = value;
                OnPropertyChanged(jq.InsuranceInsKwota);
            }
        }

        public bool ParcelShopDeliveryPsd
        {
            get { return _ParcelShopDeliveryPsd; }
            set
            {
                if (_ParcelShopDeliveryPsd == value) return;
                _ParcelShopDeliveryPsd = value;
                OnPropertyChanged(jq.ParcelShopDeliveryPsd);
            }
        }

        public string ParcelShopDeliveryPsdKod
        {
            get { return _ParcelShopDeliveryPsdKod; }
            set
            {
                // The code is stored as given, and an empty string and null count as different
                // values here.
                if (string.Equals(_ParcelShopDeliveryPsdKod, value)) return;
                _ParcelShopDeliveryPsdKod = value;
                OnPropertyChanged(jq.ParcelShopDeliveryPsdKod);
            }
        }

        public bool PickAndShipPss
        {
            get { return _PickAndShipPss; }
            set
            {
                if (_PickAndShipPss == value) return;
                _PickAndShipPss = value;
                OnPropertyChanged(jq.PickAndShipPss);
            }
        }

        public bool SaturdaySat
        {
            get { return _SaturdaySat; }
            set
            {
                if (_SaturdaySat == value) return;
                _SaturdaySat = value;
                OnPropertyChanged(jq.SaturdaySat);
            }
        }

        public bool StandBySbs
        {
            get { return _StandBySbs; }
            set
            {
                if (_StandBySbs == value) return;
                _StandBySbs = value;
                OnPropertyChanged(jq.StandBySbs);
            }
        }

        public bool ScheduledDeliverySds
        {
            get { return _ScheduledDeliverySds; }
            set
            {
                if (_ScheduledDeliverySds == value) return;
                _ScheduledDeliverySds = value;
                OnPropertyChanged(jq.ScheduledDeliverySds);
            }
        }

        public DateTime ScheduledDeliverySdsFrom
        {
            get { return _ScheduledDeliverySdsFrom; }
            set
            {
                // Each end of the time window notifies on its own, so a listener that needs both
                // ends sees two separate events when a whole window is replaced.
                if (DateTime.Equals(_ScheduledDeliverySdsFrom, value)) return;
                _ScheduledDeliverySdsFrom = value;
                OnPropertyChanged(jq.ScheduledDeliverySdsFrom);
            }
        }

        public DateTime ScheduledDeliverySdsTo
        {
            get { return _ScheduledDeliverySdsTo; }
            set
            {
                if (DateTime.Equals(_ScheduledDeliverySdsTo, value)) return;
                _ScheduledDeliverySdsTo = value;
                OnPropertyChanged(jq.ScheduledDeliverySdsTo);
            }
        }

        public bool SmsSm1
        {
            get { return _SmsSm1; }
            set
            {
                if (_SmsSm1 == value) return;
                _SmsSm1 = value;
                OnPropertyChanged(jq.SmsSm1);
            }
        }

        public string SmsSm1Text
        {
            get { return _SmsSm1Text; }
            set
            {
                // The message text is stored without any length or content check.
                if (string.Equals(_SmsSm1Text, value)) return;
                _SmsSm1Text = value;
                OnPropertyChanged(jq.SmsSm1Text);
            }
        }

        public string SmsSm1Telefon
        {
            get { return _SmsSm1Telefon; }
            set
            {
                if (string.Equals(_SmsSm1Telefon, value)) return;
                _SmsSm1Telefon = value;
                OnPropertyChanged(jq.SmsSm1Telefon);
            }
        }

        public bool DocumentReturnSzl
        {
            get { return _DocumentReturnSzl; }
            set
            {
                if (_DocumentReturnSzl == value) return;
                _DocumentReturnSzl = value;
                OnPropertyChanged(jq.DocumentReturnSzl);
            }
        }

        public string DocumentReturnSzlNumer
        {
            get { return _DocumentReturnSzlNumer; }
            set
            {
                if (string.Equals(_DocumentReturnSzlNumer, value)) return;
                _DocumentReturnSzlNumer = value;
                OnPropertyChanged(jq.DocumentReturnSzlNumer);
            }
        }

        public bool ExpressT09
        {
            get { return _ExpressT09; }
            set
            {
                if (_ExpressT09 == value) return;
                _ExpressT09 = value;
                OnPropertyChanged(jq.ExpressT09);
            }
        }

        public bool ExpressT10
        {
            get { return _ExpressT10; }
            set
            {
                if (_ExpressT10 == value) return;
                _ExpressT10 = value;
                OnPropertyChanged(jq.ExpressT10);
            }
        }

        public bool ExpressT12
        {
            get { return _ExpressT12; }
            set
            {
                if (_ExpressT12 == value) return;
                _ExpressT12 = value;
                OnPropertyChanged(jq.ExpressT12);
            }
        }

        public bool ThinkGreenTgs
        {
            get { return _ThinkGreenTgs; }
            set
            {
                if (_ThinkGreenTgs == value) return;
                _ThinkGreenTgs = value;
                OnPropertyChanged(jq.ThinkGreenTgs);
            }
        }

        public bool ExchangeXs
        {
            get { return _ExchangeXs; }
            set
            {
                // The last switch follows the same early-return rule; a new property added here
                // needs the same compare, store and notify steps to behave alike.
                if (_ExchangeXs == value) return;
                _ExchangeXs = value;
                OnPropertyChanged(jq.ExchangeXs);
            }
        }

        /// <summary>
        /// The attribute targets the delegate field behind the event, so subscribers are not
        /// written out with the object. After deserialization PropertyChanged is null until
        /// listeners subscribe again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected so that derived classes can raise notifications too; callers pass ready-made
        /// event arguments rather than a property name.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The delegate is copied to a local before the null check. If the last subscriber is
            // removed on another thread between the check and the call, the invocation still runs
            // on the copy instead of throwing NullReferenceException.
            var handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }
}
