/*
 * Models one package of a DHL parcel shop consignment list and builds it from a DHL_PS_PACZKA row.
 * Each setter ignores an unchanged value and otherwise raises PropertyChanged through a handler
 * field updated with a compare-and-swap loop. Konwertuj fills the properties from named row
 * columns. HistoriaDhlParcelShop calls it for every fetched row and then attaches the packages to
 * lists by IdListu.
 */
using System.ComponentModel;
using System.Data;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP.ENUMS;
using DorvaTor.ModelSTD.COMON.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP
{
    /// <summary>
    /// Paczka Dhl
    /// </summary>
    public class PodpaczkaDhlParcelShop : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields. Konwertuj never reads idHistorii, so converted packages keep IdHistorii
        /// at 0 until it is set.
        /// </summary>
        private int id;
        private int idListu;
        private long idHistorii;
        private TypPaczkiDhlParcelShop typ;
        private bool czyNiestandard;
        /// <summary>
        /// Weight and dimensions are whole numbers. Convert.ToInt32 rounds a fractional database
        /// value to the nearest integer, with halves going to the even one, so 2.5 becomes 2 and
        /// 3.5 becomes 4.
        /// </summary>
        private int waga;
        private int wysokosc;
        private int szerokosc;
        private int dlugosc;
        private int liczba;
        private string numer;
        [System.NonSerialized]
        private PropertyChangedEventHandler propertyChangedHandler;

        public PodpaczkaDhlParcelShop()
        {
        }

        /// <summary>
        /// Główny klucz id z bazy
        /// </summary>          
        public int Id
        {
            get { return this.id; }
            set
            {
                // Setting the current value again does nothing, so listeners see only real
                // changes.
                if (this.id == value)
                {
                    return;
                }
                this.id = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
            }
        }

        /// <summary>
        /// Id listu w którym znajduje się paczka
        /// </summary>       
        public int IdListu
        {
            get { return this.idListu; }
            set
            {
                if (this.idListu == value)
                {
                    return;
                }
                this.idListu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdListu)));
            }
        }

        /// <summary>
        /// Id historii
        /// </summary>
        public long IdHistorii
        {
            get { return this.idHistorii; }
            set
            {
                if (this.idHistorii == value)
                {
                    return;
                }
                this.idHistorii = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdHistorii)));
            }
        }

        /// <summary>
        /// Typ paczki
        /// </summary>
        public TypPaczkiDhlParcelShop Typ
        {
            get { return this.typ; }
            set
            {
                if (this.typ == value)
                {
                    return;
                }
                this.typ = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Typ)));
            }
        }

        /// <summary>
        /// Czy jest niestandardowa
        /// </summary>
        public bool CzyNiestandard
        {
            get { return this.czyNiestandard; }
            set
            {
                if (this.czyNiestandard == value)
                {
                    return;
                }
                this.czyNiestandard = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyNiestandard)));
            }
        }

        /// <summary>
        /// waga paczki
        /// </summary>
        public int Waga
        {
            get { return this.waga; }
            set
            {
                if (this.waga == value)
                {
                    return;
                }
                this.waga = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Waga)));
            }
        }

        /// <summary>
        /// Wysokosc paczki
        /// </summary>        
        public int Wysokosc
        {
            get { return this.wysokosc; }
            set
            {
                if (this.wysokosc == value)
                {
                    return;
                }
                this.wysokosc = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wysokosc)));
            }
        }

        /// <summary>
        /// szerokosc paczki
        /// </summary>       
        public int Szerokosc
        {
            get { return this.szerokosc; }
            set
            {
                if (this.szerokosc == value)
                {
                    return;
                }
                this.szerokosc = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Szerokosc)));
            }
        }


        /// <summary>
        /// dlugosc paczki
        /// </summary>       
        public int Dlugosc
        {
            get { return this.dlugosc; }
            set
            {
                if (this.dlugosc == value)
                {
                    return;
                }
                this.dlugosc = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Dlugosc)));
            }
        }

        /// <summary>
        /// liczba paczek
        /// </summary>      
        public int Liczba
        {
            get { return this.liczba; }
            set
            {
                if (this.liczba == value)
                {
                    return;
                }
                this.liczba = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Liczba)));
            }
        }

        /// <summary>
        /// Numer paczki
        /// </summary>
        public string Numer
        {
            get { return this.numer; }
            set
            {
                // The comparison is ordinal, and null differs from "". Konwertuj never assigns
                // null here, because ToString on a DBNull value gives "".
                if (string.Equals(this.numer, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                this.numer = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Numer)));
            }
        }


        /// <summary>
        /// Konwertuje datarow na PodpaczkaDhlParcelShop
        /// </summary>
        public static PodpaczkaDhlParcelShop Konwertuj(DataRow dr)
        {
            // The object initializer runs the setters, but no handler can be attached yet, so no
            // events fire during conversion. A missing column throws ArgumentException, and a
            // DBNull in ID, LIST_ID, TYP, WAGA, WYSOKOSC, SZEROKOSC, DLUGOSC or LICZBA_OPAKOWAN
            // makes Convert.ToInt32 throw InvalidCastException. TYP is cast to the enum with no
            // range check. NIESTANDARD is true only when its text is exactly "1", so NULL, "0" or
            // anything else gives false.
            PodpaczkaDhlParcelShop pacz = new PodpaczkaDhlParcelShop
            {
                Id = System.Convert.ToInt32(dr["ID"]),
                IdListu = System.Convert.ToInt32(dr["LIST_ID"]),
                Typ = (TypPaczkiDhlParcelShop)System.Convert.ToInt32(dr["TYP"]),
                CzyNiestandard = dr["NIESTANDARD"].ToString() == "1",
                Waga = System.Convert.ToInt32(dr["WAGA"]),
                Wysokosc = System.Convert.ToInt32(dr["WYSOKOSC"]),
                Szerokosc = System.Convert.ToInt32(dr["SZEROKOSC"]),
                Dlugosc = System.Convert.ToInt32(dr["DLUGOSC"]),
                Liczba = System.Convert.ToInt32(dr["LICZBA_OPAKOWAN"]),
                Numer = dr["NUMER_PP"].ToString()
            };

            return pacz;
        }

        /// <summary>
        /// Subscription uses the same compare-and-swap loop as the parcel shop models. The loop
        /// retries until the field still holds the snapshot the new delegate was built from.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChangedHandler;
                PropertyChangedEventHandler numera;
                do
                {
                    numera = propertyChangedEventHandler;
                    var numerb = (PropertyChangedEventHandler)System.Delegate.Combine(numera, value);
                    propertyChangedEventHandler =
                        System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, numerb, numera);
                } while (!System.Object.ReferenceEquals(propertyChangedEventHandler, numera));
            }
            remove
            {
                PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChangedHandler;
                PropertyChangedEventHandler numera;
                do
                {
                    numera = propertyChangedEventHandler;
                    // Removing a handler that was never added leaves the delegate unchanged.
                    // Removing the only handler sets the field to null.
                    var numerb = (PropertyChangedEventHandler)System.Delegate.Remove(numera, value);
                    propertyChangedEventHandler =
                        System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, numerb, numera);
                } while (!System.Object.ReferenceEquals(propertyChangedEventHandler, numera));
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reading the field once means a concurrent unsubscribe cannot null it between the
            // check and Invoke.
            var propertyChanged = this.propertyChangedHandler;
            propertyChanged?.Invoke(this, eventArgs);
        }
    }
}
