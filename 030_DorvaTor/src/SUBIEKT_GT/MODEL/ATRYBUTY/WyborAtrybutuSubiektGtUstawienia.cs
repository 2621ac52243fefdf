/*
 * Stores how attributes are chosen for Subiekt GT: three independent flags (NieWybieraj,
 * WybierajZawsze, WybierajGdy), the attribute list whose text is produced, and, for the
 * conditional case, a second attribute list with a comparison kind and value.
 * AtrybutySubiektGtService reads these to decide whether a condition holds and what text to
 * return. Every setter compares with the stored value and raises PropertyChanged only on a real
 * change. ToString renders the active option for display.
 */
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY.ENUMS;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

namespace DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY
{
    /// <summary>
    /// Określa sposób wyboru (dostępnych i wybranych) atrybutów dla Subiekta GT.
    /// </summary>
    [Serializable()]
    public class WyborAtrybutuSubiektGtUstawienia : INotifyPropertyChanged
    {


        #region "PRIVATE VARIABLES"

        /// <summary>
        /// Opcja nie wybieraj.
        /// </summary>
        private bool nieWybieraj;

        /// <summary>
        /// Opcja wybieraj zawsze.
        /// </summary>
        private bool wybierajZawsze;

        /// <summary>
        /// Opcja wybieraj gdy.
        /// </summary>
        private bool wybierajGdy;

        /// <summary>
        /// Atrybuty z listy wybieraj gdy.
        /// </summary>
        private List<AtrybutSubiektGtBase> wybierajGdyAtrybuty;

        /// <summary>
        /// Wartość porównawcza atrybutu w wybierajGdyWartoscPorownawcza
        /// </summary>
        private string wybierajGdyWartoscPorownawcza;

        /// <summary>
        /// Określa rodzaj porównania wartości atrybutu zawartego w wybierajGdyAtrybuty z wybierajGdyWartoscPorownawcza
        /// </summary>
        private RodzajPorownaniaAtrybutuSubiektGt wybierajGdyRodzajPorownania;

        /// <summary>
        /// Lista Atrybutów ustawionych przez użytkownika.
        /// </summary>
        private List<AtrybutSubiektGtBase> atrybuty;

        #endregion


        #region "KONSTRUKTORY"

        /// <summary>
        /// Both lists start empty rather than null, so the service and ToString can read them at
        /// once. NieWybieraj is on and the other flags are off; the comparison value is null and
        /// the comparison kind is the enum's default.
        /// </summary>
        public WyborAtrybutuSubiektGtUstawienia()
        {
            Atrybuty = new List<AtrybutSubiektGtBase>();
            WybierajGdyAtrybuty = new List<AtrybutSubiektGtBase>();
            NieWybieraj = true;
        }

        #endregion


        #region "PUBLIC PROPERTIES - Subiekt GT ATRYBUTY"

        /// <summary>
        /// Opcja nie wybieraj.
        /// </summary>
        public bool NieWybieraj
        {
            get
            {
                return nieWybieraj;
            }
            set
            {
                // The flags are independent: setting one clears none of the others, and each
                // consumer decides by the order in which it tests them.
                if (nieWybieraj == value)
                    return;
                nieWybieraj = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(NieWybieraj)));
            }
        }

        /// <summary>
        /// Opcja wybieraj zawsze.
        /// </summary>
        public bool WybierajZawsze
        {
            get
            {
                return wybierajZawsze;
            }
            set
            {
                if (wybierajZawsze == value)
                    return;
                wybierajZawsze = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(WybierajZawsze)));
            }
        }

        /// <summary>
        /// Opcja wybieraj gdy.
        /// </summary>
        public bool WybierajGdy
        {
            get
            {
                return wybierajGdy;
            }
            set
            {
                if (wybierajGdy == value)
                    return;
                wybierajGdy = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(WybierajGdy)));
            }
        }

        /// <summary>
        /// Atrybuty z listy wybieraj gdy.
        /// </summary>
        public List<AtrybutSubiektGtBase> WybierajGdyAtrybuty
        {
            get
            {
                return wybierajGdyAtrybuty;
            }
            set
            {
                // Object.Equals on a List<T> compares references. Replacing the list with an equal
                // copy still raises the event, while edits in place raise nothing.
                if (Object.Equals(wybierajGdyAtrybuty, value))
                    return;
                wybierajGdyAtrybuty = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(WybierajGdyAtrybuty)));
            }
        }

        /// <summary>
        /// Wartość porównawcza atrybutu w WybierajGdyAtrybuty.
        /// </summary>
        public string WybierajGdyWartoscPorownawcza
        {
            get
            {
                return wybierajGdyWartoscPorownawcza;
            }
            set
            {
                // Ordinal comparison means null and an empty string differ, as do texts that
                // differ only in letter case, so each such change is announced.
                if (String.Equals(wybierajGdyWartoscPorownawcza, value, StringComparison.Ordinal))
                    return;
                wybierajGdyWartoscPorownawcza = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(WybierajGdyWartoscPorownawcza)));
            }
        }

        /// <summary>
        /// Określa rodzaj porównania wartości atrybutu zawartego w WybierajGdyAtrybuty z WybierajGdyWartosciaporownawcza
        /// </summary>
        public RodzajPorownaniaAtrybutuSubiektGt WybierajGdyRodzajPorownania
        {
            get
            {
                return wybierajGdyRodzajPorownania;
            }
            set
            {
                // The enum is compared by value, so reassigning the same kind is silent.
                if (wybierajGdyRodzajPorownania == value)
                    return;
                wybierajGdyRodzajPorownania = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(WybierajGdyRodzajPorownania)));
            }
        }

        /// <summary>
        /// Lista Atrybutów ustawionych przez użytkownika.
        /// </summary>
        public List<AtrybutSubiektGtBase> Atrybuty
        {
            get
            {
                return atrybuty;
            }
            set
            {
                // Follows the same reference rule as WybierajGdyAtrybuty.
                if (Object.Equals(atrybuty, value))
                    return;
                atrybuty = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(Atrybuty)));
            }
        }

        #endregion

        #region "METODY PUBLICZNE"


        /// <summary>
        /// Tests NieWybieraj, then WybierajGdy, then WybierajZawsze, so when several flags are set,
        /// the first of these decides the text.
        /// </summary>
        public override string ToString()
        {
            if (NieWybieraj)
            {
                return "Nie wybieraj";
            }
            else if (WybierajGdy)
            {
                // The conditional text is a heading, then the text GetNazwy builds from
                // WybierajGdyAtrybuty, the comparison kind's enum name and the comparison value,
                // each followed by a line break.
                string znalezioneAtrybuty = ListaAtrybutowSubiektGtKonwerter.GetNazwy(WybierajGdyAtrybuty);

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("Wybieraj gdy:");
                sb.AppendLine(znalezioneAtrybuty);
                sb.AppendLine(WybierajGdyRodzajPorownania.ToString());
                // A null comparison value still ends with an empty line, since AppendLine with
                // null appends only the line break.
                sb.AppendLine(WybierajGdyWartoscPorownawcza);

                return sb.ToString();
            }
            else if (WybierajZawsze)
            {
                // For WybierajZawsze, only the names from Atrybuty are shown, without a heading.
                return ListaAtrybutowSubiektGtKonwerter.GetNazwy(Atrybuty);
            }

            // Reached when no flag is set, which the constructor avoids by turning NieWybieraj on.
            return "Nieznane";
        }

        #endregion

        #region "WŁASNE EVENTY"

        /// <summary>
        /// Zmieniono opcję.
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Meotda wywołująca event o zmianie.
        /// </summary>
        /// <param name="eventArgs"></param>
        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Handlers are not serialized, so after deserialization the event is null until
            // something subscribes, and the null-conditional call then does nothing.
            PropertyChanged?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
