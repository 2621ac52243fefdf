/*
 * Keeps a larger set of view settings with the same mechanics as UstawieniaWidokuTowarow:
 * constructor defaults, change-only notification in every setter, and a non-serialized,
 * compare-and-swap subscriber list. It is a separate class with no shared base. Its first five
 * properties share names and defaults with that class, but changing one object never affects the
 * other. The eighteen properties are stored independently, and the class enforces no relation
 * between them; for example, several focus flags may be true at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.KOLEKTOR.USTAWIENIA
{
    [Serializable]
    public class UstawieniaWidokuTowarowNaKontener : INotifyPropertyChanged
    {
        /// <summary>
        /// Each of the eighteen properties gets an explicit value here. Nothing can be subscribed
        /// during construction, so no events fire. Objects restored by a serializer that skips
        /// constructors take their values from the stored data instead.
        /// </summary>
        public UstawieniaWidokuTowarowNaKontener()
        {
            // These five defaults repeat those of UstawieniaWidokuTowarow rather than inheriting
            // them, so the two classes only stay aligned if a change is made in both.
            OdswiezanieListyTowarow = 1000;
            WyswietlajNadmiarowe = true;
            WyswietlajSkompletowane = true;
            PokazDokumentyBezRozbicia = true;
            PokazDokumentyZRozbiciem = true;

            PrzejdzDoNosnika = true;

            PokazDodajJedenDoKontenera = true;
            PokazDodajWszystkieDoKontenera = true;

            UzywajNosnikow = true;

            // The false assignments here and in the focus group below match the field default, so
            // those setters exit early and the lines only document the starting state.
            WyswietlPoleSkanowanieDoKontenera = false;
            WyswietlPoleSkanowanieDoNosnikaZawszePytajOIloscINosnik = true;
            WyswietlPoleSkanowanieDoNosnikaNigdyNiePytajOIlosc = true;
            WyswietlPoleSkanowanieDoNosnikaNiePytajONosnikPytajOIlosc = true;
            // This value is a long, unlike the int refresh value; the setter uses plain ==, so
            // assigning 4 again is ignored.
            OdJakiejIlosciBrakujacegoTowaruPytacOIlosc = 4;

            // Among the four focus flags only
            // UstawiajFocusNaPoluSkanowanieDoNosnikaNiePytajONosnik starts true; nothing here
            // resets the others if several are later set to true.
            UstawiajFocusNaPoluSkanowanieDoKontenera = false;
            UstawiajFocusNaPoluSkanowanieDoNosnika = false;
            UstawiajFocusNaPoluSkanowanieDoNosnikaNiePytajONosnik = true;
            UstawiajFocusNaPoluSkanowanieDoNosnikaNiePytajOIlosc = false;
        }

        private int _OdswiezanieListyTowarow;
        public int OdswiezanieListyTowarow
        {
            get { return this._OdswiezanieListyTowarow; }
            set
            {
                // int comparison; with the 1000 default, reassigning 1000 is skipped.
                if (this._OdswiezanieListyTowarow == value)
                    return;
                this._OdswiezanieListyTowarow = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(OdswiezanieListyTowarow)));
            }
        }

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

        /// <summary>
        /// Each setter touches only its own field, so setting one flag never changes or notifies
        /// another.
        /// </summary>
        private bool _PokazDodajJedenDoKontenera;
        public bool PokazDodajJedenDoKontenera
        {
            get { return this._PokazDodajJedenDoKontenera; }
            set
            {
                if (this._PokazDodajJedenDoKontenera == value)
                    return;
                this._PokazDodajJedenDoKontenera = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(PokazDodajJedenDoKontenera)));
            }
        }

        private bool _PokazDodajWszystkieDoKontenera;
        public bool PokazDodajWszystkieDoKontenera
        {
            get { return this._PokazDodajWszystkieDoKontenera; }
            set
            {
                if (this._PokazDodajWszystkieDoKontenera == value)
                    return;
                this._PokazDodajWszystkieDoKontenera = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(PokazDodajWszystkieDoKontenera)));
            }
        }

        /// <summary>
        /// UzywajNosnikow is stored on its own. The class does not clear the Nosnik-related flags
        /// when it is false, and any such dependency is left to the code that reads these settings.
        /// </summary>
        private bool _UzywajNosnikow;
        public bool UzywajNosnikow
        {
            get { return this._UzywajNosnikow; }
            set
            {
                if (this._UzywajNosnikow == value)
                    return;
                this._UzywajNosnikow = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(UzywajNosnikow)));
            }
        }

        private bool _WyswietlPoleSkanowanieDoKontenera;
        public bool WyswietlPoleSkanowanieDoKontenera
        {
            get { return this._WyswietlPoleSkanowanieDoKontenera; }
            set
            {
                if (this._WyswietlPoleSkanowanieDoKontenera == value)
                    return;
                this._WyswietlPoleSkanowanieDoKontenera = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyswietlPoleSkanowanieDoKontenera)));
            }
        }

        /// <summary>
        /// The three WyswietlPoleSkanowanieDoNosnika variants are separate booleans that all
        /// default to true, so all three can be enabled together.
        /// </summary>
        private bool _WyswietlPoleSkanowanieDoNosnikaZawszePytajOIloscINosnik;
        public bool WyswietlPoleSkanowanieDoNosnikaZawszePytajOIloscINosnik
        {
            get { return this._WyswietlPoleSkanowanieDoNosnikaZawszePytajOIloscINosnik; }
            set
            {
                if (this._WyswietlPoleSkanowanieDoNosnikaZawszePytajOIloscINosnik == value)
                    return;
                this._WyswietlPoleSkanowanieDoNosnikaZawszePytajOIloscINosnik = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyswietlPoleSkanowanieDoNosnikaZawszePytajOIloscINosnik)));
            }
        }

        private bool _WyswietlPoleSkanowanieDoNosnikaNiePytajONosnikPytajOIlosc;
        public bool WyswietlPoleSkanowanieDoNosnikaNiePytajONosnikPytajOIlosc
        {
            get { return this._WyswietlPoleSkanowanieDoNosnikaNiePytajONosnikPytajOIlosc; }
            set
            {
                if (this._WyswietlPoleSkanowanieDoNosnikaNiePytajONosnikPytajOIlosc == value)
                    return;
                this._WyswietlPoleSkanowanieDoNosnikaNiePytajONosnikPytajOIlosc = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyswietlPoleSkanowanieDoNosnikaNiePytajONosnikPytajOIlosc)));
            }
        }

        private long _OdJakiejIlosciBrakujacegoTowaruPytacOIlosc;
        public long OdJakiejIlosciBrakujacegoTowaruPytacOIlosc
        {
            get { return this._OdJakiejIlosciBrakujacegoTowaruPytacOIlosc; }
            set
            {
                // Compared as a 64-bit value: changing 4 to 5 raises one event named after this
                // property, while assigning 5 again raises none.
                if (this._OdJakiejIlosciBrakujacegoTowaruPytacOIlosc == value)
                    return;
                this._OdJakiejIlosciBrakujacegoTowaruPytacOIlosc = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(OdJakiejIlosciBrakujacegoTowaruPytacOIlosc)));
            }
        }

        private bool _WyswietlPoleSkanowanieDoNosnikaNigdyNiePytajOIlosc;
        public bool WyswietlPoleSkanowanieDoNosnikaNigdyNiePytajOIlosc
        {
            get { return this._WyswietlPoleSkanowanieDoNosnikaNigdyNiePytajOIlosc; }
            set
            {
                if (this._WyswietlPoleSkanowanieDoNosnikaNigdyNiePytajOIlosc == value)
                    return;
                this._WyswietlPoleSkanowanieDoNosnikaNigdyNiePytajOIlosc = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyswietlPoleSkanowanieDoNosnikaNigdyNiePytajOIlosc)));
            }
        }

        /// <summary>
        /// In the constructor this is assigned before the container flags. That order has no
        /// effect, because each setter touches only its own field and no handler can be attached
        /// yet.
        /// </summary>
        private bool _PrzejdzDoNosnika;
        public bool PrzejdzDoNosnika
        {
            get { return this._PrzejdzDoNosnika; }
            set
            {
                if (this._PrzejdzDoNosnika == value)
                    return;
                this._PrzejdzDoNosnika = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(PrzejdzDoNosnika)));
            }
        }

        /// <summary>
        /// The four focus flags follow; setting one to true does not set the others to false.
        /// </summary>
        private bool _UstawiajFocusNaPoluSkanowanieDoKontenera;
        public bool UstawiajFocusNaPoluSkanowanieDoKontenera
        {
            get { return this._UstawiajFocusNaPoluSkanowanieDoKontenera; }
            set
            {
                if (this._UstawiajFocusNaPoluSkanowanieDoKontenera == value)
                    return;
                this._UstawiajFocusNaPoluSkanowanieDoKontenera = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstawiajFocusNaPoluSkanowanieDoKontenera)));
            }
        }

        private bool _UstawiajFocusNaPoluSkanowanieDoNosnika;
        public bool UstawiajFocusNaPoluSkanowanieDoNosnika
        {
            get { return this._UstawiajFocusNaPoluSkanowanieDoNosnika; }
            set
            {
                if (this._UstawiajFocusNaPoluSkanowanieDoNosnika == value)
                    return;
                this._UstawiajFocusNaPoluSkanowanieDoNosnika = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstawiajFocusNaPoluSkanowanieDoNosnika)));
            }
        }

        private bool _UstawiajFocusNaPoluSkanowanieDoNosnikaNiePytajONosnik;
        public bool UstawiajFocusNaPoluSkanowanieDoNosnikaNiePytajONosnik
        {
            get { return this._UstawiajFocusNaPoluSkanowanieDoNosnikaNiePytajONosnik; }
            set
            {
                if (this._UstawiajFocusNaPoluSkanowanieDoNosnikaNiePytajONosnik == value)
                    return;
                this._UstawiajFocusNaPoluSkanowanieDoNosnikaNiePytajONosnik = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstawiajFocusNaPoluSkanowanieDoNosnikaNiePytajONosnik)));
            }
        }

        private bool _UstawiajFocusNaPoluSkanowanieDoNosnikaNiePytajOIlosc;
        public bool UstawiajFocusNaPoluSkanowanieDoNosnikaNiePytajOIlosc
        {
            get { return this._UstawiajFocusNaPoluSkanowanieDoNosnikaNiePytajOIlosc; }
            set
            {
                if (this._UstawiajFocusNaPoluSkanowanieDoNosnikaNiePytajOIlosc == value)
                    return;
                this._UstawiajFocusNaPoluSkanowanieDoNosnikaNiePytajOIlosc = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstawiajFocusNaPoluSkanowanieDoNosnikaNiePytajOIlosc)));
            }
        }

        /// <summary>
        /// Excluded from serialization, so a deserialized copy has no handler until subscribers
        /// attach again, and serializing never walks the subscriber objects.
        /// </summary>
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
                    // Read, combine into a new immutable delegate, then CompareExchange. If
                    // another thread changed the field meanwhile, the returned value differs from
                    // the snapshot and the loop rebuilds from it. Adding the same handler twice
                    // keeps two entries, so it runs twice per change.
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
                    // Remove takes out only the last matching entry, so a handler added twice must
                    // be removed twice; removing the final entry sets the field to null.
                    var newHandler = (PropertyChangedEventHandler)Delegate.Remove(assumed, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedHandler, newHandler, assumed);
                }
                while (oldHandler != assumed);
            }
        }
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Invoking from a local copy means a concurrent removal cannot null the field between
            // the check and the call. Handlers run synchronously on the setter's thread after the
            // new value is stored. An exception in one skips later handlers and reaches the
            // setter's caller.
            var temporaryEventHandler = this.PropertyChangedHandler;
            if (temporaryEventHandler != null)
                temporaryEventHandler(this, eventArgs);
        }
    }
}
