/*
 * Stores the settings for an action that sets a target flag, plus three on/off options that are
 * all switched on by the constructor. Each property setter compares the new value with the stored
 * one and raises PropertyChanged only when it differs, so re-assigning the same value notifies
 * nobody. The handler field is excluded from serialization, so a deserialized copy has no
 * subscribers until new ones attach.
 */
using DorvaTor.SUBIEKT_GT.INTERFEJSY.MAGAZYN;
using DorvaTor.SUBIEKT_GT.MODEL.FLAGI;
using System;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.MODEL.MAGAZYN
{
    [Serializable]
    public class UstawieniaAkcjiZmianyFlagiSubiektGt : UstawienieAkcjiPoStatusieMagazynowymBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Starts as null; a null target flag is a valid stored value.
        /// </summary>
        private DorvaTor.SUBIEKT_GT.MODEL.FLAGI.FlagaSubiektGt flagaDocelowa;

        private bool dodajDateDoKomentarza;

        private bool dodajInformacjeOBrakach;

        private bool dodajDaneUzytkownika;

        /// <summary>
        /// Kept out of serialization so that bound listeners are not written out with the settings;
        /// after deserialization this is null.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler propertyChanged;

        public DorvaTor.SUBIEKT_GT.MODEL.FLAGI.FlagaSubiektGt FlagaDocelowa
        {
            get
            {
                return this.flagaDocelowa;
            }
            set
            {
                // object.Equals returns true for two nulls and calls Equals only on a non-null
                // value, so setting null over null raises nothing and null never causes an
                // exception here.
                if (object.Equals(this.flagaDocelowa, value))
                {
                    return;
                }
                this.flagaDocelowa = value;
                this.OnPropertyChanged(ArgumentyZmian.FlagaDocelowa);
            }
        }

        public bool DodajDateDoKomentarza
        {
            get
            {
                return this.dodajDateDoKomentarza;
            }
            set
            {
                if (this.dodajDateDoKomentarza == value)
                {
                    return;
                }
                this.dodajDateDoKomentarza = value;
                this.OnPropertyChanged(ArgumentyZmian.DodajDateDoKomentarza);
            }
        }

        public bool DodajInformacjeOBrakach
        {
            get
            {
                return this.dodajInformacjeOBrakach;
            }
            set
            {
                if (this.dodajInformacjeOBrakach == value)
                {
                    return;
                }
                this.dodajInformacjeOBrakach = value;
                this.OnPropertyChanged(ArgumentyZmian.DodajInformacjeOBrakach);
            }
        }

        public bool DodajDaneUzytkownika
        {
            get
            {
                return this.dodajDaneUzytkownika;
            }
            set
            {
                if (this.dodajDaneUzytkownika == value)
                {
                    return;
                }
                this.dodajDaneUzytkownika = value;
                this.OnPropertyChanged(ArgumentyZmian.DodajDaneUzytkownika);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            // Lock-free subscribe: read the delegate, build the combined one, and store it only if
            // the field still holds what was read; if another thread changed it meanwhile,
            // CompareExchange returns that newer value and the loop retries with it.
            add
            {
                var current = this.propertyChanged;
                PropertyChangedEventHandler previous;
                do
                {
                    previous = current;
                    var combined = (PropertyChangedEventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, combined, previous);
                } while (current != previous);
            }
            remove
            {
                // Same compare-and-retry loop as add; when the last handler is removed,
                // Delegate.Remove yields null, which returns the field to its no-subscriber state.
                var current = this.propertyChanged;
                PropertyChangedEventHandler previous;
                do
                {
                    previous = current;
                    var removed = (PropertyChangedEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, removed, previous);
                } while (current != previous);
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying to a local means a concurrent removal between the null check and the call
            // cannot leave a null delegate to invoke.
            var handler = this.propertyChanged;
            if (handler != null) handler(this, eventArgs);
        }

        /// <summary>
        /// The options start false, so each assignment here passes the equality check and calls
        /// OnPropertyChanged, which finds no subscriber yet and does nothing.
        /// </summary>
        public UstawieniaAkcjiZmianyFlagiSubiektGt()
        {
            this.DodajDateDoKomentarza = true;
            this.DodajDaneUzytkownika = true;
            this.DodajInformacjeOBrakach = true;
        }
    }
}
