/*
 * Pairs a list of Subiekt GT attributes with a condition checked against their value, and raises
 * PropertyChanged when either is replaced. NazwyAtrybutow is rebuilt from the list on every read,
 * which is why replacing the list also announces it. ToString gives one attribute name per line,
 * followed by the condition's own text.
 */
using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY
{
    /// <summary>
    /// Atrybut warunkowy.
    /// </summary>
    [Serializable]
    public class AtrybutWarunkowySubiektGt : IAtrybutWarunkowy, INotifyPropertyChanged
    {
        private List<AtrybutSubiektGtBase> _atrybuty;
        private WarunekAtrybutu _warunek;

        /// <summary>
        /// Both members start non-null, so ToString can walk the list and call the condition
        /// straight away.
        /// </summary>
        public AtrybutWarunkowySubiektGt()
        {
            Atrybuty = new List<AtrybutSubiektGtBase>();
            Warunek = new WarunekAtrybutu();
        }

        public AtrybutWarunkowySubiektGt(List<AtrybutBase> atrybuty, RodzajAtrybutu oczekiwanyRodzaj)
        {
            // Throws if atrybuty is null or holds an element that is not an AtrybutSubiektGtBase;
            // ToList builds a new list, so later changes to the caller's list do not show here.
            Atrybuty = atrybuty.Cast<AtrybutSubiektGtBase>().ToList();
            // Unlike the parameterless constructor, this one fits the condition's comparison to
            // the expected attribute kind.
            Warunek = new WarunekAtrybutu();
            Warunek.UstawSposobPorownania(oczekiwanyRodzaj);
        }

        /// <summary>
        /// Lista atrybutów wykorzystanych w warunku.
        /// </summary>
        public List<AtrybutSubiektGtBase> Atrybuty
        {
            get => _atrybuty;
            set
            {
                // List<T> compares by reference: assigning the same list raises nothing, and edits
                // made inside the list raise nothing either.
                if (Equals(_atrybuty, value))
                {
                    return;
                }

                _atrybuty = value;
                // The derived name text is announced before Atrybuty itself, so a view bound to
                // the names refreshes on every list replacement.
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwyAtrybutow)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Atrybuty)));
            }
        }

        /// <summary>
        /// Pobiera nazwy atrybutów.
        /// </summary>
        public string NazwyAtrybutow
        {
            get => ListaAtrybutowSubiektGtKonwerter.GetNazwy(Atrybuty);
        }

        /// <summary>
        /// Warunek do sprawdzenia propercji Atrybutu.
        /// </summary>
        public WarunekAtrybutu Warunek
        {
            get => _warunek;
            set
            {
                if (Equals(_warunek, value))
                {
                    return;
                }

                _warunek = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Warunek)));
            }
        }

        public override string ToString()
        {
            var sb = new StringBuilder();

            // Throws if Atrybuty has been set to null. With two attributes, the result is their
            // two names and then the condition, each on its own line.
            foreach (var atrybut in Atrybuty)
            {
                sb.AppendLine(atrybut.GetNazwa());
            }

            sb.AppendLine(Warunek.ToString());

            return sb.ToString();
        }

        #region "INotifyPropertyChanged"

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
