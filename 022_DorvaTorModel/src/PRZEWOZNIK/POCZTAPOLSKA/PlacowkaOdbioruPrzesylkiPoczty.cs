/*
 * Wraps one post office record together with display strings that the constructor taking the
 * record builds once: a labelled description, an uppercase copy of it for searching, and a
 * street-with-number line. Each property raises a change event only when its value changes, and
 * handlers are not serialized. The derived strings are plain stored values, so assigning a new
 * Placowka later leaves Opis, OpisWielkimi and UlicaDomLokal describing the old record unless they
 * are set as well.
 */
using System;
using System.ComponentModel;
using System.Threading;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    [Serializable]
    public class PlacowkaOdbioruPrzesylkiPoczty : INotifyPropertyChanged
    {
        private PlacowkaPocztowaType placowka;

        private string opis;

        private string opisWielkimi;

        private string ulicaDomLokal;

        [NonSerialized]
        private PropertyChangedEventHandler propertyChanged;

        /// <summary>
        /// Leaves every field null; the searches in PlacowkiOdbioruPrzesylek read OpisWielkimi and
        /// Placowka, so those must be assigned before such an instance is searched.
        /// </summary>
        public PlacowkaOdbioruPrzesylkiPoczty()
        {
        }

        public PlacowkaOdbioruPrzesylkiPoczty(PlacowkaPocztowaType placowka)
        {
            // The record must be non-null, since every following line reads its fields.
            this.Placowka = placowka;
            
            // Example: id 12, nazwaWydruk "UP A", kodPocztowy "00950", miejscowosc "B", ulica "C",
            // numerDomu "5" give "(12) UP A, 00950 B, C 5"; null fields format as empty text. This
            // uses nazwaWydruk, whereas PlacowkaPocztowaType.GetDanePlacowki uses nazwa.
            this.Opis = String.Format("({0}) {1}, {2} {3}, {4} {5}", Placowka.id, Placowka.nazwaWydruk, Placowka.kodPocztowy, Placowka.miejscowosc,
                Placowka.ulica, Placowka.numerDomu);
            // A numerLokalu of "2" turns the example into "... C 5/2"; a null or empty value adds
            // nothing.
            if (!String.IsNullOrEmpty(Placowka.numerLokalu))
            {
                this.Opis += "/" + Placowka.numerLokalu;
            }
            // Stored uppercase so searches can match case-insensitively by uppercasing only the
            // search term; ToUpper follows the current culture.
            this.OpisWielkimi = this.Opis.ToUpper();

            // Example: ulica "C", numerDomu "5", numerLokalu "2" give "C 5/2", and without
            // numerLokalu just "C 5".
            this.UlicaDomLokal = Placowka.ulica + " " + Placowka.numerDomu;
            if (!String.IsNullOrEmpty(Placowka.numerLokalu))
            {
                this.UlicaDomLokal += "/" + this.Placowka.numerLokalu;
            }
        }

        public PlacowkaPocztowaType Placowka
        {
            get
            {
                return this.placowka;
            }
            set
            {
                // PlacowkaPocztowaType does not override Equals, so this is a reference
                // comparison: reassigning the same object raises nothing, and an identical copy
                // still notifies.
                if ((object.Equals(this.placowka, value) != true))
                {
                    this.placowka = value;
                    this.NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(Placowka)));
                }
            }
        }

        /// <summary>
        /// Zawiera informacje id(adres) nazwa placówki wyszukana na potrzeby wybierania 
        /// placówki
        /// </summary>
        public string Opis
        {
            get { return opis; }
            set
            {
                if ((string.Equals(opis, value, StringComparison.Ordinal) != true))
                {
                    this.opis = value;
                    this.NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(Opis)));
                }
            }
        }

        public string OpisWielkimi
        {
            get { return opisWielkimi; }
            set
            {
                if ((string.Equals(opisWielkimi, value, StringComparison.Ordinal) != true))
                {
                    this.opisWielkimi = value;
                    this.NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(OpisWielkimi)));
                }
            }
        }

        public string UlicaDomLokal
        {
            get { return ulicaDomLokal; }
            set
            {
                if ((string.Equals(ulicaDomLokal, value, StringComparison.Ordinal) != true))
                {
                    this.ulicaDomLokal = value;
                    this.NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(UlicaDomLokal)));
                }
            }
        }

        /// <summary>
        /// Same lock-free subscription loop as in the other classes here, retrying whenever another
        /// thread swapped the handler field first.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChanged;
                PropertyChangedEventHandler comparand;
                do
                {
                    comparand = propertyChangedEventHandler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Combine(comparand, value);
                    propertyChangedEventHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChanged, newHandler, comparand);
                }
                while ((object)propertyChangedEventHandler != (object)comparand);
            }
            remove
            {
                PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChanged;
                PropertyChangedEventHandler comparand;
                do
                {
                    comparand = propertyChangedEventHandler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Remove(comparand, value);
                    propertyChangedEventHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChanged, newHandler, comparand);
                }
                while ((object)propertyChangedEventHandler != (object)comparand);
            }
        }

        /// <summary>
        /// Reading the field into a local first keeps a concurrent unsubscribe from causing a null
        /// call.
        /// </summary>
        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler eventHandler = this.propertyChanged;
            if (eventHandler != null)
            {
                eventHandler(this, eventArgs);
            }
        }
    }
}
