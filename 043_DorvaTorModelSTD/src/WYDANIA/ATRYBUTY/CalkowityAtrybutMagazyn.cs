/*
 * Integer-valued warehouse attribute: both constructors fix the generic kind to LiczbaCalkowita
 * and set the warehouse kind, whose display text GetNazwa supplies. It carries the same lock-free
 * PropertyChanged pattern as AtrybutWarunkowyMagazyn.
 */
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.WYDANIA.ATRYBUTY
{
    [Serializable]
    public class CalkowityAtrybutMagazyn : AtrybutDokumentuMagazynowegoBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Kept out of binary serialization so subscribers are not serialized with the attribute.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Parameterless constructor, needed for XmlSerializer to create instances; the warehouse
        /// kind defaults to NumerDokumentuExt until a deserialized value overwrites it.
        /// </summary>
        public CalkowityAtrybutMagazyn()
        {
            this.Rodzaj = RodzajAtrybutu.LiczbaCalkowita;
            this.RodzajMagazyn = RodzajAtrybutuMagazyn.NumerDokumentuExt;
        }

        public CalkowityAtrybutMagazyn(RodzajAtrybutuMagazyn rodzajMagazyn)
        {
            this.Rodzaj = RodzajAtrybutu.LiczbaCalkowita;
            this.RodzajMagazyn = rodzajMagazyn;
        }


        /// <summary>
        /// The name comes from the warehouse kind via the GetOpisAlboWartosc extension, not from
        /// the generic Rodzaj, so attributes of different warehouse kinds get different names.
        /// </summary>
        public override string GetNazwa()
        {
            return this.RodzajMagazyn.GetOpisAlboWartosc();
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler poprzedni;
                PropertyChangedEventHandler propertyChanged = this._propertyChanged;
                // Compare-and-swap retry: the combined delegate is stored only if no other thread
                // replaced the field since it was read; otherwise the loop retries with the newer
                // value.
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
            // The local copy keeps the null check and the call on the same delegate even if a
            // handler is removed concurrently.
            PropertyChangedEventHandler eventHandler = _propertyChanged;
            if (eventHandler != null)
            {
                eventHandler(this, eventArgs);
            }
        }
    }
}
