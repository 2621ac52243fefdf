/*
 * Describes a delivery service as offered: id, code, display name, carrier data, cash-on-delivery
 * flags, additional services, owner and marketplaces. Each property raises PropertyChanged only on
 * a real change. GetReferencja turns the service into the smaller ReferencjaUslugiDostawyWza, and
 * Aktualizuj copies fresher data from another instance onto this one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA
{
    [Serializable]
    public class UslugaDostawyWza : INotifyPropertyChanged
    {
        public string IdUslugi
        {
            get => _idUslugi;
            set
            {
                if (string.Equals(_idUslugi, value)) return;
                _idUslugi = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdUslugi)));
            }
        }

        public string Usluga
        {
            get => _usluga;
            set
            {
                if (string.Equals(_usluga, value)) return;
                _usluga = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Usluga)));
            }
        }

        public string NazwaUslugi
        {
            get => _userFacingName;
            set
            {
                if (string.Equals(_userFacingName, value)) return;
                _userFacingName = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaUslugi)));
            }
        }

        public string IdPrzewoznika
        {
            get => _idPrzewoznika;
            set
            {
                if (string.Equals(_idPrzewoznika, value)) return;
                _idPrzewoznika = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdPrzewoznika)));
            }
        }

        public string WyroznikPrzewoznika
        {
            get => _wyroznikPrzewoznika;
            set
            {
                if (string.Equals(_wyroznikPrzewoznika, value)) return;
                _wyroznikPrzewoznika = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyroznikPrzewoznika)));
            }
        }

        public bool CzyPobranie
        {
            get => _czyPobranie;
            set
            {
                if (_czyPobranie == value) return;
                _czyPobranie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyPobranie)));
            }
        }

        public bool CzyPobranieExpress
        {
            get => _czyPobranieExpress;
            set
            {
                if (_czyPobranieExpress == value) return;
                _czyPobranieExpress = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyPobranieExpress)));
            }
        }

        public List<DostepnaUslugaDodatkowaWza> UslugiDodatkowe
        {
            get => _uslugiDodatkowe;
            set
            {
                // Lists compare by reference, so assigning another list with the same content
                // raises the event, while adding to or removing from the current list raises
                // nothing.
                if (Equals(_uslugiDodatkowe, value)) return;
                _uslugiDodatkowe = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UslugiDodatkowe)));
            }
        }

        public string Wlasciciel
        {
            get => _wlasciciel;
            set
            {
                if (string.Equals(_wlasciciel, value)) return;
                _wlasciciel = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wlasciciel)));
            }
        }

        public List<string> Marketplaces
        {
            get => _marketplaces;
            set
            {
                if (Equals(_marketplaces, value)) return;
                _marketplaces = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Marketplaces)));
            }
        }

        public override string ToString()
        {
            // Marketplaces are joined here by Laczenie.ZlaczStringiPrzecinek, while the reference
            // built by GetReferencja joins them with ", " through ZlaczStringi.
            return $"{NazwaUslugi} ({Laczenie.ZlaczStringiPrzecinek(Marketplaces)} - {IdUslugi})";
        }

        public string GetUnikalneIdUslugi()
        {
            // The unique id is derived from IdUslugi and "#" by the ZwrocDoZnakuAlboCaly
            // extension.
            return IdUslugi.ZwrocDoZnakuAlboCaly("#");
        }

        /// <summary>
        /// The reference is a snapshot, so later changes here do not reach it. It carries the id,
        /// code, name, carrier id and cash-on-delivery flag, and it flattens Marketplaces into one
        /// ", "-joined string (["a","b"] becomes "a, b"). WyroznikPrzewoznika, CzyPobranieExpress,
        /// Wlasciciel and UslugiDodatkowe are left out.
        /// </summary>
        public ReferencjaUslugiDostawyWza GetReferencja()
        {
            return new ReferencjaUslugiDostawyWza
            {
                IdUslugi = IdUslugi,
                Usluga = Usluga,
                NazwaUslugi = NazwaUslugi,
                IdPrzewoznika = IdPrzewoznika,
                CzyPobranie = CzyPobranie,
                MarketPlaces = Laczenie.ZlaczStringi(Marketplaces, ", ")
            };
        }

        /// <summary>
        /// IdUslugi, Usluga and UslugiDodatkowe stay as they are, and the ids of the two instances
        /// are not compared. Marketplaces is assigned by reference, so both instances then share
        /// one list and a change to it shows in both. A null aktualna throws NullReferenceException
        /// at the first line.
        /// </summary>
        public void Aktualizuj(UslugaDostawyWza aktualna)
        {
            Wlasciciel = aktualna.Wlasciciel;
            IdPrzewoznika = aktualna.IdPrzewoznika;
            WyroznikPrzewoznika = aktualna.WyroznikPrzewoznika;
            NazwaUslugi = aktualna.NazwaUslugi;
            Marketplaces = aktualna.Marketplaces;
            CzyPobranie = aktualna.CzyPobranie;
            CzyPobranieExpress = aktualna.CzyPobranieExpress;
        }

        private string _idUslugi;
        private string _usluga;
        private string _userFacingName;
        private string _idPrzewoznika;
        private string _wyroznikPrzewoznika;
        private bool _czyPobranie;
        private bool _czyPobranieExpress;
        private string _wlasciciel;
        /// <summary>
        /// Both lists start empty, so a new instance can be joined, enumerated or added to without
        /// a null check.
        /// </summary>
        private List<DostepnaUslugaDodatkowaWza> _uslugiDodatkowe = new List<DostepnaUslugaDodatkowaWza>();
        private List<string> _marketplaces = new List<string>();
        /// <summary>
        /// Handlers are not serialized, so after deserialization PropertyChanged is null, which
        /// OnPropertyChanged tolerates.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
