// Stand-in for Subiekt GT's Sfera (COM, Interop.InsERT), a host program that is not present here: a sales or warehouse document with its positions, kept in memory; nothing here talks to a host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace InsERT
{
    internal enum RodzajDokumentu { ZK, FS, FSd, FSzalkonc, PA, PAi, WZ, RW, PW, PZ }

    /// <summary>
    /// A document as a session works on it: a new one (Dodaj*) or a copy of a saved one (Wczytaj). Zapisz writes the
    /// copy back, giving a new document its Identyfikator and number ("FS 3/2026": the kind's next number in the
    /// year of issue). Typ and Podtyp are the codes the program maps to its document kinds (ZK 16/0, FS 2/0, FSd 2/1,
    /// final invoice to an advance 2/3, PA 21/0, PAi 21/2, WZ 11/0, PZ 10/0); RW and PW, which the program does not
    /// map, get 12/0 and 13/0. Empty fields (customer, category, flag, links, payments, custom fields) are DBNull.Value.
    /// </summary>
    public class DokumentWPamieci : SuDokument
    {
        SesjaSubiekta _sesja;
        RodzajDokumentu _rodzaj;
        Dictionary<string, object> _pola = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        PozycjeWPamieci _pozycje;
        int? _id;
        bool _zamkniety;
        object _status = 0;
        DateTime _dataWystawienia = DateTime.Today;

        internal DokumentWPamieci(SesjaSubiekta sesja, RodzajDokumentu rodzaj)
        {
            _sesja = sesja;
            _rodzaj = rodzaj;
            _pozycje = new PozycjeWPamieci(sesja);
            MagazynNadawczyId = sesja.MagazynId;
            Wystawil = sesja.Operator;
        }

        public dynamic this[string pole]
        {
            get => _pola.TryGetValue(pole, out var wartosc) ? wartosc : DBNull.Value;
            set => _pola[pole] = value ?? DBNull.Value;
        }

        public dynamic Identyfikator => _id;
        public string NumerPelny { get; private set; } = string.Empty;
        public dynamic NumerOryginalny { get; set; } = string.Empty;
        public dynamic Typ => Kody().Typ;
        public dynamic Podtyp => Kody().Podtyp;
        public dynamic MagazynNadawczyId { get; private set; }
        public dynamic StatusDokumentu { get => _status; set => _status = Convert.ToInt32(value); }
        public dynamic KategoriaId { get; set; } = DBNull.Value;
        public dynamic Wystawil { get; set; }
        public dynamic Uwagi { get; set; } = string.Empty;
        public dynamic FlagaNazwa { get; set; } = DBNull.Value;
        public dynamic FlagaKomentarz { get; set; } = DBNull.Value;
        public dynamic KontrahentId { get; set; } = DBNull.Value;
        public dynamic OdbiorcaId { get; set; } = DBNull.Value;
        public dynamic DataWystawienia { get => _dataWystawienia; set => _dataWystawienia = Convert.ToDateTime(value); }
        public dynamic DoDokumentuNumerPelny { get; set; } = DBNull.Value;
        public dynamic DoDokumentuDataWystawienia { get; set; } = DBNull.Value;
        public dynamic WartoscNetto { get; private set; } = 0m;
        public dynamic WartoscBrutto { get; private set; } = 0m;

        public dynamic PlatnoscGotowkaKwota { get; set; } = DBNull.Value;
        public dynamic PlatnoscGotowkaReszta { get; set; } = DBNull.Value;
        public dynamic PlatnoscKartaId { get; set; } = DBNull.Value;
        public dynamic PlatnoscKartaKwota { get; set; } = DBNull.Value;
        public dynamic PlatnoscKredytKwota { get; set; } = DBNull.Value;
        public dynamic PlatnoscKredytTermin { get; set; } = DBNull.Value;
        public dynamic PlatnoscPrzelewKwota { get; set; } = DBNull.Value;
        public dynamic PlatnoscRatyId { get; set; } = DBNull.Value;
        public dynamic PlatnoscRatyKwota { get; set; } = DBNull.Value;

        public SuPozycje Pozycje => _pozycje;

        /// <summary>The stand-in keeps no stock levels, so no position is ever short.</summary>
        public SuBraki PozycjeBrakujace => new BrakiWPamieci();

        internal string Symbol => Kody().Symbol;
        internal IEnumerable<PozycjaWPamieci> ListaPozycji => _pozycje.Lista;

        /// <summary>
        /// Takes the positions, the customer and recipient and the payment fields of a saved document, then sums the
        /// positions.
        /// </summary>
        public void NaPodstawie(object identyfikatorDokumentu)
        {
            var baza = _sesja.Aktywna().Baza;
            var podstawa = BazaWPamieci.Znajdz(baza.Dokumenty, identyfikatorDokumentu, "dokumentu", baza.Blokada);
            _pozycje = podstawa._pozycje.Kopia(_sesja);
            KontrahentId = podstawa.KontrahentId;
            OdbiorcaId = podstawa.OdbiorcaId;
            PlatnoscGotowkaKwota = podstawa.PlatnoscGotowkaKwota;
            PlatnoscGotowkaReszta = podstawa.PlatnoscGotowkaReszta;
            PlatnoscKartaId = podstawa.PlatnoscKartaId;
            PlatnoscKartaKwota = podstawa.PlatnoscKartaKwota;
            PlatnoscKredytKwota = podstawa.PlatnoscKredytKwota;
            PlatnoscKredytTermin = podstawa.PlatnoscKredytTermin;
            PlatnoscPrzelewKwota = podstawa.PlatnoscPrzelewKwota;
            PlatnoscRatyId = podstawa.PlatnoscRatyId;
            PlatnoscRatyKwota = podstawa.PlatnoscRatyKwota;
            Przelicz();
        }

        /// <summary>Net and gross values: the positions' quantity times price, each rounded to grosze, summed.</summary>
        public void Przelicz()
        {
            WartoscNetto = ListaPozycji.Sum(x => x.WartoscNetto);
            WartoscBrutto = ListaPozycji.Sum(x => Math.Round(x.IloscWartosc * x.CenaBrutto, 2));
        }

        public void Zapisz()
        {
            Sprawdz();
            var baza = _sesja.Baza;
            if (_id == null)
            {
                int rok = _dataWystawienia.Year;
                _id = baza.NoweId();
                NumerPelny = $"{Symbol} {baza.NastepnyNumer(Symbol, rok)}/{rok}";
            }
            lock (baza.Blokada)
            {
                baza.Dokumenty[_id.Value] = Kopia(null);
            }
        }

        /// <summary>Checks the document as Zapisz does, without saving it.</summary>
        public void ZapiszSymulacja()
        {
            Sprawdz();
        }

        public void Zamknij()
        {
            _zamkniety = true;
        }

        /// <summary>There is no window to show the document in.</summary>
        public void Wyswietl(bool modalnie)
        {
            CzyOtwarty();
        }

        /// <summary>There is no printer: nothing is printed.</summary>
        public void Drukuj(bool pokazOkno)
        {
            CzyOtwarty();
        }

        /// <summary>Writes a PDF of the document's number, date, positions and values.</summary>
        public void DrukujDoPliku(string sciezka, TypPlikuEnum typPliku)
        {
            CzyOtwarty();
            WydrukPdf.Zapisz(sciezka, this);
        }

        internal DokumentWPamieci Kopia(SesjaSubiekta sesja)
        {
            var kopia = (DokumentWPamieci)MemberwiseClone();
            kopia._sesja = sesja;
            kopia._pola = new Dictionary<string, object>(_pola, StringComparer.OrdinalIgnoreCase);
            kopia._pozycje = _pozycje.Kopia(sesja);
            kopia._zamkniety = false;
            return kopia;
        }

        void Sprawdz()
        {
            CzyOtwarty();
            _sesja.Aktywna();
            if (!ListaPozycji.Any())
                throw Bledy.Blad("Dokument nie zawiera żadnej pozycji.");
            Przelicz();
        }

        void CzyOtwarty()
        {
            if (_zamkniety)
                throw Bledy.Blad("Dokument został zamknięty.");
        }

        (string Symbol, int Typ, int Podtyp) Kody()
        {
            switch (_rodzaj)
            {
                case RodzajDokumentu.ZK: return ("ZK", 16, 0);
                case RodzajDokumentu.FS: return ("FS", 2, 0);
                case RodzajDokumentu.FSd: return ("FSd", 2, 1);
                case RodzajDokumentu.FSzalkonc: return ("FSzal", 2, 3);
                case RodzajDokumentu.PA: return ("PA", 21, 0);
                case RodzajDokumentu.PAi: return ("PAi", 21, 2);
                case RodzajDokumentu.WZ: return ("WZ", 11, 0);
                case RodzajDokumentu.RW: return ("RW", 12, 0);
                case RodzajDokumentu.PW: return ("PW", 13, 0);
                default: return ("PZ", 10, 0);
            }
        }
    }

    /// <summary>The positions of a document; a position can be added only for a saved product.</summary>
    public class PozycjeWPamieci : SuPozycje
    {
        readonly SesjaSubiekta _sesja;
        internal readonly List<PozycjaWPamieci> Lista = new List<PozycjaWPamieci>();

        internal PozycjeWPamieci(SesjaSubiekta sesja)
        {
            _sesja = sesja;
        }

        /// <summary>A new position of the product, quantity 1 until the caller sets it.</summary>
        public object Dodaj(object towarId)
        {
            var baza = _sesja.Aktywna().Baza;
            var towar = BazaWPamieci.Znajdz(baza.Towary, towarId, "towaru", baza.Blokada);
            var pozycja = new PozycjaWPamieci((int)towar.Identyfikator, towar.Symbol, towar.Nazwa);
            Lista.Add(pozycja);
            return pozycja;
        }

        public IEnumerator GetEnumerator() => Lista.GetEnumerator();

        internal PozycjeWPamieci Kopia(SesjaSubiekta sesja)
        {
            var kopia = new PozycjeWPamieci(sesja);
            kopia.Lista.AddRange(Lista.Select(x => x.Kopia()));
            return kopia;
        }
    }

    /// <summary>One position. The stand-in has one unit a product, so Ilosc and IloscJm are the same quantity.</summary>
    public class PozycjaWPamieci : SuPozycja
    {
        decimal _ilosc = 1m;
        decimal _cenaNetto;
        decimal _cenaBrutto;

        internal PozycjaWPamieci(int towarId, string symbol, string nazwa)
        {
            TowarId = towarId;
            Symbol = symbol;
            Nazwa = nazwa;
        }

        internal string Symbol { get; }
        internal string Nazwa { get; }
        internal decimal IloscWartosc => _ilosc;
        internal decimal CenaNetto => _cenaNetto;
        internal decimal CenaBrutto => _cenaBrutto;
        internal decimal WartoscNetto => Math.Round(_ilosc * _cenaNetto, 2);

        public dynamic TowarId { get; }
        public dynamic Ilosc { get => _ilosc; set => _ilosc = Convert.ToDecimal(value); }
        public dynamic IloscJm { get => _ilosc; set => _ilosc = Convert.ToDecimal(value); }
        public dynamic Jm { get; set; } = string.Empty;
        public dynamic Opis { get; set; } = string.Empty;
        public dynamic CenaNettoPrzedRabatem { get => _cenaNetto; set => _cenaNetto = Convert.ToDecimal(value); }
        public dynamic CenaBruttoPrzedRabatem { get => _cenaBrutto; set => _cenaBrutto = Convert.ToDecimal(value); }

        internal PozycjaWPamieci Kopia() => (PozycjaWPamieci)MemberwiseClone();
    }

    public class BrakiWPamieci : SuBraki
    {
        public int Liczba => 0;
        public SuBrak this[int indeks] => throw new ArgumentOutOfRangeException(nameof(indeks));
    }
}
