/*
 * Merges one or more picking lines for the same item into a single bindable row. The row tracks
 * how much must be picked, how much has been picked and how much is left. The constructor that
 * takes a line copies its descriptive data and feeds its quantity through DodajPozycje, and later
 * lines are merged the same way. Picking and undoing go through the Skompletuj and Odejmij
 * methods, each of which updates the counters and then calls PrzeliczStan, which derives Stan and
 * the display brush Kolor. GetDoZapisu extracts a small record of what was picked.
 */
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Media;

namespace DorvaTor.Model.KOMPLETACJA
{
    public class ZgrupowanaPozycjaKompletacji : IZgrupowanaPozycjaKompletacji, INotifyPropertyChanged
    {
        string _id;
        string _idAsortymentu;
        string _symbol;
        string _nazwa;
        string _kod;
        string _opisPozycji;
        string _opisTowaru;
        List<string> _dodatkoweKody;
        string _jednostkaMiary;
        ImageSource _miniatura;
        bool _grupowalna;
        bool _czyDrobnica;
        string _lokalizacja;
        /// <summary>
        /// The methods below keep the remaining amount equal to the target minus the picked amount.
        /// Assigning a counter directly through its setter does not update the other counters or
        /// Stan.
        /// </summary>
        decimal _iloscTowarowDoKompletacji;
        decimal _iloscSkompletowanychTowarow;
        decimal _iloscPozostalaTowarow;
        /// <summary>
        /// Both are derived by PrzeliczStan from the counters. The parameterless constructor never
        /// calls it, so Kolor stays null and Stan stays at its enum default until a first counter
        /// method runs.
        /// </summary>
        StanZgrupowanejPozycjiKompletacji _stan;
        Brush _kolor;


        /// <summary>
        /// Gives each group a fresh GUID string as Id, so groups built from identical lines stay
        /// distinguishable. The group starts with an empty code list and zero counters.
        /// </summary>
        public ZgrupowanaPozycjaKompletacji()
        {
            Id = Guid.NewGuid().ToString();
            DodatkoweKody = new List<string>();
        }

        /// <summary>
        /// Copies the line's descriptive fields, replacing a null Symbol, Kod or Nazwa with an
        /// empty string. DodatkoweKody is the line's own list object, not a copy, so a change to
        /// the list shows in both. Passing an empty description to DodajPozycje leaves the copied
        /// OpisPozycji unchanged. For a line with Ilosc 3 the group ends with target 3, picked 0,
        /// remaining 3 and state BrakSkompletowanychPozycji.
        /// </summary>
        public ZgrupowanaPozycjaKompletacji(IPozycjaDoKompletacji pozycja)
        {
            Id = Guid.NewGuid().ToString();
            IdAsortymentu = pozycja.IdAsortymentu;
            Symbol = pozycja.Symbol ?? string.Empty;
            Kod = pozycja.Kod ?? string.Empty;
            OpisPozycji = pozycja.OpisPozycji;
            OpisTowaru = pozycja.OpisTowaru;
            DodatkoweKody = pozycja.DodatkoweKody;
            JednostkaMiary = pozycja.JednostkaMiary;
            Nazwa = pozycja.Nazwa ?? string.Empty;
            Miniatura = pozycja.Miniatura;
            CzyDrobnica = pozycja.CzyDrobnica;
            Grupowalna = pozycja.CzyGrupowac;
            Lokalizacja = pozycja.Lokalizacja;
            DodajPozycje(pozycja.Ilosc, string.Empty);
        }

        public string Id
        {
            get { return _id; }
            set
            {
                if (string.Equals(_id, value, StringComparison.Ordinal)) return;
                _id = value;
                OnPropertyChanged(NazwyWlasciwosci.Id);
            }
        }

        public string IdAsortymentu
        {
            get { return _idAsortymentu; }
            set
            {
                if (string.Equals(_idAsortymentu, value, StringComparison.Ordinal)) return;
                _idAsortymentu = value;
                OnPropertyChanged(NazwyWlasciwosci.IdAsortymentu);
            }
        }

        public string Symbol
        {
            get { return _symbol; }
            set
            {
                if (string.Equals(_symbol, value, StringComparison.Ordinal)) return;
                _symbol = value;
                OnPropertyChanged(NazwyWlasciwosci.Symbol);
            }
        }

        public string Nazwa
        {
            get { return _nazwa; }
            set
            {
                if (string.Equals(_nazwa, value, StringComparison.Ordinal)) return;
                _nazwa = value;
                OnPropertyChanged(NazwyWlasciwosci.Nazwa);
            }
        }

        public string Kod
        {
            get { return _kod; }
            set
            {
                if (string.Equals(_kod, value, StringComparison.Ordinal)) return;
                _kod = value;
                OnPropertyChanged(NazwyWlasciwosci.Kod);
            }
        }

        public string OpisPozycji
        {
            get { return _opisPozycji; }
            set
            {
                if (string.Equals(_opisPozycji, value, StringComparison.Ordinal)) return;
                _opisPozycji = value;
                OnPropertyChanged(NazwyWlasciwosci.OpisPozycji);
            }
        }

        public string OpisTowaru
        {
            get { return _opisTowaru; }
            set
            {
                if (string.Equals(_opisTowaru, value, StringComparison.Ordinal)) return;
                _opisTowaru = value;
                OnPropertyChanged(NazwyWlasciwosci.OpisTowaru);
            }
        }

        public List<string> DodatkoweKody
        {
            get { return _dodatkoweKody; }
            set
            {
                if (Equals(_dodatkoweKody, value)) return;
                _dodatkoweKody = value;
                OnPropertyChanged(NazwyWlasciwosci.DodatkoweKody);
            }
        }

        public string JednostkaMiary
        {
            get { return _jednostkaMiary; }
            set
            {
                if (string.Equals(_jednostkaMiary, value, StringComparison.Ordinal)) return;
                _jednostkaMiary = value;
                OnPropertyChanged(NazwyWlasciwosci.JednostkaMiary);
            }
        }

        public ImageSource Miniatura
        {
            get { return _miniatura; }
            set
            {
                if (Equals(_miniatura, value)) return;
                _miniatura = value;
                OnPropertyChanged(NazwyWlasciwosci.Miniatura);
            }
        }

        public bool Grupowalna
        {
            get { return _grupowalna; }
            set
            {
                if (_grupowalna == value) return;
                _grupowalna = value;
                OnPropertyChanged(NazwyWlasciwosci.Grupowalna);
            }
        }

        public bool CzyDrobnica
        {
            get { return _czyDrobnica; }
            set
            {
                if (_czyDrobnica == value) return;
                _czyDrobnica = value;
                OnPropertyChanged(NazwyWlasciwosci.CzyDrobnica);
            }
        }

        public string Lokalizacja
        {
            get { return _lokalizacja; }
            set
            {
                if (string.Equals(_lokalizacja, value, StringComparison.Ordinal)) return;
                _lokalizacja = value;
                OnPropertyChanged(NazwyWlasciwosci.Lokalizacja);
            }
        }

        public decimal IloscTowarowDoKompletacji
        {
            get { return _iloscTowarowDoKompletacji; }
            set
            {
                if (Equals(_iloscTowarowDoKompletacji, value)) return;
                _iloscTowarowDoKompletacji = value;
                OnPropertyChanged(NazwyWlasciwosci.IloscTowarowDoKompletacji);
            }
        }

        public decimal IloscSkompletowanychTowarow
        {
            get { return _iloscSkompletowanychTowarow; }
            set
            {
                if (Equals(_iloscSkompletowanychTowarow, value)) return;
                _iloscSkompletowanychTowarow = value;
                OnPropertyChanged(NazwyWlasciwosci.IloscSkompletowanychTowarow);
            }
        }

        public decimal IloscPozostalaTowarow
        {
            get { return _iloscPozostalaTowarow; }
            set
            {
                if (Equals(_iloscPozostalaTowarow, value)) return;
                _iloscPozostalaTowarow = value;
                OnPropertyChanged(NazwyWlasciwosci.IloscPozostalaTowarow);
            }
        }

        public StanZgrupowanejPozycjiKompletacji Stan
        {
            get { return _stan; }
            set
            {
                if (_stan == value) return;
                _stan = value;
                OnPropertyChanged(NazwyWlasciwosci.Stan);
            }
        }

        public Brush Kolor
        {
            get { return _kolor; }
            set
            {
                if (Equals(_kolor, value)) return;
                _kolor = value;
                OnPropertyChanged(NazwyWlasciwosci.Kolor);
            }
        }

        /// <summary>
        /// Both the target and the remaining amount grow by ilosc, and the amount already picked is
        /// untouched. A non-blank description is appended on a new line: OpisPozycji "A" plus "B"
        /// gives "A", a newline, then "B". A blank or null argument is skipped.
        /// </summary>
        public void DodajPozycje(decimal ilosc, string opisPozycji)
        {
            IloscTowarowDoKompletacji += ilosc;
            if (!string.IsNullOrWhiteSpace(opisPozycji))
            {
                if (!string.IsNullOrWhiteSpace(OpisPozycji))
                {
                    OpisPozycji += Environment.NewLine;
                }
                OpisPozycji += opisPozycji;
            }
            IloscPozostalaTowarow += ilosc;

            PrzeliczStan();
        }
        public void SkompletujJedna()
        {
            SkompletujKilka(decimal.One);
        }

        /// <summary>
        /// Adds ilosc to the picked amount with no upper limit and recomputes the remaining amount
        /// from the target. Example: with target 5 and picked 4, SkompletujKilka(2) gives picked 6,
        /// remaining -1 and state TowarSkompletowany.
        /// </summary>
        public void SkompletujKilka(decimal ilosc)
        {
            IloscSkompletowanychTowarow += ilosc;
            IloscPozostalaTowarow = IloscTowarowDoKompletacji - IloscSkompletowanychTowarow;
            PrzeliczStan();
        }

        /// <summary>
        /// Marks the whole target as picked. With a target of 0 the picked amount is also 0, so
        /// PrzeliczStan reports BrakSkompletowanychPozycji rather than TowarSkompletowany.
        /// </summary>
        public void SkompletujGrupe()
        {
            IloscSkompletowanychTowarow = IloscTowarowDoKompletacji;
            IloscPozostalaTowarow = 0;
            PrzeliczStan();
        }

        public void OdejmijJedna()
        {
            OdejmijKilka(decimal.One);
        }

        /// <summary>
        /// Refuses to take away more than has been picked, so the picked amount cannot drop below
        /// zero through this path. Example: with picked 2, OdejmijKilka(3) throws
        /// InvalidOperationException and changes nothing, while OdejmijKilka(2) leaves picked 0,
        /// remaining equal to the target and a transparent brush.
        /// </summary>
        public void OdejmijKilka(decimal ilosc)
        {
            if (IloscSkompletowanychTowarow < ilosc)
            {
                throw new InvalidOperationException($"Nie można odjąć więcej ({ilosc}) niż jest ({IloscSkompletowanychTowarow})");
            }
            IloscSkompletowanychTowarow -= ilosc;
            IloscPozostalaTowarow = IloscTowarowDoKompletacji - IloscSkompletowanychTowarow;
            PrzeliczStan();
        }

        /// <summary>
        /// Clears progress but keeps the target, so merged lines stay merged.
        /// </summary>
        public void Resetuj()
        {
            IloscSkompletowanychTowarow = 0;
            IloscPozostalaTowarow = IloscTowarowDoKompletacji;
            PrzeliczStan();
        }

        /// <summary>
        /// A non-empty Kod returns true at once. Otherwise a null or empty DodatkoweKody gives
        /// false, and a non-empty list needs at least one non-empty entry. A code made only of
        /// spaces counts as present, because only null and empty are rejected.
        /// </summary>
        public bool CzyPrzypisanyKodKreskowy()
        {
            if (!string.IsNullOrEmpty(Kod))
            {
                return true;
            }

            if (DodatkoweKody?.Any() != true)
            {
                return false;
            }

            return DodatkoweKody.Any(x => !string.IsNullOrEmpty(x));
        }

        /// <summary>
        /// The record carries only identification, the unit and the picked amount. The target, the
        /// remaining amount and the descriptions are not included.
        /// </summary>
        public ZapisanaPozycjaKompletacji GetDoZapisu()
        {
            return new ZapisanaPozycjaKompletacji()
            {
                Kod = Kod,
                Symbol = this.Symbol,
                IdAsortymentu = this.IdAsortymentu,
                JednostkaMiary = JednostkaMiary,
                IloscSkompletowanychTowarow = IloscSkompletowanychTowarow
            };
        }

        /// <summary>
        /// The checks run in this order. Zero picked gives BrakSkompletowanychPozycji with a
        /// transparent brush, even when the target is also zero. Picked below the target gives
        /// NiepelnaKompletacja in yellow. Anything else, including picking more than the target,
        /// gives TowarSkompletowany in green. Example: with target 4, picked 3 gives yellow, and
        /// picked 4 or 5 gives green.
        /// </summary>
        private void PrzeliczStan()
        {
            if (IloscSkompletowanychTowarow == decimal.Zero)
            {
                Stan = StanZgrupowanejPozycjiKompletacji.BrakSkompletowanychPozycji;
                Kolor = Brushes.Transparent;
                return;
            }

            if (IloscSkompletowanychTowarow < IloscTowarowDoKompletacji)
            {
                Stan = StanZgrupowanejPozycjiKompletacji.NiepelnaKompletacja;
                Kolor = Brushes.Yellow;
                return;
            }

            if (IloscSkompletowanychTowarow >= IloscTowarowDoKompletacji)
            {
                Stan = StanZgrupowanejPozycjiKompletacji.TowarSkompletowany;
                Kolor = Brushes.Green;
                return;
            }
        }

        #region Notify Property

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Reads the delegate into a local before the null check, so a subscriber removed
        /// concurrently cannot turn it null between the check and the call.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
