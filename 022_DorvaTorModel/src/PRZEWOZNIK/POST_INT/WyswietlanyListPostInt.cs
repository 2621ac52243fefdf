/*
 * Holds one shipment as shown in a list: its identifiers, parties, delivery and return types,
 * amounts with currencies, and dispatch and register numbers. Each setter compares the new value
 * with the stored one and returns early when they match. Otherwise it stores the value and calls
 * OnPropertyChanged. No setter checks ranges or nulls, so negative amounts, zero counts and empty
 * strings are stored as given. The type derives from DaneNadania and implements
 * IListPostIntWspolneDane.
 */
using DorvaTor.Model.PRZEWOZNIK.POST_INT.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.POST_INT.INTERFEJSY;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;

namespace DorvaTor.Model.PRZEWOZNIK.POST_INT
{
    public class WyswietlanyListPostInt : DaneNadania, IListPostIntWspolneDane
    {
        private string numerZamowienia;
        private string numerPaczkiKlienta;
        private string numerTrackingu;
        private NadawcaPostInt nadawca;
        private TypDostawyPostInt typDostawy;
        private OdbiorcaPostInt odbiorca;
        private string uwagi;
        private decimal waga;
        private int miejsc;
        private decimal wartosc;
        private string wartoscWaluta;
        private decimal kwotaPobrania;
        private string walutaPobrania;
        private TypZwrotuPostInt typZwrotu;

        private RodzajDoreczeniaPostInt rodzajDoreczenia;
        public string NumerZamowienia
        {
            get => numerZamowienia;
            set
            {
                // Static string.Equals is ordinal and case-sensitive. Null equals null, but null
                // and an empty string differ, so switching between them still calls
                // OnPropertyChanged, and so does changing only letter case.
                if (string.Equals(numerZamowienia, value))
                    return;

                numerZamowienia = value;
                OnPropertyChanged();
            }
        }

        public string NumerPaczkiKlienta
        {
            get => numerPaczkiKlienta;
            set
            {
                if (string.Equals(numerPaczkiKlienta, value))
                    return;

                numerPaczkiKlienta = value;
                OnPropertyChanged();
            }
        }

        public string NumerTrackingu
        {
            get => numerTrackingu;
            set
            {
                if (string.Equals(numerTrackingu, value))
                    return;

                numerTrackingu = value;
                OnPropertyChanged();
            }
        }

        public NadawcaPostInt Nadawca
        {
            get => nadawca;
            set
            {
                // object.Equals uses NadawcaPostInt's own Equals when both are non-null, so what
                // counts as unchanged depends on that type. Without an override, only assigning
                // the same instance is skipped.
                if (Equals(nadawca, value)) return;
                nadawca = value;
                OnPropertyChanged();
            }
        }

        public TypDostawyPostInt TypDostawy
        {
            get => typDostawy;
            set
            {
                // Enum values compare by their underlying number, so any different value is
                // stored, including one the enum does not name.
                if (typDostawy == value)
                    return;

                typDostawy = value;
                OnPropertyChanged();
            }
        }

       

        public OdbiorcaPostInt Odbiorca
        {
            get => odbiorca;
            set
            {
                // Same rule as Nadawca: the comparison follows OdbiorcaPostInt's Equals.
                if (Equals(odbiorca, value))
                    return;

                odbiorca = value;
                OnPropertyChanged();
            }
        }
        public string Uwagi
        {
            get => uwagi;
            set
            {
                if (string.Equals(uwagi, value))
                    return;

                uwagi = value;
                OnPropertyChanged();
            }
        }
        public decimal Waga
        {
            get => waga;
            set
            {
                // decimal.Equals ignores scale. With waga at 1.0 and value 1.00, the setter
                // returns early, so the stored value keeps one decimal place and no notification
                // is raised.
                if (decimal.Equals(waga, value))
                    return;

                waga = value;
                OnPropertyChanged();
            }
        }

        public int Miejsc
        {
            get => miejsc;
            set
            {
                // Plain int comparison; zero and negative counts are accepted like any other
                // value.
                if (miejsc == value) return;
                miejsc = value;
                OnPropertyChanged();
            }
        }

        public decimal Wartosc
        {
            get => wartosc;
            set
            {
                // Same scale rule as Waga: 5 and 5.00 count as equal, so the earlier form stays
                // stored.
                if (decimal.Equals(wartosc, value))
                    return;

                wartosc = value;
                OnPropertyChanged();
            }
        }

        public string WartoscWaluta
        {
            get => wartoscWaluta;
            set
            {
                if (string.Equals(wartoscWaluta, value))
                    return;

                wartoscWaluta = value;
                OnPropertyChanged();
            }
        }

        public decimal KwotaPobrania
        {
            get => kwotaPobrania;
            set
            {
                // Same scale rule again: 10 and 10.0 count as equal here, and nothing ties this
                // amount to WalutaPobrania being set.
                if (decimal.Equals(kwotaPobrania, value))
                    return;

                kwotaPobrania = value;
                OnPropertyChanged();
            }
        }

        public string WalutaPobrania
        {
            get => walutaPobrania;
            set
            {
                if (string.Equals(walutaPobrania, value))
                    return;

                walutaPobrania = value;
                OnPropertyChanged();
            }
        }

        public TypZwrotuPostInt TypZwrotu
        {
            get => typZwrotu;
            set
            {
                // Like TypDostawy, any different numeric enum value is stored without a check.
                if (typZwrotu == value)
                    return;

                typZwrotu = value;
                OnPropertyChanged();
            }
        }

        public RodzajDoreczeniaPostInt RodzajDoreczenia
        {
            get => rodzajDoreczenia;
            set
            {
                if (rodzajDoreczenia == value) return;
                rodzajDoreczenia = value;
                OnPropertyChanged();
            }
        }



        /// <summary>
        /// Starts as null, and the dispatch and register numbers below use the same ordinal string
        /// comparison as the other text properties.
        /// </summary>
        private string dispatchId;
        public string DispatchId
        {
            get => dispatchId;
            set
            {
                if (string.Equals(dispatchId, value))
                    return;

                dispatchId = value;
                OnPropertyChanged();
            }
        }


        private string dispatchNumer;
        public string DispatchNumer
        {
            get => dispatchNumer;
            set
            {
                if (string.Equals(dispatchNumer, value))
                    return;

                dispatchNumer = value;
                OnPropertyChanged();
            }
        }

        private string registerNumer;
        public string RegisterNumer
        {
            get => registerNumer;
            set
            {
                // As in every setter here, assigning an equal value does nothing, so
                // OnPropertyChanged runs once per actual change.
                if (string.Equals(registerNumer, value))
                    return;

                registerNumer = value;
                OnPropertyChanged();
            }
        }
    }
}
