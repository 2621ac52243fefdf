/*
 * Describes one item with a weight, a kind, three integer dimensions, a flag, an external number
 * and two identifiers, raising PropertyChanged whenever a setter actually changes a value.
 * WagaGabarytowa is not stored. It is computed on each read from Dlugosc, Szerokosc and Wysokosc,
 * so each of the three dimension setters also raises a change for it. Two constructors fill fields
 * with explicit defaults, and the third takes values for everything except IdHistorii, which stays
 * 0 in every constructor.
 */
using Newtonsoft.Json;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX
{
    [Serializable]
    public class RekordPaczkiFedEx : INotifyPropertyChanged
    {
        private string numerPodpaczki;
        private decimal waga;
        private RodzajPaczki rodzaj;
        private int dlugosc;
        private int szerokosc;
        private int wysokosc;
        private bool czyKsztalt;
        private string numerZewnetrzny;
        private int idListu;
        private long idHistorii;

        /// <summary>
        /// Sets the strings to empty rather than null, so NumerZewnetrzny and NumerPodpaczki can be
        /// read without null checks on a default instance. Rodzaj starts as RodzajPaczki.Paczka.
        /// </summary>
        public RekordPaczkiFedEx()
        {
            IdListu = 0;
            Waga = 0M;
            Rodzaj = RodzajPaczki.Paczka;
            NumerZewnetrzny = string.Empty;
            CzyKsztalt = false;
            Dlugosc = 0;
            Szerokosc = 0;
            Wysokosc = 0;
            NumerPodpaczki = "";
        }

        public RekordPaczkiFedEx(decimal waga, RodzajPaczki rodzajPaczki)
        {
            IdListu = 0;
            Waga = waga;
            Rodzaj = rodzajPaczki;
            NumerZewnetrzny = string.Empty;
            CzyKsztalt = false;
            Dlugosc = 0;
            Szerokosc = 0;
            Wysokosc = 0;
            NumerPodpaczki = "";
        }

        /// <summary>
        /// Values go straight to the setters with no defaulting. Unlike with the other
        /// constructors, a null numerPodpaczki or numerZewnetrzny stays null here.
        /// </summary>
        public RekordPaczkiFedEx(int idListu, string numerPodpaczki, decimal waga, RodzajPaczki rodzaj, int dlugosc, int szerokosc, int wysokosc, bool czyKsztalt, decimal wagaGabarytowa, string numerZewnetrzny)
        {
            IdListu = idListu;
            CzyKsztalt = czyKsztalt;
            Dlugosc = dlugosc;
            NumerPodpaczki = numerPodpaczki;
            NumerZewnetrzny = numerZewnetrzny;
            Rodzaj = rodzaj;
            Szerokosc = szerokosc;
            Waga = waga;
            Wysokosc = wysokosc;
        }

        public string NumerPodpaczki
        {
            get { return numerPodpaczki; }
            set
            {
                if (string.Equals(numerPodpaczki, value, StringComparison.Ordinal)) return;
                numerPodpaczki = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(NumerPodpaczki)));
            }
        }

        public decimal Waga
        {
            get { return waga; }
            set
            {
                // decimal.Equals compares numeric value and ignores scale. Setting 2.50 over 2.5
                // raises no event, and the field keeps the earlier 2.5.
                if (decimal.Equals(waga, value)) return;
                waga = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Waga)));
            }
        }

        public RodzajPaczki Rodzaj
        {
            get { return rodzaj; }
            set
            {
                if (rodzaj == value) return;
                rodzaj = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Rodzaj)));
            }
        }

        public int Dlugosc
        {
            get { return dlugosc; }
            set
            {
                if (dlugosc == value) return;
                dlugosc = value;
                // WagaGabarytowa is raised before Dlugosc. The field is already updated, so a
                // handler reading either property sees the new length.
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(WagaGabarytowa)));
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Dlugosc)));
            }
        }

        public int Szerokosc
        {
            get { return szerokosc; }
            set
            {
                if (szerokosc == value) return;
                szerokosc = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(WagaGabarytowa)));
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Szerokosc)));
            }
        }

        public int Wysokosc
        {
            get { return wysokosc; }
            set
            {
                if (wysokosc == value) return;
                wysokosc = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(WagaGabarytowa)));
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Wysokosc)));
            }
        }

        public bool CzyKsztalt
        {
            get { return czyKsztalt; }
            set
            {
                if (czyKsztalt == value) return;
                czyKsztalt = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(CzyKsztalt)));
            }
        }

        public decimal WagaGabarytowa
        {
            get
            {
                // All three dimensions must be positive. Without this check, two negative sides
                // would multiply to a positive value, for example -10 × -10 × 60 / 6000 giving 1.
                // Casting Dlugosc to decimal first makes the whole product decimal, so large sides
                // cannot overflow int. For example, 60 × 40 × 30 = 72000, which divided by 6000
                // gives 12. Likewise, 50 × 35 × 20 = 35000 gives 5.8333… with no rounding.
                if (Dlugosc > 0 && Szerokosc > 0 && Wysokosc > 0)
                    return (decimal)Dlugosc * Szerokosc * Wysokosc / 6000;
                return 0M;
            }
        }

        public string NumerZewnetrzny
        {
            get { return numerZewnetrzny; }
            set
            {
                if (string.Equals(numerZewnetrzny, value, StringComparison.Ordinal)) return;
                numerZewnetrzny = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(NumerZewnetrzny)));
            }
        }

        public int IdListu
        {
            get { return idListu; }
            set
            {
                if (idListu == value) return;
                idListu = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(IdListu)));
            }
        }

        /// <summary>
        /// No constructor sets this, so it keeps 0 until assigned.
        /// </summary>
        public long IdHistorii
        {
            get { return idHistorii; }
            set
            {
                if (idHistorii == value) return;
                idHistorii = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(IdHistorii)));
            }
        }

        /// <summary>
        /// Excluded from binary serialization so that subscriber objects are not written along with
        /// the record.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) =>
            PropertyChanged?.Invoke(this, eventArgs);
    }
}
