/*
 * Describes one package of a JAS consignment as a serializable, bindable object. It holds
 * identifiers, a package type, whole-number weight and dimensions, a package count, remarks, and
 * optional ADR and temperature data. Each setter compares with the stored value and raises
 * PropertyChanged only on a change: strings compare ordinally, and Typ uses object.Equals.
 * PaczkaJasKonwerter.ZOpakowania fills weight, dimensions, count and type from an Opakowanie and
 * leaves the identifiers and the ADR and temperature fields at their defaults.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.JAS
{
    /// <summary>
    /// Paczka listu JAS. Wymiary i waga są liczbami całkowitymi, tak jak przyjmuje je przewoźnik.
    /// IdHistorii to identyfikator podpaczki w historii, nadawany przez ZapiszIdPodpaczek.
    /// </summary>
    [Serializable]
    public class PaczkaJas : INotifyPropertyChanged
    {
        /// <summary>
        /// long, unlike the int IdListu and IdOperatora beside it; defaults to 0.
        /// </summary>
        private long _idHistorii;
        private int _idListu;
        private int _idOperatora;
        /// <summary>
        /// Stays null when ZOpakowania gets an Opakowanie with IdRodzajuOpakowania of 0 or less, or
        /// one with no mapping for JasFbg.
        /// </summary>
        private TypPaczkiJas _typ;
        /// <summary>
        /// Whole units only: ZOpakowania rounds up, so an Opakowanie of weight 2.1 and length 30.2
        /// gives Waga 3 and Dlugosc 31, and an exact 4.0 stays 4.
        /// </summary>
        private int _waga;
        private int _dlugosc;
        private int _szerokosc;
        private int _wysokosc;
        private int _liczbaOpakowan;
        private string _uwagi;
        /// <summary>
        /// The ADR flag and its detail fields are independent. Turning CzyAdr off leaves AdrId,
        /// AdrUn, AdrKlasa and AdrIlosc as they were, so readers must check the flag themselves.
        /// </summary>
        private bool _czyAdr;
        private int _adrId;
        private string _adrUn;
        private string _adrKlasa;
        /// <summary>
        /// decimal, unlike the integer dimensions, so a fractional ADR quantity is kept exactly as
        /// given.
        /// </summary>
        private decimal _adrIlosc;
        /// <summary>
        /// Like CzyAdr, clearing CzyTemperatura does not reset TemperaturaId.
        /// </summary>
        private bool _czyTemperatura;
        private int _temperaturaId;

        public long IdHistorii
        {
            get => _idHistorii;
            set
            {
                if (_idHistorii == value) return;
                _idHistorii = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdHistorii)));
            }
        }

        public int IdListu
        {
            get => _idListu;
            set
            {
                if (_idListu == value) return;
                _idListu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdListu)));
            }
        }

        public int IdOperatora
        {
            get => _idOperatora;
            set
            {
                if (_idOperatora == value) return;
                _idOperatora = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdOperatora)));
            }
        }

        public TypPaczkiJas Typ
        {
            get => _typ;
            set
            {
                // Static object.Equals is null-safe and defers to TypPaczkiJas's own Equals if it
                // has one. Without an override, two separately loaded instances with the same Id
                // count as different and raise a change.
                if (Equals(_typ, value)) return;
                _typ = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Typ)));
            }
        }

        public int Waga
        {
            get => _waga;
            set
            {
                // Integer comparison only; negative or zero weights are stored without any check.
                if (_waga == value) return;
                _waga = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Waga)));
            }
        }

        public int Dlugosc
        {
            get => _dlugosc;
            set
            {
                if (_dlugosc == value) return;
                _dlugosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Dlugosc)));
            }
        }

        public int Szerokosc
        {
            get => _szerokosc;
            set
            {
                if (_szerokosc == value) return;
                _szerokosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Szerokosc)));
            }
        }

        public int Wysokosc
        {
            get => _wysokosc;
            set
            {
                if (_wysokosc == value) return;
                _wysokosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wysokosc)));
            }
        }

        public int LiczbaOpakowan
        {
            get => _liczbaOpakowan;
            set
            {
                // ZOpakowania sets this to 1, while the setter itself accepts any int, including
                // 0.
                if (_liczbaOpakowan == value) return;
                _liczbaOpakowan = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(LiczbaOpakowan)));
            }
        }

        public string Uwagi
        {
            get => _uwagi;
            set
            {
                // Ordinal, so null and an empty string are different values here and switching
                // between them notifies listeners.
                if (string.Equals(_uwagi, value, StringComparison.Ordinal)) return;
                _uwagi = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Uwagi)));
            }
        }

        public bool CzyAdr
        {
            get => _czyAdr;
            set
            {
                // Notification fires only on an actual flip, so repeated writes of true raise
                // once.
                if (_czyAdr == value) return;
                _czyAdr = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyAdr)));
            }
        }

        public int AdrId
        {
            get => _adrId;
            set
            {
                if (_adrId == value) return;
                _adrId = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(AdrId)));
            }
        }

        public string AdrUn
        {
            get => _adrUn;
            set
            {
                if (string.Equals(_adrUn, value, StringComparison.Ordinal)) return;
                _adrUn = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(AdrUn)));
            }
        }

        public string AdrKlasa
        {
            get => _adrKlasa;
            set
            {
                if (string.Equals(_adrKlasa, value, StringComparison.Ordinal)) return;
                _adrKlasa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(AdrKlasa)));
            }
        }

        public decimal AdrIlosc
        {
            get => _adrIlosc;
            set
            {
                if (_adrIlosc == value) return;
                _adrIlosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(AdrIlosc)));
            }
        }

        public bool CzyTemperatura
        {
            get => _czyTemperatura;
            set
            {
                if (_czyTemperatura == value) return;
                _czyTemperatura = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyTemperatura)));
            }
        }

        public int TemperaturaId
        {
            get => _temperaturaId;
            set
            {
                if (_temperaturaId == value) return;
                _temperaturaId = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TemperaturaId)));
            }
        }

        /// <summary>
        /// NonSerialized on the backing field keeps subscribers out of the serialized data; after
        /// deserialization the event starts empty.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // No subscribers means nothing happens; each call passes the args its setter just
            // created.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
