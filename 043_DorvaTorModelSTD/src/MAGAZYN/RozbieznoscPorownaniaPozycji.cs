/*
 * Serializable, bindable collection of discrepancies for one item, identified by IdPozycji. Dodaj
 * wraps a field name with its previous and current values in a new Rozbieznosc. It appends that
 * record to the list the constructor creates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.MAGAZYN
{
    // ======================================================================
    /// <summary>
    /// Punkty rozbieżności dla konktretnej pozycji
    /// </summary>
    [Serializable]
    public class RozbieznoscPorownaniaPozycji : INotifyPropertyChanged
    {
        private long idPozycji;
        private List<Rozbieznosc> rozbieznosci;
        // ----------------------------------------------------------------------
        public RozbieznoscPorownaniaPozycji()
        {
            // Starting with an empty list lets Dodaj append without a null check. If Rozbieznosci
            // is later set to null, Dodaj throws.
            Rozbieznosci = new List<Rozbieznosc>();
        }
        // ----------------------------------------------------------------------
        public long IdPozycji
        {
            get => idPozycji;
            set
            {
                if (idPozycji == value) return;
                idPozycji = value;
                RaisePropertyChanged(ArgumentyZmian.IdPozycji);
            }
        }
        // ----------------------------------------------------------------------
        public List<Rozbieznosc> Rozbieznosci
        {
            get => rozbieznosci;
            set
            {
                // Static Equals on a List compares references. So a different list with the same
                // items still raises the event, while reassigning the same instance does not.
                if (Equals(rozbieznosci, value)) return;
                rozbieznosci = value;
                RaisePropertyChanged(ArgumentyZmian.Rozbieznosci);
            }
        }
        // ----------------------------------------------------------------------
        public void Dodaj(string nazwaPola, string poprzednia, string obecna)
        {
            // Appending changes the list in place and raises no PropertyChanged. The new
            // Rozbieznosc raises its own events before anyone can subscribe.
            Rozbieznosci.Add(
                new Rozbieznosc()
                {
                    Pole = nazwaPola,
                    WartoscPoprzednia = poprzednia,
                    WartoscObecna = obecna,
                }
                );
        } 
        #region INotify
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
        #endregion
    }
}
