/*
 * Holds a condition over warehouse-document attributes: a list of attributes whose values are read
 * from a document, and a WarunekAtrybutu those values are checked against. Both properties raise
 * PropertyChanged only when the reference changes, and replacing Atrybuty also signals the derived
 * NazwyAtrybutow. Subscription uses a lock-free compare-and-swap loop, so handlers can be added or
 * removed from several threads.
 */
using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace DorvaTor.ModelSTD.WYDANIA.ATRYBUTY
{
    [Serializable]
    public class AtrybutWarunkowyMagazyn : IAtrybutWarunkowy, INotifyPropertyChanged
    {
        /// <summary>
        /// Compared by reference in the setter, so adding or removing items in place raises no
        /// notification; assign a new list to notify.
        /// </summary>
        private List<AtrybutDokumentuMagazynowegoBase> _atrybuty;
        private WarunekAtrybutu _warunek;
        /// <summary>
        /// Subscribers are not carried through binary serialization of this object.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Starts with an empty list and a default condition, so Atrybuty and Warunek are not null
        /// after construction.
        /// </summary>
        public AtrybutWarunkowyMagazyn()
        {
            this.Atrybuty = new List<AtrybutDokumentuMagazynowegoBase>();
            this.Warunek = new WarunekAtrybutu();
        }

        public AtrybutWarunkowyMagazyn(List<AtrybutBase> atrybuty, RodzajAtrybutu oczekiwanyRodzaj)
        {
            // Cast throws InvalidCastException if any element is not an
            // AtrybutDokumentuMagazynowegoBase, and a null list fails as well.
            this.Atrybuty = atrybuty.Cast<AtrybutDokumentuMagazynowegoBase>().ToList();
            this.Warunek = new WarunekAtrybutu();
            Warunek.UstawSposobPorownania(oczekiwanyRodzaj);
        }

        public List<AtrybutDokumentuMagazynowegoBase> Atrybuty
        {
            get { return this._atrybuty; }
            set
            {
                if (object.Equals(this._atrybuty, value))
                {
                    return;
                }
                this._atrybuty = value;
                // NazwyAtrybutow is computed from Atrybuty, so it is announced together with it.
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwyAtrybutow)));
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Atrybuty)));
            }
        }

        public string NazwyAtrybutow
        {
            get
            {
                return ListaAtrybutowMagazynKonwerter.GetNazwy(this.Atrybuty);
            }
        }

        public WarunekAtrybutu Warunek
        {
            get { return this._warunek; }
            set
            {
                if (object.Equals(this._warunek, value))
                {
                    return;
                }
                this._warunek = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Warunek)));
            }
        }

        /// <summary>
        /// Produces one line per attribute name, followed by the condition's text; with no
        /// attributes only the condition line remains, and every line ends with a newline.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            foreach (AtrybutDokumentuMagazynowegoBase atrybut in Atrybuty)
            {
                builder.AppendLine(atrybut.GetNazwa());
            }
            builder.AppendLine(this.Warunek.ToString());
            return builder.ToString();
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler poprzedni;
                PropertyChangedEventHandler propertyChanged = this._propertyChanged;
                // Combine with the last seen delegate and publish only if the field still holds
                // it; otherwise CompareExchange returns the newer delegate and the loop retries
                // with that.
                do
                {
                    poprzedni = propertyChanged;
                    PropertyChangedEventHandler nowy = (PropertyChangedEventHandler)Delegate.Combine(poprzedni, value);
                    propertyChanged = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this._propertyChanged, nowy, poprzedni);
                }
                while (!ReferenceEquals(propertyChanged, poprzedni));
            }
            remove
            {
                PropertyChangedEventHandler poprzedni;
                PropertyChangedEventHandler propertyChanged = this._propertyChanged;
                // Same loop with Delegate.Remove; removing a handler that was never added leaves
                // the delegate unchanged.
                do
                {
                    poprzedni = propertyChanged;
                    PropertyChangedEventHandler nowy = (PropertyChangedEventHandler)Delegate.Remove(poprzedni, value);
                    propertyChanged = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this._propertyChanged, nowy, poprzedni);
                }
                while (!ReferenceEquals(propertyChanged, poprzedni));
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy means a handler removed on another thread between the null check and
            // the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler eventHandler = _propertyChanged;
            if (eventHandler != null)
            {
                eventHandler(this, eventArgs);
            }
        }
    }
}
