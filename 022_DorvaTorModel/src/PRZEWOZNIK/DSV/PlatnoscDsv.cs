/*
 * Pairs a TypPlatnosciDsvEnum code with a location string in a serializable object that announces
 * its changes. Setters store and notify only when the value differs, and the handler delegate is
 * kept in a non-serialized field updated with the same compare-and-swap accessors as PaczkaDsv.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.DSV
{
    [Serializable()]
    public class PlatnoscDsv : System.ComponentModel.INotifyPropertyChanged
    {
        #region Field Members

        private TypPlatnosciDsvEnum _Kod;
        private String _Lokacja;

        [NonSerialized()]
        private System.ComponentModel.PropertyChangedEventHandler _PropertyChanged;

        #endregion //Field Members

        /// <summary>
        /// Leaves Kod at the enum's default value and Lokacja null until they are set.
        /// </summary>
        public PlatnoscDsv()
        {
        }

        public TypPlatnosciDsvEnum Kod
        {
            set
            {
                if (this._Kod != value)
                {
                    this._Kod = value;
                    this.OnPropertyChanged(EdiProperties.Kod);
                }
            }
            get { return _Kod; }
        }

        public String Lokacja
        {
            set
            {
                // Null and an empty string count as different here, so changing a location from
                // null to "" raises a change.
                if (String.Equals(this._Lokacja, value) == false)
                {
                    this._Lokacja = value;
                    this.OnPropertyChanged(EdiProperties.Lokacja);
                }
            }
            get { return _Lokacja; }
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
                    // The swap succeeds only if no other thread replaced the delegate since it was
                    // read; otherwise the loop retries with the newer value, so no subscription is
                    // lost.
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
            // Taking a local copy stops a concurrent unsubscribe from nulling the handler between
            // the check and the call; with no subscribers, setters update silently.
            System.ComponentModel.PropertyChangedEventHandler handler = this._PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
