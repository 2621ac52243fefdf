using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.HISTORIA.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER
{
    /// <summary>
    /// Przesyłka Polkurier do nadania: dane wspólne z historią oraz paczki.
    /// Nowy list ma puste adresy, pobranie, podjęcie i listę paczek (nie null).
    /// </summary>
    [Serializable]
    public class ListPolkurier : RekordNadaniaBase, IWspolneDanePolkurier
    {
        private KodNazwa _typPrzesylki;
        private KodNazwa _przewoznik;
        private KodNazwa _usluga;
        private string _opis;
        private AdresPolkurier _nadawca;
        private AdresPolkurier _odbiorca;
        private bool _czyNadanieWlasne;
        private PodjeciePolkurier _podjecie;
        private PobraniePolkurier _pobranie;
        private decimal _ubezpieczenie;
        private bool _dokumentyZwrotne;
        private bool _podjazdKurieraZEtykieta;
        private bool _dostawaWeekendowa;
        private string _numerZamowienia;
        private decimal _cenaBrutto;
        private List<PaczkaPolkurier> _paczki;

        public ListPolkurier()
        {
            Nadawca = new AdresPolkurier();
            Odbiorca = new AdresPolkurier();
            Podjecie = new PodjeciePolkurier();
            Pobranie = new PobraniePolkurier();
            Paczki = new List<PaczkaPolkurier>();
        }

        public KodNazwa TypPrzesylki
        {
            get => _typPrzesylki;
            set
            {
                if (Equals(_typPrzesylki, value)) return;
                _typPrzesylki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypPrzesylki)));
            }
        }

        public KodNazwa Przewoznik
        {
            get => _przewoznik;
            set
            {
                if (Equals(_przewoznik, value)) return;
                _przewoznik = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Przewoznik)));
            }
        }

        public KodNazwa Usluga
        {
            get => _usluga;
            set
            {
                if (Equals(_usluga, value)) return;
                _usluga = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Usluga)));
            }
        }

        public string Opis
        {
            get => _opis;
            set
            {
                if (string.Equals(_opis, value, StringComparison.Ordinal)) return;
                _opis = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Opis)));
            }
        }

        public AdresPolkurier Nadawca
        {
            get => _nadawca;
            set
            {
                if (Equals(_nadawca, value)) return;
                _nadawca = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nadawca)));
            }
        }

        public AdresPolkurier Odbiorca
        {
            get => _odbiorca;
            set
            {
                if (Equals(_odbiorca, value)) return;
                _odbiorca = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Odbiorca)));
            }
        }

        public bool CzyNadanieWlasne
        {
            get => _czyNadanieWlasne;
            set
            {
                if (_czyNadanieWlasne == value) return;
                _czyNadanieWlasne = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyNadanieWlasne)));
            }
        }

        public PodjeciePolkurier Podjecie
        {
            get => _podjecie;
            set
            {
                if (Equals(_podjecie, value)) return;
                _podjecie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Podjecie)));
            }
        }

        public PobraniePolkurier Pobranie
        {
            get => _pobranie;
            set
            {
                if (Equals(_pobranie, value)) return;
                _pobranie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Pobranie)));
            }
        }

        public decimal Ubezpieczenie
        {
            get => _ubezpieczenie;
            set
            {
                if (_ubezpieczenie == value) return;
                _ubezpieczenie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ubezpieczenie)));
            }
        }

        public bool DokumentyZwrotne
        {
            get => _dokumentyZwrotne;
            set
            {
                if (_dokumentyZwrotne == value) return;
                _dokumentyZwrotne = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DokumentyZwrotne)));
            }
        }

        public bool PodjazdKurieraZEtykieta
        {
            get => _podjazdKurieraZEtykieta;
            set
            {
                if (_podjazdKurieraZEtykieta == value) return;
                _podjazdKurieraZEtykieta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PodjazdKurieraZEtykieta)));
            }
        }

        public bool DostawaWeekendowa
        {
            get => _dostawaWeekendowa;
            set
            {
                if (_dostawaWeekendowa == value) return;
                _dostawaWeekendowa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DostawaWeekendowa)));
            }
        }

        public string NumerZamowienia
        {
            get => _numerZamowienia;
            set
            {
                if (string.Equals(_numerZamowienia, value, StringComparison.Ordinal)) return;
                _numerZamowienia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerZamowienia)));
            }
        }

        public decimal CenaBrutto
        {
            get => _cenaBrutto;
            set
            {
                if (_cenaBrutto == value) return;
                _cenaBrutto = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CenaBrutto)));
            }
        }

        public List<PaczkaPolkurier> Paczki
        {
            get => _paczki;
            set
            {
                if (Equals(_paczki, value)) return;
                _paczki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Paczki)));
            }
        }

        /// <summary>
        /// Jedna podpaczka historii na każdą pozycję paczek; typ zapisany opisem typu paczki,
        /// liczba jednakowych paczek w opisie dodatkowym, gdy jest większa niż 1.
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            var historia = new List<PodpaczkaHistorii>();
            if (Paczki == null || !Paczki.Any())
                return historia;

            foreach (var paczka in Paczki)
            {
                var podpaczka = new PodpaczkaHistorii();
                podpaczka.Id = paczka.Id;
                podpaczka.IdListu = paczka.IdListu;
                podpaczka.Typ = paczka.Typ.GetOpisAlboWartosc();
                podpaczka.Waga = paczka.Waga;
                podpaczka.Dlugosc = paczka.Dlugosc;
                podpaczka.Szerokosc = paczka.Szerokosc;
                podpaczka.Wysokosc = paczka.Wysokosc;
                if (paczka.Liczba > 1)
                    podpaczka.DodajOpis($"{DodatkowePolaPodpaczki.LiczbaOpakowan}={paczka.Liczba}");
                historia.Add(podpaczka);
            }
            return historia;
        }
    }
}
