/*
 * Represents one typed reference, a number string paired with a TypReferencjiDsvEnum, as a
 * serializable object that announces its changes. It can be built empty, typed as OTHER, or
 * directly from a type and a number. Either way the values go through the property setters, which
 * store and notify only on a real change, although no handler can be attached yet during
 * construction.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.DSV
{
    [Serializable()]
    public class ReferencjaDsv : System.ComponentModel.INotifyPropertyChanged
    {
        #region Field Members

        private String _Numer;
        private TypReferencjiDsvEnum _Typ;

        /// <summary>
        /// Excluded from serialization together with all the handlers it references.
        /// </summary>
        [NonSerialized()]
        private System.ComponentModel.PropertyChangedEventHandler _PropertyChanged;

        #endregion //Field Members

        public ReferencjaDsv()
        {
            // Gives references created without arguments a defined type; Numer stays null until
            // set.
            this.Typ = TypReferencjiDsvEnum.OTHER;
        }

        /// <summary>
        /// A reference of the given type and number, as the source converters build them.
        /// </summary>
        public ReferencjaDsv(TypReferencjiDsvEnum typ, String numer)
        {
            // Goes through the setters like any later assignment; if typ equals the field's
            // default value the setter skips it, and the result is the same.
            this.Typ = typ;
            this.Numer = numer;
        }

        public String Numer
        {
            set
            {
                // Ordinal, null-safe comparison: a number that differs only in letter case counts
                // as a change.
                if (String.Equals(this._Numer, value) == false)
                {
                    this._Numer = value;
                    this.OnPropertyChanged(EdiProperties.Numer);
                }
            }
            get { return _Numer; }
        }

        public TypReferencjiDsvEnum Typ
        {
            set
            {
                if (this._Typ != value)
                {
                    this._Typ = value;
                    this.OnPropertyChanged(EdiProperties.Typ);
                }
            }
            get { return _Typ; }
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
                    // The retry loop stops subscriptions made from several threads at once from
                    // losing each other's handlers.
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
            System.ComponentModel.PropertyChangedEventHandler handler = this._PropertyChanged;
            // With nobody subscribed, the change is stored without any notification.
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
