// Stand-in for Subiekt GT's Sfera (COM, Interop.InsERT), a host program that is not present here: products with their kit components, customers and bank operations, kept in memory; nothing here talks to a host.
using System;
using System.Collections.Generic;
using System.Linq;

namespace InsERT
{
    /// <summary>A product. Saved with a symbol, it gets its Identyfikator; reading it gives the saved product itself.</summary>
    public class TowarWPamieci : Towar
    {
        readonly SesjaSubiekta _sesja;
        int? _id;
        object _rodzaj = 0;

        internal TowarWPamieci(SesjaSubiekta sesja)
        {
            _sesja = sesja;
            Skladniki = new SkladnikiWPamieci(sesja);
        }

        public dynamic Identyfikator => _id;
        public dynamic Rodzaj { get => _rodzaj; set => _rodzaj = Convert.ToInt32(value); }
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        public TwSkladniki Skladniki { get; }

        public void Zapisz()
        {
            var baza = _sesja.Aktywna().Baza;
            if (string.IsNullOrWhiteSpace(Symbol))
                throw Bledy.Blad("Towar musi mieć symbol.");
            if (_id == null)
                _id = baza.NoweId();
            lock (baza.Blokada)
            {
                baza.Towary[_id.Value] = this;
            }
        }
    }

    /// <summary>The components of a kit, indexed from 1.</summary>
    public class SkladnikiWPamieci : TwSkladniki
    {
        readonly SesjaSubiekta _sesja;
        readonly List<SkladnikWPamieci> _lista = new List<SkladnikWPamieci>();

        internal SkladnikiWPamieci(SesjaSubiekta sesja)
        {
            _sesja = sesja;
        }

        public int Liczba => _lista.Count;
        public object this[int indeks] => _lista[indeks - 1];

        /// <summary>A component of a saved product, quantity 1 a kit until the caller sets it.</summary>
        public TwSkladnik Dodaj(object towarId)
        {
            var baza = _sesja.Aktywna().Baza;
            var towar = BazaWPamieci.Znajdz(baza.Towary, towarId, "towaru", baza.Blokada);
            var skladnik = new SkladnikWPamieci { TowarId = (int)towar.Identyfikator };
            _lista.Add(skladnik);
            return skladnik;
        }
    }

    public class SkladnikWPamieci : TwSkladnik
    {
        decimal _ilosc = 1m;

        public dynamic TowarId { get; internal set; }
        public dynamic Ilosc { get => _ilosc; set => _ilosc = Convert.ToDecimal(value); }
    }

    public class KontrahentWPamieci : Kontrahent
    {
        readonly SesjaSubiekta _sesja;
        int? _id;

        internal KontrahentWPamieci(SesjaSubiekta sesja)
        {
            _sesja = sesja;
        }

        public dynamic Identyfikator => _id;
        public string Nazwa { get; set; }

        public void Zapisz()
        {
            var baza = _sesja.Aktywna().Baza;
            if (string.IsNullOrWhiteSpace(Nazwa))
                throw Bledy.Blad("Kontrahent musi mieć nazwę.");
            if (_id == null)
                _id = baza.NoweId();
            lock (baza.Blokada)
            {
                baza.Kontrahenci[_id.Value] = this;
            }
        }
    }

    /// <summary>
    /// A bank operation on an account (DodajOperacjeBankowa), numbered "BP 1/2026" when saved; it settles the financial
    /// documents passed to Rozliczenia.Rozlicz, whose total may not exceed its value.
    /// </summary>
    public class FinDokumentWPamieci : FinDokument, FinRozliczenia
    {
        readonly SesjaSubiekta _sesja;
        readonly string _symbol;
        readonly List<(FinDokument Dokument, decimal Kwota)> _rozliczenia = new List<(FinDokument, decimal)>();
        int? _id;
        DateTime _data = DateTime.Today;
        decimal _wartosc;

        internal FinDokumentWPamieci(SesjaSubiekta sesja, string symbol, int rachunekId)
        {
            _sesja = sesja;
            _symbol = symbol;
            RachunekId = rachunekId;
        }

        internal int RachunekId { get; }

        public string NumerPelny { get; private set; } = string.Empty;
        public dynamic Data { get => _data; set => _data = Convert.ToDateTime(value); }
        public dynamic ObiektPowiazanyTyp { get; private set; } = DBNull.Value;
        public dynamic ObiektPowiazanyId { get; private set; } = DBNull.Value;
        public dynamic WartoscPoczatkowaWaluta { get => _wartosc; set => _wartosc = Convert.ToDecimal(value); }
        public dynamic Tytulem { get; set; } = string.Empty;
        public FinRozliczenia Rozliczenia => this;

        public void ObiektPowiazanyWstaw(object typ, object identyfikator)
        {
            ObiektPowiazanyTyp = typ ?? DBNull.Value;
            ObiektPowiazanyId = identyfikator ?? DBNull.Value;
        }

        public void Rozlicz(FinDokument dokument, object kwota)
        {
            _rozliczenia.Add((dokument ?? throw Bledy.Blad("Nie podano dokumentu do rozliczenia."), Convert.ToDecimal(kwota)));
        }

        /// <summary>The title from the documents it settles.</summary>
        public string GenerujTytul()
        {
            return _rozliczenia.Count == 0 ? "Wpłata" : "Zapłata za " + string.Join(", ", _rozliczenia.Select(x => x.Dokument.NumerPelny));
        }

        public void Zapisz()
        {
            var baza = _sesja.Aktywna().Baza;
            if (_wartosc <= 0)
                throw Bledy.Blad("Wartość operacji musi być większa od zera.");
            if (_rozliczenia.Sum(x => x.Kwota) > _wartosc)
                throw Bledy.Blad("Kwota rozliczeń przekracza wartość operacji.");
            if (_id == null)
            {
                _id = baza.NoweId();
                NumerPelny = $"{_symbol} {baza.NastepnyNumer(_symbol, _data.Year)}/{_data.Year}";
            }
            lock (baza.Blokada)
            {
                baza.DokumentyFinansowe[_id.Value] = this;
            }
        }

        public void Zamknij()
        {
        }

        /// <summary>There is no window to show the document in.</summary>
        public void Wyswietl(bool modalnie)
        {
        }
    }
}
