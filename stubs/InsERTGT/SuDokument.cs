// Stand-in for Subiekt GT's Sfera (COM, Interop.InsERT), a host program that is not present here: only the types and members DorvaTor uses, working in memory on what the caller put in; nothing here talks to a host.
using System.Collections;

namespace InsERT
{
    /// <summary>
    /// A sales or warehouse document open in the host. The indexer reads and writes a field by name.
    /// </summary>
    public interface SuDokument
    {
        dynamic this[string pole] { get; set; }

        dynamic Identyfikator { get; }
        string NumerPelny { get; }
        dynamic NumerOryginalny { get; set; }
        dynamic Typ { get; }
        dynamic Podtyp { get; }
        dynamic MagazynNadawczyId { get; }
        dynamic StatusDokumentu { get; set; }
        dynamic KategoriaId { get; set; }
        dynamic Wystawil { get; set; }
        dynamic Uwagi { get; set; }
        dynamic FlagaNazwa { get; set; }
        dynamic FlagaKomentarz { get; set; }
        dynamic KontrahentId { get; set; }
        dynamic OdbiorcaId { get; set; }
        dynamic DataWystawienia { get; set; }
        dynamic DoDokumentuNumerPelny { get; set; }
        dynamic DoDokumentuDataWystawienia { get; set; }
        dynamic WartoscNetto { get; }
        dynamic WartoscBrutto { get; }

        dynamic PlatnoscGotowkaKwota { get; set; }
        dynamic PlatnoscGotowkaReszta { get; set; }
        dynamic PlatnoscKartaId { get; set; }
        dynamic PlatnoscKartaKwota { get; set; }
        dynamic PlatnoscKredytKwota { get; set; }
        dynamic PlatnoscKredytTermin { get; set; }
        dynamic PlatnoscPrzelewKwota { get; set; }
        dynamic PlatnoscRatyId { get; set; }
        dynamic PlatnoscRatyKwota { get; set; }

        SuPozycje Pozycje { get; }
        SuBraki PozycjeBrakujace { get; }

        void NaPodstawie(object identyfikatorDokumentu);
        void Przelicz();
        void Zapisz();
        void ZapiszSymulacja();
        void Zamknij();
        void Wyswietl(bool modalnie);
        void Drukuj(bool pokazOkno);
        void DrukujDoPliku(string sciezka, TypPlikuEnum typPliku);
    }

    /// <summary>
    /// The positions of a document; Dodaj adds one for a product id and returns it (SuPozycja).
    /// </summary>
    public interface SuPozycje : IEnumerable
    {
        object Dodaj(object towarId);
    }

    public interface SuPozycja
    {
        dynamic TowarId { get; }
        dynamic Ilosc { get; set; }
        dynamic IloscJm { get; set; }
        dynamic Jm { get; set; }
        dynamic Opis { get; set; }
        dynamic CenaNettoPrzedRabatem { get; set; }
        dynamic CenaBruttoPrzedRabatem { get; set; }
    }

    /// <summary>
    /// Missing stock for a document's positions, indexed from 1.
    /// </summary>
    public interface SuBraki
    {
        int Liczba { get; }
        SuBrak this[int indeks] { get; }
    }

    public interface SuBrak
    {
        dynamic TowarId { get; }
        dynamic Brak { get; }
    }

    /// <summary>
    /// A product; a new one (TowaryManager.DodajTowar) gets its Identyfikator when saved.
    /// </summary>
    public interface Towar
    {
        dynamic Identyfikator { get; }
        dynamic Rodzaj { get; set; }
        string Symbol { get; set; }
        string Nazwa { get; set; }
        TwSkladniki Skladniki { get; }
        void Zapisz();
    }

    /// <summary>
    /// Components of a set product, indexed from 1; each element is a TwSkladnik.
    /// </summary>
    public interface TwSkladniki
    {
        int Liczba { get; }
        object this[int indeks] { get; }
        TwSkladnik Dodaj(object towarId);
    }

    public interface TwSkladnik
    {
        dynamic TowarId { get; }
        dynamic Ilosc { get; set; }
    }

    public interface Kontrahent
    {
        dynamic Identyfikator { get; }
        string Nazwa { get; set; }
        void Zapisz();
    }

    /// <summary>
    /// A financial document (settlement or bank operation).
    /// </summary>
    public interface FinDokument
    {
        string NumerPelny { get; }
        dynamic Data { get; set; }
        dynamic ObiektPowiazanyTyp { get; }
        dynamic ObiektPowiazanyId { get; }
        dynamic WartoscPoczatkowaWaluta { get; set; }
        dynamic Tytulem { get; set; }
        FinRozliczenia Rozliczenia { get; }

        void ObiektPowiazanyWstaw(object typ, object identyfikator);
        string GenerujTytul();
        void Zapisz();
        void Zamknij();
        void Wyswietl(bool modalnie);
    }

    public interface FinRozliczenia
    {
        void Rozlicz(FinDokument dokument, object kwota);
    }
}
