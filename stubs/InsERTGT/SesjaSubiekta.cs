// Stand-in for Subiekt GT's Sfera (COM, Interop.InsERT), a host program that is not present here: the in-memory database of one company (documents, goods, customers, financial documents) and a session on it, as GT.Uruchom opens it; nothing here talks to a host.
using System;
using System.Collections.Generic;

namespace InsERT
{
    /// <summary>
    /// One company's data, shared by every session opened on the same server and database name (held for the life of
    /// the process). Saved documents are kept as copies; a session works on its own copy until it saves it.
    /// </summary>
    internal class BazaWPamieci
    {
        static readonly Dictionary<string, BazaWPamieci> Bazy = new Dictionary<string, BazaWPamieci>(StringComparer.OrdinalIgnoreCase);

        internal readonly object Blokada = new object();
        internal readonly Dictionary<int, DokumentWPamieci> Dokumenty = new Dictionary<int, DokumentWPamieci>();
        internal readonly Dictionary<int, TowarWPamieci> Towary = new Dictionary<int, TowarWPamieci>();
        internal readonly Dictionary<int, KontrahentWPamieci> Kontrahenci = new Dictionary<int, KontrahentWPamieci>();
        internal readonly Dictionary<int, FinDokumentWPamieci> DokumentyFinansowe = new Dictionary<int, FinDokumentWPamieci>();
        readonly Dictionary<string, int> _numeracja = new Dictionary<string, int>();
        readonly List<SesjaSubiekta> _sesje = new List<SesjaSubiekta>();
        int _ostatnieId;

        internal static BazaWPamieci Podaj(string serwer, string baza)
        {
            lock (Bazy)
            {
                string klucz = serwer.Trim() + "|" + baza.Trim();
                if (!Bazy.TryGetValue(klucz, out var wynik))
                {
                    wynik = new BazaWPamieci();
                    Bazy.Add(klucz, wynik);
                }
                return wynik;
            }
        }

        internal SesjaSubiekta OtworzSesje(string operatorNazwa)
        {
            lock (Blokada)
            {
                var sesja = new SesjaSubiekta(this, operatorNazwa);
                _sesje.Add(sesja);
                return sesja;
            }
        }

        internal SesjaSubiekta OtwartaSesja()
        {
            lock (Blokada)
            {
                _sesje.RemoveAll(x => x.CzyZakonczona);
                return _sesje.Count > 0 ? _sesje[_sesje.Count - 1] : null;
            }
        }

        /// <summary>One sequence of ids for everything saved in this company.</summary>
        internal int NoweId()
        {
            lock (Blokada)
            {
                return ++_ostatnieId;
            }
        }

        /// <summary>The next number of a kind of document in a year: 1, 2, ... separately for "FS" in 2026, "ZK" in 2026, ...</summary>
        internal int NastepnyNumer(string symbol, int rok)
        {
            lock (Blokada)
            {
                string klucz = symbol + "/" + rok;
                _numeracja.TryGetValue(klucz, out int numer);
                _numeracja[klucz] = ++numer;
                return numer;
            }
        }

        internal static int Id(object identyfikator)
        {
            if (identyfikator == null || identyfikator is DBNull)
                throw Bledy.Blad("Nie podano identyfikatora obiektu.");
            return Convert.ToInt32(identyfikator);
        }

        internal static T Znajdz<T>(Dictionary<int, T> zbior, object identyfikator, string czego, object blokada)
        {
            int id = Id(identyfikator);
            lock (blokada)
            {
                if (zbior.TryGetValue(id, out T wynik))
                    return wynik;
            }
            throw Bledy.Blad($"Nie znaleziono {czego} o identyfikatorze {id}.");
        }
    }

    /// <summary>
    /// A running Subiekt GT on one company's data, with its managers. The operator is the default issuer of new
    /// documents; new documents are issued in the warehouse MagazynId (1 until the caller sets another).
    /// </summary>
    public class SesjaSubiekta : Subiekt, Okno, Dokumenty, SuDokumentyManager, TowaryManager, KontrahenciManager, FinManager
    {
        readonly BazaWPamieci _baza;

        internal SesjaSubiekta(BazaWPamieci baza, string operatorNazwa)
        {
            _baza = baza;
            Operator = operatorNazwa;
            MagazynId = 1;
        }

        internal string Operator { get; }
        internal bool CzyZakonczona { get; private set; }
        internal BazaWPamieci Baza => Aktywna()._baza;

        public int MagazynId { get; set; }
        public Dokumenty Dokumenty => Aktywna();
        public SuDokumentyManager SuDokumentyManager => Aktywna();
        public TowaryManager TowaryManager => Aktywna();
        public KontrahenciManager KontrahenciManager => Aktywna();
        public FinManager FinManager => Aktywna();
        public Okno Okno => Aktywna();

        /// <summary>Runs in the background: the window is hidden until Aktywuj.</summary>
        public bool Widoczne { get; set; }

        public void Aktywuj()
        {
            Widoczne = true;
        }

        public void Zakoncz()
        {
            CzyZakonczona = true;
        }

        internal SesjaSubiekta Aktywna()
        {
            if (CzyZakonczona)
                throw Bledy.Blad("Subiekt GT został już zakończony (Zakoncz).");
            return this;
        }

        SuDokument Dokumenty.Wczytaj(object identyfikator)
        {
            return BazaWPamieci.Znajdz(Baza.Dokumenty, identyfikator, "dokumentu", _baza.Blokada).Kopia(this);
        }

        object SuDokumentyManager.Wczytaj(object identyfikator)
        {
            return ((Dokumenty)this).Wczytaj(identyfikator);
        }

        public SuDokument DodajZK() => Nowy(RodzajDokumentu.ZK);
        public SuDokument DodajFS() => Nowy(RodzajDokumentu.FS);
        public SuDokument DodajFSd() => Nowy(RodzajDokumentu.FSd);
        public SuDokument DodajFSzalkonc() => Nowy(RodzajDokumentu.FSzalkonc);
        public SuDokument DodajPA() => Nowy(RodzajDokumentu.PA);
        public SuDokument DodajPAi() => Nowy(RodzajDokumentu.PAi);
        public SuDokument DodajWZ() => Nowy(RodzajDokumentu.WZ);
        public SuDokument DodajRW() => Nowy(RodzajDokumentu.RW);
        public SuDokument DodajPW() => Nowy(RodzajDokumentu.PW);
        public SuDokument DodajPZ() => Nowy(RodzajDokumentu.PZ);

        SuDokument Nowy(RodzajDokumentu rodzaj)
        {
            return new DokumentWPamieci(Aktywna(), rodzaj);
        }

        public Towar WczytajTowar(object identyfikator)
        {
            return BazaWPamieci.Znajdz(Baza.Towary, identyfikator, "towaru", _baza.Blokada);
        }

        public Towar DodajTowar()
        {
            return new TowarWPamieci(Aktywna());
        }

        public Kontrahent WczytajKontrahenta(object identyfikator)
        {
            return BazaWPamieci.Znajdz(Baza.Kontrahenci, identyfikator, "kontrahenta", _baza.Blokada);
        }

        public Kontrahent DodajKontrahenta()
        {
            return new KontrahentWPamieci(Aktywna());
        }

        FinDokument FinManager.Wczytaj(object identyfikator)
        {
            return BazaWPamieci.Znajdz(Baza.DokumentyFinansowe, identyfikator, "dokumentu finansowego", _baza.Blokada);
        }

        public FinDokument DodajOperacjeBankowa(DokFinTypEnum typ, object rachunekId)
        {
            return new FinDokumentWPamieci(Aktywna(), "BP", BazaWPamieci.Id(rachunekId));
        }
    }
}
