/*
 * Describes one shipment export method: its enum identity, display and full names, carrier, the
 * sources it is available for, and a link to a page of typical errors. It also carries flags for
 * cash-on-delivery use, missing tracking numbers, configurator availability and obsolescence.
 * Every property setter compares the new value with the stored one and raises PropertyChanged only
 * on an actual change, so bound views refresh without redundant notifications. The class is
 * serializable, but its event backing field is excluded, so subscribers never travel with a
 * serialized instance. GetBrak supplies a ready-made "none" placeholder, and ToString renders the
 * full name followed by the enum value.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ENUMS;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.COMON
{
    /// <summary>
    /// Marks the type for runtime serialization of its fields; the attribute on the event
    /// declaration keeps the event out of it.
    /// </summary>
    [System.Serializable]
    public class MetodaEksportu : INotifyPropertyChanged
    {
        private MetodaEksportuEnum metodaField;
        private string nazwaField;
        private string nazwaPelnaField;
        /// <summary>
        /// The constructor starts this as an empty list, but the setter accepts any value including
        /// null, so code reading DostepneDla cannot rely on it being non-null after an assignment.
        /// </summary>
        private List<Zrodlo> dostepneDlaField;
        private bool czyMetodaDlaListowPobraniowychField;
        private SpedytorEnum spedytorField;
        private string nazwaDoPowiadomienEmailField;
        private bool czyNieZwracaNumeruListuField;
        private bool CzyDostepnaWKonfiguratorzeField;
        private InterfejsPrzewoznika interfejsField;
        private string linkDoStronyZTypowymiBledamiField;
        private bool czyNieaktualnaField;

        /// <summary>
        /// The list is assigned through the property, so PropertyChanged is raised here, but no
        /// handler can be attached yet, so nobody is notified.
        /// </summary>
        public MetodaEksportu()
        {
            DostepneDla = new List<Zrodlo>();
        }

        /// <summary>
        /// Metoda eksportu
        /// </summary>
        public MetodaEksportuEnum Metoda
        {
            get
            {
                return this.metodaField;
            }
            set
            {
                // Assigning the value already held is a no-op: neither the field nor any
                // subscriber is touched.
                if (this.metodaField != value)
                {
                    this.metodaField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("Metoda"));
                }
            }
        }

        /// <summary>
        /// Nazwa metody eksportu, wyświetlana na liście, np. "Paczkomaty24"
        /// </summary>
        public string Nazwa
        {
            get
            {
                return this.nazwaField;
            }
            set
            {
                // Ordinal comparison looks at character codes without culture or case folding.
                // Changing "brak" to "Brak" therefore counts as a change and raises the event. Two
                // nulls count as equal, while null versus an empty string counts as different.
                if ((string.Equals(this.nazwaField, value, System.StringComparison.Ordinal) != true))
                {
                    this.nazwaField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("Nazwa"));
                }
            }
        }

        /// <summary>
        /// Nazwa metody eksportu pełna, używana w definicji, np. "Paczkomaty24 - nowy model"
        /// </summary>
        public string NazwaPelna
        {
            get
            {
                return this.nazwaPelnaField;
            }
            set
            {
                if ((string.Equals(this.nazwaPelnaField, value, System.StringComparison.Ordinal) != true))
                {
                    this.nazwaPelnaField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("NazwaPelna"));
                }
            }
        }

        /// <summary>
        /// Dostępne dla
        /// </summary>
        public List<Zrodlo> DostepneDla
        {
            get
            {
                return this.dostepneDlaField;
            }
            set
            {
                // object.Equals on a List compares references, since List does not override
                // Equals. Assigning a different list with identical contents still raises the
                // event, while adding or removing items on the current list raises nothing.
                if ((object.Equals(this.dostepneDlaField, value) != true))
                {
                    this.dostepneDlaField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("DostepneDla"));
                }
            }
        }

        /// <summary>
        /// Określa, czy dana metoda jest wykorzystywana podczas listów pobraniowych. (np. dla ePrzesyłki)
        /// </summary>
        public bool CzyMetodaDlaListowPobraniowych
        {
            get
            {
                return this.czyMetodaDlaListowPobraniowychField;
            }
            set
            {
                // Same change check for a bool: toggling raises the event, and re-setting the
                // current value does not.
                if ((this.czyMetodaDlaListowPobraniowychField.Equals(value) != true))
                {
                    this.czyMetodaDlaListowPobraniowychField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("CzyMetodaDlaListowPobraniowych"));
                }
            }
        }

        /// <summary>
        /// Nazwa spedytora (operatora logistycznego, firmy kurierskiej), dla której jest metoda eksportu
        /// </summary>
        public SpedytorEnum Spedytor
        {
            get
            {
                return this.spedytorField;
            }
            set
            {
                if ((this.spedytorField.Equals(value) != true))
                {
                    this.spedytorField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("Spedytor"));
                }
            }
        }

        /// <summary>
        /// Nazwa metody do powiadomień e-mailowych
        /// </summary>
        public string NazwaDoPowiadomienEmail
        {
            get
            {
                return this.nazwaDoPowiadomienEmailField;
            }
            set
            {
                if ((string.Equals(this.nazwaDoPowiadomienEmailField, value, System.StringComparison.Ordinal) != true))
                {
                    this.nazwaDoPowiadomienEmailField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("NazwaDoPowiadomienEmail"));
                }
            }
        }

        /// <summary>
        /// Określa czy ta metoda nie zwraca numeru listu
        /// </summary>
        public bool CzyNieZwracaNumeruListu
        {
            get
            {
                return this.czyNieZwracaNumeruListuField;
            }
            set
            {
                if ((this.czyNieZwracaNumeruListuField.Equals(value) != true))
                {
                    this.czyNieZwracaNumeruListuField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("CzyNieZwracaNumeruListu"));
                }
            }
        }


        /// <summary>
        /// Określa czy dana usługa jest dostępna w konfiguratorze (np. Wysyłam Z Allegro)
        /// </summary>
        public bool CzyDostepnaWKonfiguratorze
        {
            get
            {
                return this.CzyDostepnaWKonfiguratorzeField;
            }
            set
            {
                if ((this.CzyDostepnaWKonfiguratorzeField.Equals(value) != true))
                {
                    this.CzyDostepnaWKonfiguratorzeField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("CzyDostepnaWKonfiguratorze"));
                }
            }
        }

        /// <summary>
        /// Interfejs przewoźnika
        /// </summary>
        public InterfejsPrzewoznika Interfejs
        {
            get
            {
                return this.interfejsField;
            }
            set
            {
                if ((this.interfejsField.Equals(value) != true))
                {
                    this.interfejsField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("Interfejs"));
                }
            }
        }

        /// <summary>
        /// Link do strony przewoznika na której opisane są typowe błędy podczas tworzenia paczki
        /// </summary>
        public string LinkDoStronyZTypowymiBledami
        {
            get
            {
                return this.linkDoStronyZTypowymiBledamiField;
            }
            set
            {
                if ((string.Equals(this.linkDoStronyZTypowymiBledamiField, value, System.StringComparison.Ordinal) != true))
                {
                    this.linkDoStronyZTypowymiBledamiField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("LinkDoStronyZTypowymiBledami"));
                }
            }
        }

        /// <summary>
        /// Określa czy dana metoda jest nieaktualna
        /// </summary>
        public bool CzyNieaktualna
        {
            get
            {
                return this.czyNieaktualnaField;
            }
            set
            {
                if ((this.czyNieaktualnaField.Equals(value) != true))
                {
                    this.czyNieaktualnaField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("CzyNieaktualna"));
                }
            }
        }

        /// <summary>
        /// Interpolation formats the enum by its member name; for example, GetBrak().ToString()
        /// gives "Brak (Brak)". A null NazwaPelna becomes an empty string, leaving only the space
        /// and the parenthesised value.
        /// </summary>
        public override string ToString()
        {
            return $"{this.NazwaPelna} ({this.Metoda})";
        }


        /// <summary>
        /// Builds a fresh placeholder on each call, so callers may change it freely without
        /// affecting other copies. The initializer runs after the constructor and replaces its
        /// empty list with another one. It sets CzyNieZwracaNumeruListu to true and leaves the
        /// error link as an empty string rather than null. Events raised during initialization
        /// reach no one, since nothing has subscribed yet.
        /// </summary>
        public static MetodaEksportu GetBrak()
        {
            return new MetodaEksportu()
            {
                Nazwa = "Brak",
                NazwaPelna = "Brak",
                Metoda = MetodaEksportuEnum.Brak,
                LinkDoStronyZTypowymiBledami = string.Empty,
                CzyNieZwracaNumeruListu = true,
                Spedytor = SpedytorEnum.Nieznany,
                CzyDostepnaWKonfiguratorze = false,
                CzyMetodaDlaListowPobraniowych = false,
                DostepneDla = new List<Zrodlo>(),
                Interfejs = InterfejsPrzewoznika.Inny,
                NazwaDoPowiadomienEmail = "Brak"

            };
        }

        /// <summary>
        /// The field: target applies NonSerialized to the compiler-generated delegate field behind
        /// the event. Without it, serialization would try to include every subscriber and would
        /// fail on any subscriber that is not serializable.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copying the delegate into a local before the null check means a handler removed by
        /// another thread between the check and the call cannot cause a NullReferenceException.
        /// Handlers run synchronously on the caller's thread after the backing field has already
        /// been updated, so they read the new value.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
