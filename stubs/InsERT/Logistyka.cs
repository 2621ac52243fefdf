// Stand-in for Subiekt nexo Sfera (InsERT), a host program that is not present here: only the types and members DorvaTor uses; nothing here talks to a host.
using System;
using System.Collections.Generic;
using InsERT.Moria.ModelDanych;
using InsERT.Mox.ObiektyBiznesowe;

namespace InsERT.Moria.Dokumenty.Logistyka
{
    public enum TypDokumentu
    {
        Przychodzacy,
        Sprzedazy,
        Wychodzacy,
        PA,
        WZ,
        RW,
        MM
    }

    public enum StatusFiskalizacji
    {
        Niefiskalizowany,
        Fiskalizowany
    }

    public enum MetodaGrupowaniaPozycji
    {
        NieGrupuj
    }

    public enum MetodaWyliczeniaCen
    {
        NaPodstawieDokumentu
    }

    public enum MiejsceDostawyTyp
    {
        MagazynOdbiorcy
    }

    public enum PrzenoszeniePlatnosciNatychmiastowych
    {
        OstatniaPrzeniesPozostale
    }

    public enum PrzenoszeniePrzedplat
    {
        WszystkieDoOstatniego
    }

    /// <summary>
    /// How an order's positions and payments are carried to the document that fulfils it.
    /// </summary>
    public class ParametryGrupowaniaDS
    {
        public MetodaGrupowaniaPozycji MetodaGrupowaniaPozycji { get; set; }
        public MetodaWyliczeniaCen MetodaWyliczeniaCen { get; set; }
        public MiejsceDostawy MiejsceDostawy { get; set; }
        public MiejsceDostawyTyp MiejsceDostawyTyp { get; set; }
        public Podmiot NabywcaSprzedawca { get; set; }
        public Podmiot OdbiorcaDostawca { get; set; }
        public PrzenoszeniePlatnosciNatychmiastowych PrzeniesNatychmiastowe { get; set; }
        public PrzenoszeniePrzedplat PrzeniesPrzedplaty { get; set; }
        public int OperacjePrzeliczaniaDokumentu { get; set; }
    }

    public interface IPozycjeDokumentu
    {
        PozycjaDokumentu Dodaj(Asortyment asortyment, decimal ilosc, JednostkaMiaryAsortymentu jednostka);
    }

    public interface IPlatnosciDokumentu
    {
        PlatnoscDokumentu DodajPrzedplate(PozycjaHarmonogramuRozrachunku pozycjaHarmonogramu, decimal kwota);
        PlatnoscDokumentu DodajPlatnoscNatychmiastowa(FormaPlatnosci formaPlatnosci, decimal kwota);
        PlatnoscDokumentu DodajPlatnoscOdroczona(decimal kwota, int terminDni);
    }

    public interface IDokumenty
    {
        IDane<Dokument> Dane { get; }
    }

    public interface IDokumentSprzedazy : IObiektBiznesowy, IDisposable
    {
        Dokument Dane { get; }
        IPozycjeDokumentu Pozycje { get; }
        IPlatnosciDokumentu Platnosci { get; }
        void WypelnijNaPodstawieZK(ICollection<PozycjaDokumentu> pozycje, Dokument zamowienie, ParametryGrupowaniaDS parametry);
        void Przelicz();
        bool Zapisz();
    }

    public interface IDokumentySprzedazy
    {
        IDane<Dokument> Dane { get; }
        IDokumentSprzedazy Znajdz(Dokument dane);
        IDokumentSprzedazy Utworz(KonfiguracjaDokumentu konfiguracja);
    }

    public interface IWydanieZewnetrzne : IObiektBiznesowy, IDisposable
    {
        Dokument Dane { get; }
        IPozycjeDokumentu Pozycje { get; }
        IPlatnosciDokumentu Platnosci { get; }
        void WypelnijNaPodstawieZK(ICollection<PozycjaDokumentu> pozycje, Dokument zamowienie, ParametryGrupowaniaDS parametry);
        void Przelicz();
        bool Zapisz();
    }

    public interface IWydaniaZewnetrzne
    {
        IDane<Dokument> Dane { get; }
        IWydanieZewnetrzne Znajdz(Dokument dane);
        IWydanieZewnetrzne Utworz(KonfiguracjaDokumentu konfiguracja);
    }

    public interface IRozchodWewnetrzny : IObiektBiznesowy, IDisposable
    {
        Dokument Dane { get; }
        IPozycjeDokumentu Pozycje { get; }
        void WypelnijNaPodstawieZK(ICollection<PozycjaDokumentu> pozycje, Dokument zamowienie, ParametryGrupowaniaDS parametry);
        void Przelicz();
        bool Zapisz();
    }

    public interface IRozchodyWewnetrzne
    {
        IDane<Dokument> Dane { get; }
        IRozchodWewnetrzny Znajdz(Dokument dane);
        IRozchodWewnetrzny Utworz(KonfiguracjaDokumentu konfiguracja);
    }

    public interface IPrzesuniecieMiedzymagazynowe : IObiektBiznesowy, IDisposable
    {
        Dokument Dane { get; }
        IPozycjeDokumentu Pozycje { get; }
        Magazyn MagazynDocelowy { get; set; }
        void Przelicz();
        bool Zapisz();
    }

    public interface IPrzesunieciaMiedzymagazynowe
    {
        IDane<Dokument> Dane { get; }
        IPrzesuniecieMiedzymagazynowe Utworz(KonfiguracjaDokumentu konfiguracja);
    }

    public interface IZamowienieOdKlienta : IObiektBiznesowy, IDisposable
    {
        IPozycjeDokumentu Pozycje { get; }
        void Przelicz();
        bool Zapisz();
    }

    public interface IZamowieniaOdKlientow
    {
        IDane<Dokument> Dane { get; }
        IZamowienieOdKlienta Znajdz(Dokument dane);
    }
}
