/*
 * Holds five unit settings as change-notifying properties in a serializable object. GetDomyslne
 * supplies a ready set of defaults, while the bare constructor leaves every unit at its type's
 * default value. Setters store and notify only when the value differs, and the handler delegate
 * lives in a non-serialized field updated with compare-and-swap loops.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.DSV
{
    [Serializable()]
    public class UstawieniaDsv : System.ComponentModel.INotifyPropertyChanged
    {
        #region Field Members

        private WymiaryJmDsvEnum _WymiaryJednostka;
        private MiejscePaletoweJmDsv _MiejscePaletoweJednostka;
        private TemperaturaJmDsv _TemperaturaJednostka;
        private ObjetoscJmDsv _ObjetoscJednostka;
        private WagaJmDsv _WagaJednostka;

        /// <summary>
        /// Handlers are not serialized, so a deserialized settings object notifies no one until
        /// listeners subscribe again.
        /// </summary>
        [NonSerialized()]
        private System.ComponentModel.PropertyChangedEventHandler _PropertyChanged;

        #endregion //Field Members

        /// <summary>
        /// Does not apply GetDomyslne; each property keeps its type's default value, which may
        /// differ from the defaults chosen there.
        /// </summary>
        public UstawieniaDsv()
        {
        }

        public WymiaryJmDsvEnum WymiaryJednostka
        {
            set
            {
                // Each unit setter ignores a value equal to the stored one, so applying the same
                // settings again to a bound object produces no events.
                if (this._WymiaryJednostka != value)
                {
                    this._WymiaryJednostka = value;
                    this.OnPropertyChanged(EdiProperties.WymiaryJednostka);
                }
            }
            get { return _WymiaryJednostka; }
        }

        public MiejscePaletoweJmDsv MiejscePaletoweJednostka
        {
            set
            {
                if (this._MiejscePaletoweJednostka != value)
                {
                    this._MiejscePaletoweJednostka = value;
                    this.OnPropertyChanged(EdiProperties.MiejscePaletoweJednostka);
                }
            }
            get { return _MiejscePaletoweJednostka; }
        }

        public TemperaturaJmDsv TemperaturaJednostka
        {
            set
            {
                if (this._TemperaturaJednostka != value)
                {
                    this._TemperaturaJednostka = value;
                    this.OnPropertyChanged(EdiProperties.TemperaturaJednostka);
                }
            }
            get { return _TemperaturaJednostka; }
        }

        public ObjetoscJmDsv ObjetoscJednostka
        {
            set
            {
                if (this._ObjetoscJednostka != value)
                {
                    this._ObjetoscJednostka = value;
                    this.OnPropertyChanged(EdiProperties.ObjetoscJednostka);
                }
            }
            get { return _ObjetoscJednostka; }
        }

        public WagaJmDsv WagaJednostka
        {
            set
            {
                if (this._WagaJednostka != value)
                {
                    this._WagaJednostka = value;
                    this.OnPropertyChanged(EdiProperties.WagaJednostka);
                }
            }
            get { return _WagaJednostka; }
        }


        /// <summary>
        /// Returns a new object on every call, so a caller can change its units without affecting
        /// defaults handed to anyone else.
        /// </summary>
        public static UstawieniaDsv GetDomyslne()
        {
            // The object initializer runs after the constructor and assigns through the setters;
            // no handler can be attached yet, so no events are raised while the defaults are
            // filled in.
            return new UstawieniaDsv()
            {
                ObjetoscJednostka = ObjetoscJmDsv.M3,
                TemperaturaJednostka = TemperaturaJmDsv.C,
                WagaJednostka = WagaJmDsv.KG,
                WymiaryJednostka = WymiaryJmDsvEnum.CM,
                MiejscePaletoweJednostka = MiejscePaletoweJmDsv.LM,
            };
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                System.ComponentModel.PropertyChangedEventHandler originalHandler = this._PropertyChanged;
                System.ComponentModel.PropertyChangedEventHandler previousHandler;
                do
                {
                    previousHandler = originalHandler;
                    System.ComponentModel.PropertyChangedEventHandler handler =
                        (System.ComponentModel.PropertyChangedEventHandler) System.Delegate.Combine(previousHandler, value);
                    // Subscribing and unsubscribing retry the compare-and-swap until the delegate
                    // they computed replaces the exact one they read, so concurrent changes to the
                    // handler list are not lost.
                    originalHandler = System.Threading.Interlocked.CompareExchange(ref this._PropertyChanged, handler, previousHandler);
                }
                while (originalHandler != previousHandler);
            }
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler originalHandler = this._PropertyChanged;
                System.ComponentModel.PropertyChangedEventHandler previousHandler;
                do
                {
                    previousHandler = originalHandler;
                    System.ComponentModel.PropertyChangedEventHandler handler =
                        (System.ComponentModel.PropertyChangedEventHandler) System.Delegate.Remove(previousHandler, value);
                    originalHandler = System.Threading.Interlocked.CompareExchange(ref this._PropertyChanged, handler, previousHandler);
                }
                while (originalHandler != previousHandler);
            }
        }

        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // Taking a local copy means a handler removed concurrently cannot leave a null
            // delegate between the check and the call.
            System.ComponentModel.PropertyChangedEventHandler handler = this._PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
