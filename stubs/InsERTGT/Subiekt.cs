// Stand-in for Subiekt GT's Sfera (COM, Interop.InsERT), a host program that is not present here: only the types and members DorvaTor uses, working in memory on what the caller put in; nothing here talks to a host.
namespace InsERT
{
    /// <summary>
    /// A running Subiekt GT, as GT.Uruchom gives it (SesjaSubiekta). MagazynId is the warehouse new documents are
    /// issued in; after Zakoncz the session and its managers refuse further calls.
    /// </summary>
    public interface Subiekt
    {
        int MagazynId { get; set; }
        Dokumenty Dokumenty { get; }
        SuDokumentyManager SuDokumentyManager { get; }
        TowaryManager TowaryManager { get; }
        KontrahenciManager KontrahenciManager { get; }
        FinManager FinManager { get; }
        Okno Okno { get; }
        void Zakoncz();
    }

    public interface Okno
    {
        bool Widoczne { get; set; }
        void Aktywuj();
    }

    /// <summary>
    /// Documents of the current warehouse, read by id.
    /// </summary>
    public interface Dokumenty
    {
        SuDokument Wczytaj(object identyfikator);
    }

    /// <summary>
    /// Adds new sales and warehouse documents and reads existing ones (DodajZK: an order, as a caller puts one in).
    /// </summary>
    public interface SuDokumentyManager
    {
        object Wczytaj(object identyfikator);
        SuDokument DodajZK();
        SuDokument DodajFS();
        SuDokument DodajFSd();
        SuDokument DodajFSzalkonc();
        SuDokument DodajPA();
        SuDokument DodajPAi();
        SuDokument DodajWZ();
        SuDokument DodajRW();
        SuDokument DodajPW();
        SuDokument DodajPZ();
    }

    public interface TowaryManager
    {
        Towar WczytajTowar(object identyfikator);
        Towar DodajTowar();
    }

    public interface KontrahenciManager
    {
        Kontrahent WczytajKontrahenta(object identyfikator);
        Kontrahent DodajKontrahenta();
    }

    public interface FinManager
    {
        FinDokument Wczytaj(object identyfikator);
        FinDokument DodajOperacjeBankowa(DokFinTypEnum typ, object rachunekId);
    }
}
