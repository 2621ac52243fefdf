/*
 * Settings for whether and how warehouse attributes are chosen: never, always, or when given
 * condition attributes compare in a set way against a stored text value. Three boolean flags pick
 * the mode, alongside two attribute lists, a comparison kind and a comparison value, each raising
 * PropertyChanged on change. ToString turns the settings into a readable summary using
 * ListaAtrybutowMagazynKonwerter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;


namespace DorvaTor.ModelSTD.WYDANIA.ATRYBUTY
{
    [Serializable]
    public class WyborAtrybutuMagazynUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// A new instance means "do not choose", with both lists empty so ToString can enumerate
        /// them.
        /// </summary>
        public WyborAtrybutuMagazynUstawienia()
        {
            Atrybuty = new List<AtrybutDokumentuMagazynowegoBase>();
            WybierajGdyAtrybuty = new List<AtrybutDokumentuMagazynowegoBase>();
            NieWybieraj = true;
        }

        private bool _nieWybieraj;

        public bool NieWybieraj
        {
            get { return _nieWybieraj; }
            set
            {
                // The three flag setters do not clear one another, so several can be true at once;
                // ToString decides which one counts.
                if (_nieWybieraj == value) return;

                _nieWybieraj = value;
                OnPropertyChanged(ArgumentyZmian.NieWybieraj);
            }
        }

        private bool _wybierajZawsze;

        public bool WybierajZawsze
        {
            get { return _wybierajZawsze; }
            set
            {
                if (_wybierajZawsze == value) return;

                _wybierajZawsze = value;
                OnPropertyChanged(ArgumentyZmian.WybierajZawsze);
            }
        }

        private bool _wybierajGdy;

        public bool WybierajGdy
        {
            get { return _wybierajGdy; }
            set
            {
                if (_wybierajGdy == value) return;

                _wybierajGdy = value;
                OnPropertyChanged(ArgumentyZmian.WybierajGdy);
            }
        }


        private List<AtrybutDokumentuMagazynowegoBase> _wybierajGdyAtrybuty;

        public List<AtrybutDokumentuMagazynowegoBase> WybierajGdyAtrybuty
        {
            get { return _wybierajGdyAtrybuty; }
            set
            {
                // List setters compare references only, so changes made inside an existing list
                // raise no event.
                if (Equals(_wybierajGdyAtrybuty, value)) return;

                _wybierajGdyAtrybuty = value;
                OnPropertyChanged(ArgumentyZmian.WybierajGdyAtrybuty);
            }
        }

        private string _wybierajGdyWartoscPorownawcza;

        public string WybierajGdyWartoscPorownawcza
        {
            get { return _wybierajGdyWartoscPorownawcza; }
            set
            {
                // Ordinal, case-sensitive comparison; null and empty count as different values, so
                // switching between them raises the event.
                if (string.Equals(_wybierajGdyWartoscPorownawcza, value)) return;

                _wybierajGdyWartoscPorownawcza = value;
                OnPropertyChanged(ArgumentyZmian.WybierajGdyWartoscPorownawcza);
            }
        }

        private RodzajPorownaniaAtrybutuMagazyn _wybierajGdyRodzajPorownania;

        public RodzajPorownaniaAtrybutuMagazyn WybierajGdyRodzajPorownania
        {
            get { return _wybierajGdyRodzajPorownania; }
            set
            {
                if (_wybierajGdyRodzajPorownania == value) return;

                _wybierajGdyRodzajPorownania = value;
                OnPropertyChanged(ArgumentyZmian.WybierajGdyRodzajPorownania);
            }
        }

        private List<AtrybutDokumentuMagazynowegoBase> _atrybuty;

        public List<AtrybutDokumentuMagazynowegoBase> Atrybuty
        {
            get { return _atrybuty; }
            set
            {
                if (Equals(_atrybuty, value)) return;

                _atrybuty = value;
                OnPropertyChanged(ArgumentyZmian.Atrybuty);
            }
        }

        public override string ToString()
        {
            // Flags are checked in the order NieWybieraj, WybierajGdy, WybierajZawsze; e.g.
            // NieWybieraj false with both others true prints the conditional summary, and all
            // three false yields "Nieznane".
            if (NieWybieraj)
            {
                return "Nie wybieraj";
            }
            else
            {
                if (WybierajGdy)
                {
                    var warunki = ListaAtrybutowMagazynKonwerter.GetNazwy(WybierajGdyAtrybuty);
                    var atrybuty = ListaAtrybutowMagazynKonwerter.GetNazwy(Atrybuty);

                    var builder = new StringBuilder();
                    // The summary lists the condition attribute names, then the comparison kind's
                    // enum name, then the comparison value; a null value adds just an empty line.
                    builder.AppendLine("Wybieraj gdy:");
                    builder.AppendLine(warunki);
                    builder.AppendLine(WybierajGdyRodzajPorownania.ToString());
                    builder.AppendLine(WybierajGdyWartoscPorownawcza);
                    return builder.ToString();
                }
                else
                {
                    if (WybierajZawsze)
                    {
                        // Only the names of Atrybuty are shown, one per line.
                        return ListaAtrybutowMagazynKonwerter.GetNazwy(Atrybuty);
                    }
                    return "Nieznane";
                }
            }
        }

        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }
}
