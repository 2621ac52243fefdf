/*
 * Holds one shipment's data: parcel id, order number, recipient, currency, amounts, weight,
 * planned delivery, shop name, options, barcode, pickup point, dimensions, delivery costs,
 * tracking number and courier id. Every setter compares the new value with the stored one and
 * returns early on equality. Otherwise it stores the value and calls the inherited
 * OnPropertyChanged with the property name as a string. No setter checks ranges or links one field
 * to another.
 */
using System;
using System.Dynamic;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA.INTERFEJSY;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA {
    public class WyswietlanyListPacketa : DaneNadania, IWspolneDanePacketa {
        /// <summary>
        /// The id stays 0 until it is assigned.
        /// </summary>
        private ulong _idPaczki;

        public ulong IdPaczki {
            get => _idPaczki;
            set {
                // Returning early on an equal value keeps a repeated assignment from raising an
                // event.
                if (_idPaczki == value) return;
                _idPaczki = value;
                OnPropertyChanged (nameof(IdPaczki));
            }
        }

        private string _numerZamowienia;

        public string NumerZamowienia {
            get => _numerZamowienia;
            set {
                if (string.Equals (_numerZamowienia, value, StringComparison.Ordinal)) return;
                _numerZamowienia = value;
                OnPropertyChanged (nameof(NumerZamowienia));
            }
        }

        private KontrahentPacketa _odbiorca;

        public KontrahentPacketa Odbiorca {
            get => _odbiorca;
            set {
                // The static Equals handles null on either side and otherwise uses the recipient
                // type's own Equals. Changes made inside the held recipient raise no event here.
                if (Equals (_odbiorca, value)) return;
                _odbiorca = value;
                OnPropertyChanged (nameof(Odbiorca));
            }
        }

        private string _waluta;

        public string Waluta {
            get => _waluta;
            set {
                // The comparison is ordinal, so "EUR" to "eur" counts as a change. The currency is
                // not checked against any list.
                if (string.Equals (_waluta, value, StringComparison.Ordinal)) return;
                _waluta = value;
                OnPropertyChanged (nameof(Waluta));
            }
        }

        private decimal _kwotaPobrania;

        public decimal KwotaPobrania {
            get => _kwotaPobrania;
            set {
                // decimal.Equals ignores scale. Setting 10.00 over a stored 10.0 returns early and
                // keeps 10.0.
                if (decimal.Equals (_kwotaPobrania, value)) return;
                _kwotaPobrania = value;
                OnPropertyChanged (nameof(KwotaPobrania));
            }
        }

        private decimal _wartosc;

        public decimal Wartosc {
            get => _wartosc;
            set {
                if (decimal.Equals (_wartosc, value)) return;
                _wartosc = value;
                OnPropertyChanged (nameof(Wartosc));
            }
        }

        private decimal _waga;

        public decimal Waga {
            get => _waga;
            set {
                if (decimal.Equals (_waga, value)) return;
                _waga = value;
                OnPropertyChanged (nameof(Waga));
            }
        }

        private bool _czyPlanowaneDoreczenie;

        /// <summary>
        /// The flag and the date are separate. Setting the flag neither sets nor clears
        /// PlanowaneDoreczenie, which stays DateTime.MinValue until assigned.
        /// </summary>
        public bool CzyPlanowaneDoreczenie {
            get => _czyPlanowaneDoreczenie;
            set {
                if (_czyPlanowaneDoreczenie == value) return;
                _czyPlanowaneDoreczenie = value;
                OnPropertyChanged (nameof(CzyPlanowaneDoreczenie));
            }
        }

        private DateTime _planowaneDoreczenie;

        public DateTime PlanowaneDoreczenie {
            get => _planowaneDoreczenie;
            set {
                // DateTime.Equals compares ticks and ignores Kind. The same clock value given as
                // Utc instead of Local returns early and keeps the old Kind.
                if (DateTime.Equals (_planowaneDoreczenie, value)) return;
                _planowaneDoreczenie = value;
                OnPropertyChanged (nameof(PlanowaneDoreczenie));
            }
        }

        private string _nazwaSklepu;

        public string NazwaSklepu {
            get => _nazwaSklepu;
            set {
                if (string.Equals (_nazwaSklepu, value, StringComparison.Ordinal)) return;
                _nazwaSklepu = value;
                OnPropertyChanged (nameof(NazwaSklepu));
            }
        }

        private bool _czyDlaDoroslych;

        public bool CzyDlaDoroslych {
            get => _czyDlaDoroslych;
            set {
                if (_czyDlaDoroslych == value) return;
                _czyDlaDoroslych = value;
                OnPropertyChanged (nameof(CzyDlaDoroslych));
            }
        }

        private string _uwagi;

        public string Uwagi {
            get => _uwagi;
            set {
                if (string.Equals (_uwagi, value, StringComparison.Ordinal)) return;
                _uwagi = value;
                OnPropertyChanged (nameof(Uwagi));
            }
        }

        private string _uslugiDodatkowe;

        /// <summary>
        /// All extra services are held in one string. The setter does not split or check it.
        /// </summary>
        public string UslugiDodatkowe {
            get => _uslugiDodatkowe;
            set {
                if (string.Equals (_uslugiDodatkowe, value, StringComparison.Ordinal)) return;
                _uslugiDodatkowe = value;
                OnPropertyChanged (nameof(UslugiDodatkowe));
            }
        }

        private string _kodKreskowyKlienta;

        public string KodKreskowyKlienta {
            get => _kodKreskowyKlienta;
            set {
                if (string.Equals (_kodKreskowyKlienta, value, StringComparison.Ordinal)) return;
                _kodKreskowyKlienta = value;
                OnPropertyChanged (nameof(KodKreskowyKlienta));
            }
        }

        private string _kodPunktuOdbioru;

        public string KodPunktuOdbioru {
            get => _kodPunktuOdbioru;
            set {
                if (string.Equals (_kodPunktuOdbioru, value, StringComparison.Ordinal)) return;
                _kodPunktuOdbioru = value;
                OnPropertyChanged (nameof(KodPunktuOdbioru));
            }
        }

        private Wymiary _wymiary;

        public Wymiary Wymiary {
            get => _wymiary;
            set {
                // Assigning a different Wymiary instance raises the event unless that type's
                // Equals matches. Changes made inside the held instance raise none.
                if (Equals (_wymiary, value)) return;
                _wymiary = value;
                OnPropertyChanged (nameof(Wymiary));
            }
        }

        private decimal _atrybutKosztDostawy;

        public decimal AtrybutKosztDostawy {
            get => _atrybutKosztDostawy;
            set {
                // This cost and the EUR cost below are set separately. Neither setter converts
                // into the other.
                if (decimal.Equals (_atrybutKosztDostawy, value)) return;
                _atrybutKosztDostawy = value;
                OnPropertyChanged (nameof(AtrybutKosztDostawy));
            }
        }

        private decimal _atrybutKoszDostawyEUR;

        public decimal AtrybutKoszDostawyEUR {
            get => _atrybutKoszDostawyEUR;
            set {
                if (decimal.Equals (_atrybutKoszDostawyEUR, value)) return;
                _atrybutKoszDostawyEUR = value;
                OnPropertyChanged (nameof(AtrybutKoszDostawyEUR));
            }
        }

        private string _numerTrackingu;

        public string NumerTrackingu {
            get => _numerTrackingu;
            set {
                // The tracking number follows the same ordinal rule, so a change in case alone
                // raises an event.
                if (string.Equals (_numerTrackingu, value, StringComparison.Ordinal)) return;
                _numerTrackingu = value;
                OnPropertyChanged (nameof(NumerTrackingu));
            }
        }

        private string _idZewnetrznegoKuriera;

        public string IdZewnetrznegoKuriera {
            get => _idZewnetrznegoKuriera;
            set {
                // The courier id is stored as given. Null and empty count as different values.
                if (string.Equals (_idZewnetrznegoKuriera, value, StringComparison.Ordinal)) return;
                _idZewnetrznegoKuriera = value;
                OnPropertyChanged (nameof(IdZewnetrznegoKuriera));
            }
        }
    }
}
