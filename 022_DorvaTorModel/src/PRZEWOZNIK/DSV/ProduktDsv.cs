/*
 * Holds a ProduktDsvEnum value that reports its changes through PropertyChanged, plus the
 * NadanieWOddziale flag. The flag is a plain auto-property, so changing it raises no
 * PropertyChanged and nothing bound to this object is told about it.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.DSV
{
    [Serializable()]
    public class ProduktDsv : System.ComponentModel.INotifyPropertyChanged
    {
        #region Field Members

        private ProduktDsvEnum _Nazwa;

        /// <summary>
        /// Not serialized, so listeners must subscribe again on a deserialized copy.
        /// </summary>
        [NonSerialized()]
        private System.ComponentModel.PropertyChangedEventHandler _PropertyChanged;

        #endregion //Field Members

        /// <summary>
        /// Nazwa starts at the enum's default value and NadanieWOddziale at false.
        /// </summary>
        public ProduktDsv()
        {
        }

        public ProduktDsvEnum Nazwa
        {
            set
            {
                // Assigning the current product again is ignored; only a different value is stored
                // and announced.
                if (this._Nazwa != value)
                {
                    this._Nazwa = value;
                    this.OnPropertyChanged(EdiProperties.Nazwa);
                }
            }
            get { return _Nazwa; }
        }

        /// <summary>
        /// Whether the sender brings the goods to a DSV branch instead of having them picked up.
        /// The DSV client in use sends no product parameters, so the carrier does not receive it.
        /// </summary>
        public bool NadanieWOddziale { get; set; }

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
                    // Each add or remove builds a new immutable delegate and installs it only if
                    // the field still holds the one it started from, retrying otherwise, so
                    // concurrent subscriptions do not overwrite each other.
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
            // Reads the handler once so the null check and the call see the same delegate.
            System.ComponentModel.PropertyChangedEventHandler handler = this._PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
