/*
 * Holds one field definition for a carrier label as a serializable object that notifies on change:
 * the field id, the export method, the target table, a name, a description and a list of allowed
 * values. The constructors take the name from the field id's GetOpis text. They use the Glowna
 * table unless a table is passed, and they replace a null allowed-values list with an empty one.
 * Each property setter ignores a value equal to the current one and otherwise raises
 * PropertyChanged. The static helpers build fresh lists of standard allowed values for booleans,
 * dates and hours.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.Model.Etykietator.POLA
{
    /// <summary>
    /// Reprezentuje pola zdefiniowane na etykiecie u przewoznika. 
    /// </summary>
    [Serializable]
    public class DefinicjaPolaPrzewoznika : INotifyPropertyChanged
    {
        /// <summary>
        /// These fields are not readonly and are read each time GetDozwoloneDateTime runs, so a
        /// list built after one of them is reassigned carries the new text.
        /// </summary>
        public static string DATE_TODAY = @"TODAY";
        public static string DATE_TOMORROW = @"TOMORROW";

        /// <summary>
        /// With the parameterless constructor these keep their defaults: null strings and list, and
        /// the zero value of each enum.
        /// </summary>
        private ENUMS.RodzajTabeliEtykietatora _tabela;
        private IdPolaPrzewoznika _pole;
        private MetodaEksportuEnum _metoda;
        private string _nazwa;
        private List<string> _dopuszczalneWartosci;
        private string _opis;

        /// <summary>
        /// Konstruktor bezargumentowy (wymagany do wlasciwej serializacji i deserializacji do XML)
        /// </summary>
        public DefinicjaPolaPrzewoznika() { }

        /// <summary>
        /// Sets both Nazwa and Opis to the id's GetOpis text, starts with an empty allowed-values
        /// list and places the field in the Glowna table.
        /// </summary>
        public DefinicjaPolaPrzewoznika(IdPolaPrzewoznika pole, MetodaEksportuEnum metoda)
        {
            Pole = pole;
            // Pole is set one line earlier, so this getter already returns the new id.
            Nazwa = Pole.GetOpis();
            Metoda = metoda;
            DopuszczalneWartosci = new List<string>();
            Opis = pole.GetOpis();
            Tabela = ENUMS.RodzajTabeliEtykietatora.Glowna;
        }
        /// <summary>
        /// Same as the two-argument constructor, except that the table is chosen by the caller.
        /// </summary>
        public DefinicjaPolaPrzewoznika(IdPolaPrzewoznika pole, MetodaEksportuEnum metoda, ENUMS.RodzajTabeliEtykietatora tabela)
        {
            Pole = pole;
            Nazwa = Pole.GetOpis();
            Metoda = metoda;
            DopuszczalneWartosci = new List<string>();
            Opis = pole.GetOpis();
            Tabela = tabela;
        }
        public DefinicjaPolaPrzewoznika(IdPolaPrzewoznika pole, MetodaEksportuEnum metoda, List<string> dopuszczalneWartosci)
        {
            Pole = pole;
            Nazwa = Pole.GetOpis();
            Metoda = metoda;
            // The passed list is stored by reference, not copied, so later edits to the caller's
            // list show up here; a null list becomes an empty one.
            DopuszczalneWartosci = dopuszczalneWartosci ?? new List<string>();
            Opis = pole.GetOpis();
            Tabela = ENUMS.RodzajTabeliEtykietatora.Glowna
                ;
        }
        /// <summary>
        /// Unlike the five-argument constructor, a null opis is stored as null here rather than
        /// falling back to GetOpis.
        /// </summary>
        public DefinicjaPolaPrzewoznika(IdPolaPrzewoznika pole, MetodaEksportuEnum metoda, List<string> dopuszczalneWartosci, string opis)
        {
            Pole = pole;
            Nazwa = Pole.GetOpis();
            Metoda = metoda;
            DopuszczalneWartosci = dopuszczalneWartosci ?? new List<string>();
            Opis = opis;
            Tabela = ENUMS.RodzajTabeliEtykietatora.Glowna;
        }
        public DefinicjaPolaPrzewoznika(IdPolaPrzewoznika pole, MetodaEksportuEnum metoda, List<string> dopuszczalneWartosci, string opis, ENUMS.RodzajTabeliEtykietatora tabela)
        {
            Pole = pole;
            Nazwa = Pole.GetOpis();
            Metoda = metoda;
            DopuszczalneWartosci = dopuszczalneWartosci ?? new List<string>();
            // A null opis falls back to the id's GetOpis text, the same text that Nazwa gets.
            Opis = opis ?? pole.GetOpis();
            Tabela = tabela;
        }

        /// <summary>
        /// Tabela w ktorej ma byc umieszczona dana informacja.
        /// </summary>
        public ENUMS.RodzajTabeliEtykietatora Tabela
        {
            get => _tabela;
            set
            {
                // Assigning the current value returns early and raises no event; the other setters
                // follow the same pattern.
                if (_tabela == value)
                    return;

                _tabela = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Tabela)));
            }
        }

        /// <summary>
        /// Pole przewoznika ktore bedzie definiowane
        /// (np. 'NazwaPolaWProdukcie', [WartoscPola]) 
        /// mowiace o nazwie parametru u przewoznika i 
        /// pozniej umieszczeniu informacji o wartosci
        /// tego parametru.
        /// </summary> 
        public IdPolaPrzewoznika Pole
        {
            get => _pole;
            set
            {
                if (_pole == value)
                    return;

                _pole = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Pole)));
            }
        }

        /// <summary>
        /// Metoda eksportu, ktora nalezy zastosowac w celu wyeksportowania danego pola.
        /// </summary>
        public MetodaEksportuEnum Metoda
        {
            get => _metoda;
            set
            {
                if (_metoda == value)
                    return;

                _metoda = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Metoda)));
            }
        }

        /// <summary>
        /// Nazwa pola dla przewoznika. 
        /// </summary>
        public string Nazwa
        {
            get => _nazwa;
            set
            {
                // string.Equals compares ordinally, and two nulls count as equal, so setting null
                // over null raises nothing.
                if (string.Equals(_nazwa, value))
                    return;

                _nazwa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa)));
            }
        }
        /// <summary>
        /// Lista dopuszczalnych parametrow.
        /// </summary>
        public List<string> DopuszczalneWartosci
        {
            get => _dopuszczalneWartosci;
            set
            {
                // For a List this compares references: a different list with identical items still
                // counts as a change, while adding to or removing from the current list raises no
                // event.
                if (Equals(_dopuszczalneWartosci, value))
                    return;

                _dopuszczalneWartosci = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DopuszczalneWartosci)));
            }
        }

        /// <summary>
        /// Opis parametru.
        /// </summary>
        public string Opis
        {
            get => _opis;
            set
            {
                if (string.Equals(_opis, value))
                    return;

                _opis = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Opis)));
            }
        }

        #region STATIC PODPOWIEDZI

        /// <summary>
        /// Standardowa lista zwraca boolean
        /// </summary>
        /// <returns></returns>
        public static List<string> GetDozwoloneBool()
        {
            // Each call returns a new list, so a caller may modify it without affecting other
            // definitions.
            return new List<string>()
            {
                "1",
                "0",
                "T",
                "N",
                "TRUE",
                "FALSE"
            };
        }

        /// <summary>
        /// Standardowa lista zwraca date/czas
        /// </summary>
        /// <returns></returns>
        public static List<string> GetDozwoloneDateTime()
        {
            // Mixes .NET custom date format patterns with the TODAY and TOMORROW tokens from the
            // static fields.
            return new List<string>()
            {
                "yyyy-MM-dd",
                "yyyy-MM-ddTHH:mm:ss",
                DATE_TODAY,
                DATE_TOMORROW
            };
        }

        /// <summary>
        /// Standardowa lista zwraca godzine
        /// </summary>
        /// <returns></returns>
        public static List<string> GetDozwoloneGodzina()
        {
            // A single 24-hour pattern; HH gives values from 00 to 23.
            return new List<string>()
            {
                "HH:mm"
            };
        }

        #endregion
        #region INotifyPropertyChanged
        /// <summary>
        /// Marking the backing field NonSerialized keeps the subscribers out of binary
        /// serialization, and after deserialization the event starts with no handlers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // With no subscribers the null-conditional call does nothing, so setters are safe to
            // call from the constructors.
            PropertyChanged?.Invoke(this, eventArgs);
        }
        #endregion
    }
}
