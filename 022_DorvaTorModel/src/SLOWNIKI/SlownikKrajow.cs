/*
 * Extends the dictionary record with a list of countries. The record is either new and audited
 * under the logged-in user, or copied from an existing Slownik. Clone copies the whole object,
 * including the list.
 */
using System;
using System.Collections.Generic;

using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.SLOWNIKI;

namespace DorvaTor.Model.SLOWNIKI
{
    public class SlownikKrajow : Slownik, IAudytowalny, ICloneable
    {
        public SlownikKrajow()
        {
            Audyt = new DaneAudytowe(DorvaTor.Model.COMON.AdminPrefs.Instance.GetIdZalogowanego());
            Kraje = new List<Kraj>();
        }
        /// <summary>
        /// The base constructor's default audit is discarded here, and the source's audit is cloned
        /// rather than referenced. A null slownik or Audyt throws.
        /// </summary>
        public SlownikKrajow(Slownik slownik)
        {
            ID = slownik.ID;
            Audyt = (DaneAudytowe)slownik.Audyt.Clone();
            Nazwa = slownik.Nazwa;
            Opis = slownik.Opis;
            Kraje = new List<Kraj>();
        }
        private List<Kraj> _kraje;
        public List<Kraj> Kraje
        {
            get => _kraje;
            set
            {
                if(_kraje != value)
                {
                    _kraje = value;
                    OnPropertyChanged();
                }
            }
        }

        public void DodajKraj(Kraj nowy)
        {
            if (Kraje == null)
                Kraje = new List<Kraj>();
            Kraje.Add(nowy);
        }

        /// <summary>
        /// Kraje is reset before the loop, so a null argument throws after the old list is already
        /// gone.
        /// </summary>
        public void ZapiszKraje(List<Kraj> kraje)
        {
            this.Kraje = new List<Kraj>();
            foreach(Kraj k in kraje)
            {
                this.Kraje.Add(k);
            }
        }

        /// <summary>
        /// Because the class lists ICloneable again, ICloneable.Clone maps to this method. A call
        /// through a Slownik-typed variable still reaches Slownik.Clone.
        /// </summary>
        public new object Clone()
        {
            return COMON.Serializacja.KlonujSerializujac<SlownikKrajow>(this);
        }
    }
}
