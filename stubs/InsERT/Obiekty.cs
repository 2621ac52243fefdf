// Stand-in for Subiekt nexo Sfera (InsERT), a host program that is not present here: the managers and business objects a session serves, working in memory on the records of its BazaNexo.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.ModelDanych;
using InsERT.Mox.BusinessObjects;
using InsERT.Mox.ObiektyBiznesowe;

namespace InsERT.Moria.Sfera
{
    /// <summary>
    /// Records of one kind, read afresh from the list on each call.
    /// </summary>
    internal class Dane<T> : IDane<T>
    {
        readonly Func<IEnumerable<T>> _zrodlo;

        public Dane(Func<IEnumerable<T>> zrodlo)
        {
            _zrodlo = zrodlo;
        }

        public IQueryable<T> Wszystkie()
        {
            return _zrodlo().ToList().AsQueryable();
        }
    }

    /// <summary>
    /// A warehouse transfer: the document and the warehouse its goods go to.
    /// </summary>
    internal class DokumentMM : Dokument
    {
        public Magazyn MagazynDocelowy { get; set; }
    }

    /// <summary>
    /// The documents of one kind (all kinds when rodzaj is null). Utworz makes a new, unsaved
    /// document of the type tworzony, and only from a configuration of that type.
    /// </summary>
    internal class MenedzerDokumentow : IDokumenty, IZamowieniaOdKlientow, IDokumentySprzedazy, IWydaniaZewnetrzne, IRozchodyWewnetrzne, IPrzesunieciaMiedzymagazynowe
    {
        readonly BazaNexo _baza;
        readonly TypDokumentu? _rodzaj;
        readonly TypDokumentu? _tworzony;

        public MenedzerDokumentow(BazaNexo baza, TypDokumentu? rodzaj, TypDokumentu? tworzony)
        {
            _baza = baza;
            _rodzaj = rodzaj;
            _tworzony = tworzony;
        }

        public IDane<Dokument> Dane => new Dane<Dokument>(() => _baza.Dokumenty.Where(d => _rodzaj == null || d.PodajTypDokumentu() == _rodzaj));

        DokumentBiznesowy Znajdz(Dokument dane)
        {
            if (dane == null)
                return null;
            if (!_baza.Dokumenty.Contains(dane) || (_rodzaj != null && dane.PodajTypDokumentu() != _rodzaj))
                throw new ArgumentException($"Dokument {dane.NumerWewnetrzny?.PelnaSygnatura} ({dane.Id}) nie należy do dokumentów typu {_rodzaj} tej bazy.");
            return new DokumentBiznesowy(_baza, dane);
        }

        DokumentBiznesowy Utworz(KonfiguracjaDokumentu konfiguracja)
        {
            if (konfiguracja?.TypDokumentu != (int?)_tworzony)
                throw new ArgumentException($"Konfiguracja typu {konfiguracja?.TypDokumentu} nie tworzy dokumentu {_tworzony}.");
            var dokument = _tworzony == TypDokumentu.RW ? new DokumentRW() : _tworzony == TypDokumentu.MM ? new DokumentMM() : new Dokument();
            dokument.Symbol = _tworzony.ToString();
            dokument.Pozycje = new List<PozycjaDokumentu>();
            dokument.PlatnosciDokumentow = new List<PlatnoscDokumentu>();
            return new DokumentBiznesowy(_baza, dokument);
        }

        IZamowienieOdKlienta IZamowieniaOdKlientow.Znajdz(Dokument dane) => Znajdz(dane);
        IDokumentSprzedazy IDokumentySprzedazy.Znajdz(Dokument dane) => Znajdz(dane);
        IWydanieZewnetrzne IWydaniaZewnetrzne.Znajdz(Dokument dane) => Znajdz(dane);
        IRozchodWewnetrzny IRozchodyWewnetrzne.Znajdz(Dokument dane) => Znajdz(dane);
        IDokumentSprzedazy IDokumentySprzedazy.Utworz(KonfiguracjaDokumentu konfiguracja) => Utworz(konfiguracja);
        IWydanieZewnetrzne IWydaniaZewnetrzne.Utworz(KonfiguracjaDokumentu konfiguracja) => Utworz(konfiguracja);
        IRozchodWewnetrzny IRozchodyWewnetrzne.Utworz(KonfiguracjaDokumentu konfiguracja) => Utworz(konfiguracja);
        IPrzesuniecieMiedzymagazynowe IPrzesunieciaMiedzymagazynowe.Utworz(KonfiguracjaDokumentu konfiguracja) => Utworz(konfiguracja);
    }

    /// <summary>
    /// One document being edited. Zapisz checks it; a valid new document gets the next id and the
    /// next number of its symbol and joins the database; an invalid one stays out and its errors
    /// are in InvalidData.
    /// </summary>
    internal class DokumentBiznesowy : IDokumentSprzedazy, IWydanieZewnetrzne, IRozchodWewnetrzny, IPrzesuniecieMiedzymagazynowe, IZamowienieOdKlienta,
        IPozycjeDokumentu, IPlatnosciDokumentu, IUnitOfWork
    {
        readonly BazaNexo _baza;
        readonly List<IEntityDataErrors> _bledy = new List<IEntityDataErrors>();

        public DokumentBiznesowy(BazaNexo baza, Dokument dane)
        {
            _baza = baza;
            Dane = dane;
        }

        public Dokument Dane { get; }
        public IPozycjeDokumentu Pozycje => this;
        public IPlatnosciDokumentu Platnosci => this;
        public IUnitOfWork UnitOfWork => this;
        public IEnumerable<object> Participants => new object[] { this };
        public IEnumerable<IEntityDataErrors> InvalidData => _bledy;

        public Magazyn MagazynDocelowy
        {
            get { return ((DokumentMM)Dane).MagazynDocelowy; }
            set { ((DokumentMM)Dane).MagazynDocelowy = value; }
        }

        public PozycjaDokumentu Dodaj(Asortyment asortyment, decimal ilosc, JednostkaMiaryAsortymentu jednostka)
        {
            var pozycja = new PozycjaDokumentu { AsortymentAktualny = asortyment, Ilosc = ilosc, IloscWJednostceBazowej = ilosc, JednostkaMiaryAs = jednostka };
            Dane.Pozycje.Add(pozycja);
            return pozycja;
        }

        public PlatnoscDokumentu DodajPrzedplate(PozycjaHarmonogramuRozrachunku pozycjaHarmonogramu, decimal kwota)
        {
            return DodajPlatnosc(new PlatnoscDokumentu { RodzajPlatnosci = 1, PozycjaHarmonogramuRozrachunku = pozycjaHarmonogramu, KwotaDokumentu = kwota });
        }

        public PlatnoscDokumentu DodajPlatnoscNatychmiastowa(FormaPlatnosci formaPlatnosci, decimal kwota)
        {
            return DodajPlatnosc(new PlatnoscDokumentu { RodzajPlatnosci = 2, FormaPlatnosci = formaPlatnosci, KwotaDokumentu = kwota });
        }

        public PlatnoscDokumentu DodajPlatnoscOdroczona(decimal kwota, int terminDni)
        {
            return DodajPlatnosc(new PlatnoscDokumentu { RodzajPlatnosci = 3, KwotaDokumentu = kwota, TerminDni = terminDni });
        }

        PlatnoscDokumentu DodajPlatnosc(PlatnoscDokumentu platnosc)
        {
            Dane.PlatnosciDokumentow.Add(platnosc);
            return platnosc;
        }

        /// <summary>
        /// Copies the given positions of the order one to one, and the parties and delivery place
        /// from the parameters; payments are not carried over (the caller adds them).
        /// </summary>
        public void WypelnijNaPodstawieZK(ICollection<PozycjaDokumentu> pozycje, Dokument zamowienie, ParametryGrupowaniaDS parametry)
        {
            foreach (var pozycja in pozycje)
            {
                Dodaj(pozycja.AsortymentAktualny, pozycja.Ilosc, pozycja.JednostkaMiaryAs).IloscWJednostceBazowej = pozycja.IloscWJednostceBazowej;
            }
            Dane.MiejsceDostawy = parametry.MiejsceDostawy;
            Dane.NabywcaSprzedawcaWybrany = parametry.NabywcaSprzedawca;
            Dane.OdbiorcaWybrany = parametry.OdbiorcaDostawca;
            Dane.OperacjePrzeliczaniaDokumentu = parametry.OperacjePrzeliczaniaDokumentu;
        }

        /// <summary>
        /// Brings each position's base quantity up to its quantity; the stand-in keeps no unit
        /// conversions, so every unit counts as the base one.
        /// </summary>
        public void Przelicz()
        {
            foreach (var pozycja in Dane.Pozycje)
            {
                pozycja.IloscWJednostceBazowej = pozycja.Ilosc;
            }
        }

        public bool Zapisz()
        {
            _bledy.Clear();
            var bledy = new BledyEncji();
            if (Dane.Magazyn == null)
                bledy.DodajBladPola("Pole jest wymagane.", nameof(Dokument.Magazyn));
            if (Dane.Pozycje == null || Dane.Pozycje.Count == 0)
                bledy.Bledy.Add("Dokument musi mieć co najmniej jedną pozycję.");
            if (Dane is DokumentMM mm && (mm.MagazynDocelowy == null || mm.MagazynDocelowy == mm.Magazyn))
                bledy.DodajBladPola("Magazyn docelowy musi być podany i różny od źródłowego.", nameof(DokumentMM.MagazynDocelowy));
            if (bledy.Bledy.Count > 0 || bledy.BledyPol.Count > 0)
            {
                _bledy.Add(bledy);
                return false;
            }

            if (!_baza.Dokumenty.Contains(Dane))
            {
                Dane.Id = _baza.Dokumenty.Select(d => d.Id).DefaultIfEmpty(0).Max() + 1;
                var numer = _baza.Dokumenty.Count(d => d.Symbol == Dane.Symbol) + 1;
                Dane.NumerWewnetrzny = new NumerDokumentu { PelnaSygnatura = $"{Dane.Symbol} {numer}/{DateTime.Today.Year}" };
                _baza.Dokumenty.Add(Dane);
            }
            return true;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A document's errors: of the document itself, and of its fields grouped by message.
    /// </summary>
    internal class BledyEncji : IEntityDataErrors
    {
        public List<string> Bledy { get; } = new List<string>();
        public List<KeyValuePair<string, string>> BledyPol { get; } = new List<KeyValuePair<string, string>>();

        public void DodajBladPola(string blad, string pole)
        {
            BledyPol.Add(new KeyValuePair<string, string>(blad, pole));
        }

        public IEnumerable<string> Errors => Bledy;
        public IEnumerable<IGrouping<string, string>> MemberErrors => BledyPol.GroupBy(b => b.Key, b => b.Value);
    }

    /// <summary>
    /// Parties, goods and warehouses of the database.
    /// </summary>
    internal class Kartoteki : InsERT.Moria.Klienci.IPodmioty, InsERT.Moria.Asortymenty.IAsortymenty, InsERT.Moria.Asortymenty.IMagazyny
    {
        readonly BazaNexo _baza;

        public Kartoteki(BazaNexo baza)
        {
            _baza = baza;
        }

        IDane<Podmiot> InsERT.Moria.Klienci.IPodmioty.Dane => new Dane<Podmiot>(() => _baza.Podmioty);
        IDane<Asortyment> InsERT.Moria.Asortymenty.IAsortymenty.Dane => new Dane<Asortyment>(() => _baza.Asortymenty);
        IDane<Magazyn> InsERT.Moria.Asortymenty.IMagazyny.Dane => new Dane<Magazyn>(() => _baza.Magazyny);
    }

    /// <summary>
    /// Gives a flag to a document of the database with this id and exactly this type, in place of
    /// its earlier flag; false when there is no such document.
    /// </summary>
    internal class FlagiWlasne : InsERT.Moria.Flagi.IFlagiWlasne
    {
        readonly BazaNexo _baza;

        public FlagiWlasne(BazaNexo baza)
        {
            _baza = baza;
        }

        public bool NadajFlage(int idFlagi, Type typObiektu, long idObiektu)
        {
            return NadajFlage(idFlagi, typObiektu, idObiektu, null);
        }

        public bool NadajFlage(int idFlagi, Type typObiektu, long idObiektu, string komentarz)
        {
            if (!_baza.Dokumenty.Any(d => d.Id == idObiektu && d.GetType() == typObiektu))
                return false;
            _baza.Flagi.RemoveAll(f => f.TypObiektu == typObiektu && f.IdObiektu == idObiektu);
            _baza.Flagi.Add(new NadanaFlaga { IdFlagi = idFlagi, TypObiektu = typObiektu, IdObiektu = idObiektu, Komentarz = komentarz });
            return true;
        }
    }

    internal class Wydruki : InsERT.Moria.Wydruki.IWydruki
    {
        public InsERT.Moria.Wydruki.IWydruk Utworz(InsERT.Moria.Wydruki.Enums.TypWzorcaWydruku typWzorca)
        {
            return new Wydruk(typWzorca);
        }
    }

    /// <summary>
    /// A printout of a document on one template. There is no printer here, so Drukuj fails with
    /// that error; DrukujDoPdf writes the document's number and positions to a PDF file.
    /// </summary>
    internal class Wydruk : InsERT.Moria.Wydruki.IWydruk
    {
        readonly InsERT.Moria.Wydruki.Enums.TypWzorcaWydruku _wzorzec;
        readonly List<string> _bledy = new List<string>();

        public Wydruk(InsERT.Moria.Wydruki.Enums.TypWzorcaWydruku wzorzec)
        {
            _wzorzec = wzorzec;
        }

        public object ObiektDoWydruku { get; set; }
        public bool OstatniaOperacjaZakonczonaSukcesem { get; private set; }

        public void Drukuj(bool bezPodgladu)
        {
            _bledy.Clear();
            _bledy.Add(ObiektDoWydruku is Dokument ? "Brak drukarki: dokument można zapisać tylko do pliku PDF." : "Nie wskazano dokumentu do wydruku.");
            OstatniaOperacjaZakonczonaSukcesem = false;
        }

        public void DrukujDoPdf(string sciezkaPliku)
        {
            _bledy.Clear();
            var dokument = ObiektDoWydruku as Dokument;
            if (dokument == null)
            {
                _bledy.Add("Nie wskazano dokumentu do wydruku.");
                OstatniaOperacjaZakonczonaSukcesem = false;
                return;
            }
            File.WriteAllBytes(sciezkaPliku, WydrukPdf.Zapisz(_wzorzec, dokument));
            OstatniaOperacjaZakonczonaSukcesem = true;
        }

        public IEnumerable<string> PobierzListeBledow()
        {
            return _bledy.ToList();
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// There is no fiscal printer here: each command is reported as blocked, which also releases a
    /// caller waiting for fiscalization to end.
    /// </summary>
    internal class FiskalizacjaDokumentu : InsERT.Moria.Urzadzenia.IFiskalizacjaDokumentu
    {
#pragma warning disable 67
        public event EventHandler<InsERT.Moria.Urzadzenia.FiskalizacjaRozpoczetaEventArgs> RozpoczetoFiskalizacje;
        public event EventHandler<InsERT.Moria.Urzadzenia.FiskalizacjaPrzyjetaDoRealizacjiEventArgs> PrzyjetoPolecenieFiskalizacji;
        public event EventHandler<InsERT.Moria.Urzadzenia.FiskalizacjaZakonczonaEventArgs> ZakonczonoFiskalizacje;
#pragma warning restore 67
        public event EventHandler<InsERT.Moria.Urzadzenia.FiskalizacjaZablokowanaEventArgs> FiskalizacjaZablokowana;

        public void Fiskalizuj(int idDokumentu, int idDrukarki)
        {
            FiskalizacjaZablokowana?.Invoke(this, new InsERT.Moria.Urzadzenia.FiskalizacjaZablokowanaEventArgs());
        }
    }
}
