// Stand-in for Subiekt nexo Sfera (InsERT), a host program that is not present here: only the types and members DorvaTor uses, as plain data classes held in memory.
using System;
using System.Collections.Generic;
using InsERT.Moria.Dokumenty.Logistyka;

namespace InsERT.Moria.ModelDanych
{
    /// <summary>
    /// A document record of the host.
    /// </summary>
    public class Dokument
    {
        public int Id { get; set; }
        public string Symbol { get; set; }
        public NumerDokumentu NumerWewnetrzny { get; set; }
        public Magazyn Magazyn { get; set; }
        public KonfiguracjaDokumentu KonfiguracjaRealizujacego { get; set; }
        public MiejsceDostawy MiejsceDostawy { get; set; }
        public Podmiot NabywcaSprzedawcaWybrany { get; set; }
        public Podmiot OdbiorcaWybrany { get; set; }
        public int OperacjePrzeliczaniaDokumentu { get; set; }
        public ICollection<PozycjaDokumentu> Pozycje { get; set; }
        public bool? PosiadaAspektFinansowy { get; set; }
        public ICollection<PlatnoscDokumentu> PlatnosciDokumentow { get; set; }
        public Osoba WystawilaOsoba { get; set; }
        public int StatusFiskalizacji { get; set; }

        /// <summary>
        /// The kind of the document, from its symbol: an order from a customer (ZK) is incoming,
        /// invoices and receipts are sales, WZ is outgoing; RW and MM are their own kinds.
        /// </summary>
        public TypDokumentu PodajTypDokumentu()
        {
            switch (Symbol)
            {
                case "ZK":
                    return TypDokumentu.Przychodzacy;
                case "FS":
                case "FU":
                case "FL":
                case "FM":
                case "PA":
                case "PI":
                    return TypDokumentu.Sprzedazy;
                case "WZ":
                    return TypDokumentu.Wychodzacy;
                case "RW":
                    return TypDokumentu.RW;
                case "MM":
                    return TypDokumentu.MM;
                default:
                    throw new InvalidOperationException($"Nieznany symbol dokumentu: '{Symbol}'.");
            }
        }
    }

    public class DokumentRW : Dokument
    {
    }

    public class NumerDokumentu
    {
        public string PelnaSygnatura { get; set; }
    }

    public class Magazyn
    {
        public int Id { get; set; }
        public string Symbol { get; set; }
    }

    public class KonfiguracjaDokumentu
    {
        public int? TypDokumentu { get; set; }
    }

    public class MiejsceDostawy
    {
    }

    public class Podmiot
    {
        public Osoba Osoba { get; set; }
    }

    public class Osoba
    {
        public Uzytkownik Uzytkownik { get; set; }
    }

    public class Uzytkownik
    {
        public string Login { get; set; }
    }

    public class PozycjaDokumentu
    {
        public Asortyment AsortymentAktualny { get; set; }
        public decimal IloscWJednostceBazowej { get; set; }
        public decimal Ilosc { get; set; }
        public JednostkaMiaryAsortymentu JednostkaMiaryAs { get; set; }
    }

    public class Asortyment
    {
        public int Id { get; set; }
        public string Symbol { get; set; }
        public JednostkaMiaryAsortymentu JednostkaSprzedazy { get; set; }
        public ICollection<JednostkaMiaryAsortymentu> JednostkiMiar { get; set; }
    }

    public class JednostkaMiaryAsortymentu
    {
        public JednostkaMiary JednostkaMiary { get; set; }
    }

    public class JednostkaMiary
    {
        public string Symbol { get; set; }
    }

    public class PlatnoscDokumentu
    {
        public int RodzajPlatnosci { get; set; }
        public PozycjaHarmonogramuRozrachunku PozycjaHarmonogramuRozrachunku { get; set; }
        public decimal KwotaDokumentu { get; set; }
        public FormaPlatnosci FormaPlatnosci { get; set; }
        public int? TerminDni { get; set; }
    }

    public class PozycjaHarmonogramuRozrachunku
    {
    }

    public class FormaPlatnosci
    {
    }
}
