/*
 * Stores view settings as a serializable, bindable object. The constructor fills in defaults, each
 * property setter raises PropertyChanged only on a real change, and subscriptions use a
 * compare-and-swap retry loop. The settings are independent flags plus one int and one double. The
 * class applies no rule linking them, so any combination can be stored. The subscriber list is not
 * serialized, so only the values persist.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.KOLEKTOR.USTAWIENIA
{
    [Serializable]
    public class UstawieniaWidokuTowarow : INotifyPropertyChanged
    {
        /// <summary>
        /// Defaults go through the setters; nobody can have subscribed yet, so no events fire. They
        /// apply only to objects built by this constructor: a serializer that restores fields
        /// without calling it supplies the stored values instead.
        /// </summary>
        public UstawieniaWidokuTowarow()
        {
            OdswiezanieListyTowarow = 1000;
            WyswietlajNadmiarowe = true;
            WyswietlajSkompletowane = true;
            PokazDokumentyBezRozbicia = true;
            PokazDokumentyZRozbiciem = true;
            WyswietlPoleDodawaniaSkanu = true;
            WyswietlPoleDodawaniaWieluSkanow = true;
            WyswietlPoleUsuwaniaSkanu = true;
            // false equals the field default, so this setter returns at its equality check and the
            // line only records the intended starting value.
            UstawFocusNaPoluDodajSkan = false;


            IloscTowarowDoUmozliwieniaWpisaniaRecznegoPoSkanieEan = 10.0D;
        }

        private int _OdswiezanieListyTowarow;
        public int OdswiezanieListyTowarow
        {
            get { return this._OdswiezanieListyTowarow; }
            set
            {
                // Plain int comparison; with the constructor default of 1000, assigning 1000 again
                // raises nothing.
                if (this._OdswiezanieListyTowarow == value)
                    return;
                this._OdswiezanieListyTowarow = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(OdswiezanieListyTowarow)));
            }
        }

        /// <summary>
        /// Every boolean below follows the same pattern: early return when unchanged, then assign
        /// and notify using nameof. Renaming a property therefore keeps its event name in step.
        /// </summary>
        private bool _WyswietlajNadmiarowe;
        public bool WyswietlajNadmiarowe
        {
            get { return this._WyswietlajNadmiarowe; }
            set
            {
                if (this._WyswietlajNadmiarowe == value)
                    return;
                this._WyswietlajNadmiarowe = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyswietlajNadmiarowe)));
            }
        }

        private bool _WyswietlajSkompletowane;
        public bool WyswietlajSkompletowane
        {
            get { return this._WyswietlajSkompletowane; }
            set
            {
                if (this._WyswietlajSkompletowane == value)
                    return;
                this._WyswietlajSkompletowane = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyswietlajSkompletowane)));
            }
        }

        private bool _WyswietlPoleUsuwaniaSkanu;
        public bool WyswietlPoleUsuwaniaSkanu
        {
            get { return this._WyswietlPoleUsuwaniaSkanu; }
            set
            {
                if (this._WyswietlPoleUsuwaniaSkanu == value)
                    return;
                this._WyswietlPoleUsuwaniaSkanu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyswietlPoleUsuwaniaSkanu)));
            }
        }

        private bool _WyswietlPoleDodawaniaSkanu;
        public bool WyswietlPoleDodawaniaSkanu
        {
            get { return this._WyswietlPoleDodawaniaSkanu; }
            set
            {
                if (this._WyswietlPoleDodawaniaSkanu == value)
                    return;
                this._WyswietlPoleDodawaniaSkanu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyswietlPoleDodawaniaSkanu)));
            }
        }

        private bool _WyswietlPoleDodawaniaWieluSkanow;
        public bool WyswietlPoleDodawaniaWieluSkanow
        {
            get { return this._WyswietlPoleDodawaniaWieluSkanow; }
            set
            {
                if (this._WyswietlPoleDodawaniaWieluSkanow == value)
                    return;
                this._WyswietlPoleDodawaniaWieluSkanow = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyswietlPoleDodawaniaWieluSkanow)));
            }
        }

        private bool _PokazDokumentyBezRozbicia;
        public bool PokazDokumentyBezRozbicia
        {
            get { return this._PokazDokumentyBezRozbicia; }
            set
            {
                if (this._PokazDokumentyBezRozbicia == value)
                    return;
                this._PokazDokumentyBezRozbicia = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(PokazDokumentyBezRozbicia)));
            }
        }

        private bool _PokazDokumentyZRozbiciem;
        public bool PokazDokumentyZRozbiciem
        {
            get { return this._PokazDokumentyZRozbiciem; }
            set
            {
                if (this._PokazDokumentyZRozbiciem == value)
                    return;
                this._PokazDokumentyZRozbiciem = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(PokazDokumentyZRozbiciem)));
            }
        }

        private bool _UstawFocusNaPoluDodajSkan;
        public bool UstawFocusNaPoluDodajSkan
        {
            get { return this._UstawFocusNaPoluDodajSkan; }
            set
            {
                if (this._UstawFocusNaPoluDodajSkan == value)
                    return;
                this._UstawFocusNaPoluDodajSkan = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstawFocusNaPoluDodajSkan)));
            }
        }

        private double _IloscTowarowDoUmozliwieniaWpisaniaRecznegoPoSkanieEan;
        public double IloscTowarowDoUmozliwieniaWpisaniaRecznegoPoSkanieEan
        {
            get { return this._IloscTowarowDoUmozliwieniaWpisaniaRecznegoPoSkanieEan; }
            set
            {
                // Exact double comparison: 10.0 to 10.0 is skipped. NaN never equals itself, so
                // each assignment of NaN raises PropertyChanged even when NaN is already stored.
                if (this._IloscTowarowDoUmozliwieniaWpisaniaRecznegoPoSkanieEan == value)
                    return;
                this._IloscTowarowDoUmozliwieniaWpisaniaRecznegoPoSkanieEan = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IloscTowarowDoUmozliwieniaWpisaniaRecznegoPoSkanieEan)));
            }
        }

        [NonSerialized]
        private PropertyChangedEventHandler PropertyChangedHandler;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                var oldHandler = this.PropertyChangedHandler;
                PropertyChangedEventHandler assumed;

                do
                {
                    assumed = oldHandler;
                    var newHandler = (PropertyChangedEventHandler)Delegate.Combine(assumed, value);
                    // The loop repeats until CompareExchange confirms the field still held the
                    // snapshot used to build the combined list. A concurrent add or remove forces
                    // another pass rather than being overwritten.
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedHandler, newHandler, assumed);
                }
                while (oldHandler != assumed);
            }
            remove
            {
                var oldHandler = this.PropertyChangedHandler;
                PropertyChangedEventHandler assumed;

                do
                {
                    assumed = oldHandler;
                    // Removing a handler that was never added, or passing null, returns the same
                    // list, so the exchange succeeds on the first pass and nothing changes.
                    var newHandler = (PropertyChangedEventHandler)Delegate.Remove(assumed, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedHandler, newHandler, assumed);
                }
                while (oldHandler != assumed);
            }
        }
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local snapshot keeps a concurrent unsubscribe from nulling the delegate between
            // check and call. Handlers run synchronously on the setter's thread, and an exception
            // in one skips the remaining handlers and reaches the setter's caller.
            var temporaryEventHandler = this.PropertyChangedHandler;
            if (temporaryEventHandler != null)
                temporaryEventHandler(this, eventArgs);
        }
    }
}
