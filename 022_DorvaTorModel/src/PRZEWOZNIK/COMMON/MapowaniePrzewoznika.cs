using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.COMMON
{
    /// <summary>
    /// Maps a source value (Wartosc) to an export method and an optional delivery service. Every
    /// constructor assigns a fresh GUID Id, so no instance starts without one.
    /// </summary>
    [Serializable]
    public class MapowaniePrzewoznika : INotifyPropertyChanged
    {
        private string _id;
        public string Id
        {
            get
            {
                return _id;
            }
            set
            {
                // string.Equals is null-safe and ordinal, so assigning the same Id again raises no
                // PropertyChanged.
                if(string.Equals(_id, value))
                {
                    return;
                }
                _id = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Id"));
            }
        }

        private string _wartosc;
        public string Wartosc
        {
            get
            {
                return _wartosc;
            }
            set
            {
                if (string.Equals(_wartosc, value))
                {
                    return;
                }
                _wartosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Wartosc"));
            }
        }

        private MetodaEksportuEnum _metoda;
        public MetodaEksportuEnum Metoda
        {
            get
            {
                return _metoda;
            }
            set
            {
                if (_metoda == value)
                {
                    return;
                }
                _metoda = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Metoda"));
            }
        }

        private KodNazwa _sposobDostawy;
        public KodNazwa SposobDostawy
        {
            get
            {
                return _sposobDostawy;
            }
            set
            {
                // Static object.Equals, so null over null raises nothing. Whether two distinct
                // KodNazwa instances count as equal depends on KodNazwa.
                if (Equals(_sposobDostawy, value))
                {
                    return;
                }
                _sposobDostawy = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SposobDostawy"));
            }
        }

        /// <summary>
        /// Sprawdza, czy metoda ma podaną usługę i czy jest ustawiona
        /// </summary>
        /// <returns>True jeśli metoda ma usługę i usługa jest ustawiona. False w pozostałych przypadkach.</returns>
        public bool CzyUslugaWybrana()
        {
            // A service counts as chosen only when it exists and has a non-empty code. A name
            // alone is not enough.
            if(SposobDostawy == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(SposobDostawy.Kod))
            {
                return false;
            }
            return true;
        }

        public string GetNazwaUslugi()
        {
            // Empty string, never null, when there is no service or it has no name.
            return SposobDostawy?.Nazwa ?? string.Empty;
        }

        public MapowaniePrzewoznika Kopiuj()
        {
            MapowaniePrzewoznika kopia = new MapowaniePrzewoznika();
            // The copy gets a new Id, so it is a separate mapping and does not share a key with
            // this one.
            kopia.Id = NadajId();
            kopia.Metoda = Metoda;
            kopia.Wartosc = Wartosc;
            // The service is copied through Kopiuj rather than shared, so a null service stays
            // null in the copy.
            kopia.SposobDostawy = SposobDostawy?.Kopiuj();
            return kopia;
        }

        /// <summary>
        /// An existing service instance is kept and passed to Aktualizuj, so the SposobDostawy
        /// setter raises no change. A missing service is created first.
        /// </summary>
        public void UstawSposobDostawy(KodNazwa nowy)
        {
            if (SposobDostawy != null)
            {
                SposobDostawy.Aktualizuj(nowy);
            } else
            {
                SposobDostawy = new KodNazwa();
            }
            SposobDostawy.Aktualizuj(nowy);
        }

        /// <summary>
        /// Constructor zapewniający wygenerowanie nowego Id.
        /// </summary>
        public MapowaniePrzewoznika()
        {
            Id = NadajId();
        }

        private string NadajId()
        {
            return Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// Podstawowy constructor. Generuje nowe Id i pozostałe pola są podawane w Parametrach.
        /// </summary>
        /// <param name="wartosc">Wartość na jaką zostanie zamieniona używana metoda przewoźnika</param>
        /// <param name="metoda">Metoda przewoźnika na jaką zostanie zamieniona podana wartość</param>
        public MapowaniePrzewoznika(string wartosc, MetodaEksportuEnum metoda)
        {
            Id = NadajId();
            Wartosc = wartosc;
            Metoda = metoda;
        }

        /// <summary>
        /// Constructor rozszerzony o sposób dostawy
        /// </summary>
        /// <param name="wartosc">Wartość na jaką zostanie zamieniona używana metoda przewoźnika</param>
        /// <param name="metoda">Metoda przewoźnika na jaką zostanie zamieniona podana wartość</param>
        /// <param name="sposobDostawy">Dodatkowy sposób dostawy stosowany razem z metodą.</param>
        public MapowaniePrzewoznika(string wartosc, MetodaEksportuEnum metoda, KodNazwa sposobDostawy)
        {
            Id = NadajId();
            Wartosc = wartosc;
            Metoda = metoda;
            SposobDostawy = sposobDostawy;
        }

        #region INotifyPropertyChanged Members
        /// <summary>
        /// Targets the backing field so subscribers such as bound UI are not serialized with the
        /// object. After deserialization the event is null until someone subscribes again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, eventArgs);
            }
        }
        #endregion
    }
}
