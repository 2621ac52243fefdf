/*
 * Wraps one Subiekt GT document and presents it to the export pipeline: its identifiers, import
 * date, dispatch record and linked source documents, plus one method per carrier family that turns
 * the document into that carrier's consignment record. Each list method picks a converter from the
 * export method. It loads that converter's settings either from the per-call file store (ZPliku
 * with a file name) or from a static Odczytaj, runs it, and in most branches attaches the linked
 * source records built by GetDanePowiazanychZrodel. Those records appear only if the two
 * Czy...JakoPowiazany flags are set before the list method is called. Document positions are read
 * from Subiekt GT through SubiektGTService and reused for up to a minute. Export methods a list
 * method does not handle end in an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.APACZKA;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.PRZEWOZNIK.DSV;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.Model.PRZEWOZNIK.GLS_CZ;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK;
using DorvaTor.Model.PRZEWOZNIK.OMNISELL;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.PEKAES;
using DorvaTor.Model.PRZEWOZNIK.RHENUS;
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.ModelSTD;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.View.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.DO_POCZTY_ALLEGRO;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.DO_DPD;
using DorvaTor.SUBIEKT_GT.DO_JAS;
using DorvaTor.SUBIEKT_GT.DO_PEKAES;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_GT.DO_ALLEGRO_INPOST;
using DorvaTor.SUBIEKT_GT.DO_APACZKA;
using DorvaTor.SUBIEKT_GT.DO_CZECH_LOGISTIC;
using DorvaTor.SUBIEKT_GT.DO_DHL24;
using DorvaTor.SUBIEKT_GT.DO_DHL_PARCELSHOP;
using DorvaTor.SUBIEKT_GT.DO_DSV;
using DorvaTor.SUBIEKT_GT.DO_FEDEX;
using DorvaTor.SUBIEKT_GT.DO_GEIS;
using DorvaTor.SUBIEKT_GT.DO_GLS;
using DorvaTor.SUBIEKT_GT.DO_GLSCZ;
using DorvaTor.SUBIEKT_GT.DO_GLS_DE;
using DorvaTor.SUBIEKT_GT.DO_INNEGO_PRZEWOZNIKA;
using DorvaTor.SUBIEKT_GT.DO_INPOST_KURIER;
using DorvaTor.SUBIEKT_GT.DO_OMNISELL;
using DorvaTor.SUBIEKT_GT.DO_PACZKOMATY;
using DorvaTor.SUBIEKT_GT.DO_PATRONSERVICE;
using DorvaTor.SUBIEKT_GT.DO_POCZTY;
using DorvaTor.SUBIEKT_GT.DO_PWR;
using DorvaTor.SUBIEKT_GT.DO_POLKURIER;
using DorvaTor.SUBIEKT_GT.DO_SCHENKER;
using DorvaTor.SUBIEKT_GT.DO_SUUS;
using DorvaTor.SUBIEKT_GT.DO_SWIAT_PRZESYLEK;
using DorvaTor.SUBIEKT_GT.DO_UPS;
using DorvaTor.SUBIEKT_GT.DO_WZA;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using DorvaTor.SUBIEKT_GT.MODEL.PACZKI;
using DorvaTor.SUBIEKT_GT.MODEL.POZYCJE;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.SLOWNIKI.ENUMS;

namespace DorvaTor.SUBIEKT_GT.MODEL
{
    /// <summary>
    /// Holds no copy of the document's data: almost every member either delegates to the wrapped
    /// DokumentSubiektGT or hands it to a carrier converter. It also implements
    /// IZwracajacyPozycjeDokumentuSubiektGt through GetPozycje, and several converters receive this
    /// object itself as an argument.
    /// </summary>
    public class DokumentSubiektGtDoEksportu : IEksportowalny, IZwracajacyPozycjeDokumentuSubiektGt
    {
        /// <summary>
        /// The wrapped document. Every converter in this class receives this same instance, and the
        /// constructor guarantees that it is not null.
        /// </summary>
        private readonly DokumentSubiektGT _dokument;
        /// <summary>
        /// Connection used only by GetPozycje to read the document's positions from Subiekt GT.
        /// </summary>
        private readonly SubiektGTService _subiektGt;
        /// <summary>
        /// Time of the last successful position fetch. It only has meaning while _pozycjeDokumentu
        /// is not null, and GetPozycje compares it with the current local time to decide whether
        /// the cache is still fresh.
        /// </summary>
        private DateTime _dataPobraniaPozycji;
        /// <summary>
        /// Cached positions. This stays null until the first GetPozycje call and is then replaced
        /// on each refetch, never cleared.
        /// </summary>
        private List<PozycjaDokumentuSubiektGt> _pozycjeDokumentu;
        /// <summary>
        /// Package definition settings. They are passed unchanged to the FedEx, DPD and InPost
        /// ShipX courier converters, and they are also the input for _definicjePaczekService.
        /// </summary>
        private readonly DefinicjePaczekSubiektGtUstawienia _ustawieniaDefinicji;
        /// <summary>
        /// Built once in the constructor from _ustawieniaDefinicji and shared by the Geis, Geis
        /// Cargo and Schenker conversions for the lifetime of this wrapper.
        /// </summary>
        private readonly DefinicjePaczekSubiektGtService _definicjePaczekService;
        /// <summary>
        /// Package type mapping service, passed to the FedEx, Geis, Geis Cargo and Schenker
        /// converters.
        /// </summary>
        private readonly DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ.MapowanieRodzajuOpakowaniaService _mapowanieService;
        /// <summary>
        /// All dictionary values supplied by the caller. Only GetListGeis reads them, filtering
        /// them down to active Geis handling unit codes.
        /// </summary>
        private readonly List<WartoscSlownika> _wartosciSlownikowe;
        /// <summary>
        /// Window service handed to the interactive selection helpers (WyborKodNazwaDoListu,
        /// WyborUslugiWzaDoListu) and to every WZA converter that GetList constructs.
        /// </summary>
        private readonly IWindowService _windowService;
        /// <summary>
        /// Application settings store used for account selection conditions and for the Czech
        /// Logistic delivery method list. It is separate from the per-call file store
        /// (IBazaUstawienPlikowych) that the list methods receive as a parameter.
        /// </summary>
        private readonly IBazaUstawien _bazaUstawien;

        /// <summary>
        /// Requires the document, the Subiekt GT service, the dictionary values, the window service
        /// and the settings store, and throws ArgumentNullException for any of them that is null.
        /// </summary>
        public DokumentSubiektGtDoEksportu(DokumentSubiektGT dokument, SubiektGTService subiektGt, DefinicjePaczekSubiektGtUstawienia ustawieniaDefinicji, DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ.MapowanieRodzajuOpakowaniaService mapowanieService, List<WartoscSlownika> wartosciSlownikowe, IWindowService windowService, IBazaUstawien bazaUstawien)
        {
            _dokument = dokument ?? throw new ArgumentNullException(nameof(dokument));
            _subiektGt = subiektGt ?? throw new ArgumentNullException(nameof(subiektGt));
            // Neither the package definition settings nor the mapping service is null-checked;
            // both are stored as given and only reach converters that take them.
            _ustawieniaDefinicji = ustawieniaDefinicji;
            // The service is created here rather than per call, so every Geis or Schenker
            // conversion made through this wrapper uses the same instance built from the same
            // settings.
            _definicjePaczekService = new DefinicjePaczekSubiektGtService(ustawieniaDefinicji);
            _mapowanieService = mapowanieService;
            _wartosciSlownikowe = wartosciSlownikowe ?? throw new ArgumentNullException(nameof(wartosciSlownikowe));
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
            _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
        }

        /// <summary>
        /// Opt-in flag read by GetDanePowiazanychZrodel. When it is true and the document is itself
        /// realizing another document, that other document's source data is attached to produced
        /// lists.
        /// </summary>
        public bool CzyRealizujacyJakoPowiazany { get; set; }
        /// <summary>
        /// Opt-in flag read by GetDanePowiazanychZrodel. When it is true and the document is
        /// realized by another document, that document's source data is attached to produced lists.
        /// </summary>
        public bool CzyRealizowanyJakoPowiazany { get; set; }

        /// <summary>
        /// Returns the document positions, reusing the last fetched list if it is less than one
        /// minute old and otherwise reading it again from Subiekt GT.
        /// </summary>
        public List<PozycjaDokumentuSubiektGt> GetPozycje()
        {
            if (_dokument == null) throw new InvalidOperationException("Obiekt nie ma przypisanego dokumentu do którego ma pobrać pozycje");
            if (_subiektGt == null) throw new InvalidOperationException("Brak obiektu pozwalającego na połączenie do Subiekta GT");

            // A cache hit needs both a previously fetched list and a fetch time strictly within
            // the last minute. For example, a list fetched 45 seconds ago is returned as is, while
            // one fetched 60 or more seconds ago triggers a new read. Within that window every
            // caller receives the same list instance, so any change a caller makes to it is seen
            // by later callers until the next refetch.
            if (_pozycjeDokumentu != null)
            {
                if (_dataPobraniaPozycji > DateTime.Now.AddMinutes(-1))
                {
                    return _pozycjeDokumentu;
                }
            }

            // Positions are requested by document ID together with the CzyHandlowy flag, so the
            // service can tell which kind of document the ID belongs to.
            _pozycjeDokumentu = _subiektGt.PobierzPozycjeDokumentu(_dokument.ID, _dokument.CzyHandlowy);
            // The timestamp is set only after a successful read. If PobierzPozycjeDokumentu
            // throws, the previous list and time stay as they were, and the next call tries again
            // once the old time is stale.
            _dataPobraniaPozycji = DateTime.Now;

            return _pozycjeDokumentu;
        }

        public string GetWartoscAtrybutuDokumentu(List<AtrybutSubiektGtBase> atrybuty)
        {
            return null;
        }

        /// <summary>
        /// The document's numeric ID is rendered as text to serve as its identifier in the source
        /// system.
        /// </summary>
        public string GetIdPms()
        {
            return _dokument.ID.ToString();
        }

        /// <summary>
        /// The full document number, as shown in Subiekt GT, serves as the document's number in the
        /// source system.
        /// </summary>
        public string GetNumerPms()
        {
            return _dokument.NumerPelny;
        }

        /// <summary>
        /// The source is fixed: every object of this class reports Subiekt GT as its origin.
        /// </summary>
        public Zrodlo GetZrodlo()
        {
            return Zrodlo.SubiektGT;
        }

        public DateTime GetDataImportu()
        {
            return _dokument.GetDataImportu();
        }

        /// <summary>
        /// Builds the list of linked source documents that most list methods attach to their
        /// result. Each of the two links needs both the caller's opt-in flag and the matching state
        /// on the document, so the list holds zero, one or two entries, with the realized document
        /// always placed before the realizing one.
        /// </summary>
        public List<DaneZrodla> GetDanePowiazanychZrodel()
        {
            var lista = new List<DaneZrodla>();

            // With CzyRealizowanyJakoPowiazany left false, nothing is added for the realized link
            // even if the document has one.
            if (CzyRealizowanyJakoPowiazany)
            {
                if (_dokument.CzyJestRealizowany)
                {
                    lista.Add(_dokument.GetDaneRealizowanego());
                }
            }

            // The realizing link is checked independently, so both entries can be present at once.
            if (CzyRealizujacyJakoPowiazany)
            {
                if (_dokument.CzyJestRealizujacy)
                {
                    lista.Add(_dokument.GetDaneRealizujacego());
                }
            }

            // Returns an empty list, never null, when nothing applies. Callers test it with Any()
            // and only then overwrite DodatkowoPowiazaneRekordyZrodla, which leaves whatever the
            // converter set in place when the list is empty.
            return lista;
        }

        /// <summary>
        /// Combines the parameterless GetDaneZrodla overload (taken from the document) with the
        /// document's import date.
        /// </summary>
        public DaneObiektuEksportowalnego GetDaneObiektuEksportowalnego()
        {
            return new DaneObiektuEksportowalnego(GetDaneZrodla(), GetDataImportu());
        }

        /// <summary>
        /// The cash on delivery status comes straight from the document's CzyPobraniowy flag.
        /// </summary>
        public bool CzyListPobraniowy()
        {
            return _dokument.CzyPobraniowy;
        }

        /// <summary>
        /// A Subiekt GT document is always reported as a single, non-collective document.
        /// </summary>
        public bool CzyDokumentZbiorczy()
        {
            return false;
        }

        public string GetNazwaBazy()
        {
            return _dokument.GetNazwaBazy();
        }

        /// <summary>
        /// The dispatch record is kept on the wrapped document, which is also where GetNadanie and
        /// GetSkroconeNadanie read from.
        /// </summary>
        public void SetNadanie(RekordHistorii getRekordHistorii)
        {
            _dokument.SetNadanie(getRekordHistorii);
        }

        public RekordHistorii GetNadanie()
        {
            return _dokument.GetNadanie();
        }

        public RekordHistoriiSkrocony GetSkroconeNadanie()
        {
            return _dokument.GetSkroconeNadanie();
        }


        /// <summary>
        /// Dispatches the Polish Post family of methods through a chain of ifs, each of which
        /// returns as soon as it matches. Some branches read their settings from the file store
        /// passed in, while others use the settings class's own static Odczytaj. Pickup point
        /// lookup and the postal account are forwarded only to the converters that take them. A
        /// method that matches no branch reaches the NotImplementedException at the end.
        /// </summary>
        public PrzesylkaType GetListPoczty(MetodaEksportuEnum metoda, IBazaUstawienPlikowych bazaUstawienPlikowych, IPocztaWyszukiwaniePlacowek punktyOdbioru, KontoPocztyPolskiej konto)
        {
            // Each of the three Allegro postal variants loads two files: its own product settings
            // and the shared Allegro postal address settings (SubiektGtDoAllegroPocztaUstawienia).
            if (metoda == MetodaEksportuEnum.AllegroPrzesylkaPolecona)
            {
                var ustawieniaPolecony = bazaUstawienPlikowych.ZPliku<SubiektGtDoAllegroPoleconaUstawienia>(SubiektGtDoAllegroPoleconaUstawienia.NAZWA_PLIKU);
                var ustawieniaAdresoweAllegroPocz = bazaUstawienPlikowych.ZPliku<SubiektGtDoAllegroPocztaUstawienia>(SubiektGtDoAllegroPocztaUstawienia.NAZWA_PLIKU);
                return SubiektGtDoAllegroPolecona.Go(_dokument, ustawieniaPolecony, ustawieniaAdresoweAllegroPocz);
            }

            // The Allegro courier 48 variant also needs pickup point lookup and the postal
            // account, which it passes on together with both settings files.
            if (metoda == MetodaEksportuEnum.AllegroValroviaKurier48)
            {
                var ustawieniaValrovia48 = bazaUstawienPlikowych.ZPliku<SubiektGtDoAllegroValrovia48Ustawienia>(SubiektGtDoAllegroValrovia48Ustawienia.NAZWA_PLIKU);
                var ustawieniaAdresoweAllegroPoczta = bazaUstawienPlikowych.ZPliku<SubiektGtDoAllegroPocztaUstawienia>(SubiektGtDoAllegroPocztaUstawienia.NAZWA_PLIKU);
                return SubiektGtDoAllegroValrovia48.Konwertuj(_dokument, ustawieniaValrovia48, ustawieniaAdresoweAllegroPoczta, punktyOdbioru, konto);
            }

            // The Allegro pickup-at-point variant passes the pickup point lookup on to the
            // converter alongside the account.
            if (metoda == MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie)
            {
                var ustawieniaOdbiorWPlacowceAll = bazaUstawienPlikowych.ZPliku<SubiektGtDoAllegroPocztaOdbiorWPunkcieUstawienia>(SubiektGtDoAllegroPocztaOdbiorWPunkcieUstawienia.NAZWA_PLIKU);
                var ustawieniaAdresoweAllegroPoczty = bazaUstawienPlikowych.ZPliku<SubiektGtDoAllegroPocztaUstawienia>(SubiektGtDoAllegroPocztaUstawienia.NAZWA_PLIKU);
                return SubiektGtDoAllegroPocztaOdbiorWPunkcie.Konwertuj(_dokument, ustawieniaOdbiorWPlacowceAll, ustawieniaAdresoweAllegroPoczty, punktyOdbioru, konto);
            }

            // Economy and priority ordinary letters share one converter and one settings file; the
            // last argument selects priority (true) or economy (false).
            if (metoda == MetodaEksportuEnum.PocztaZwyklyEkonomiczny)
            {
                var ustawienia = SubiektGtDoListZwyklyUstawienia.Odczytaj();
                return SubiektGtDoListZwykly.Konwertuj(_dokument, ustawienia, false);
            }
            if (metoda == MetodaEksportuEnum.PocztaZwyklyPriorytetowy)
            {
                var ustawienia = SubiektGtDoListZwyklyUstawienia.Odczytaj();
                return SubiektGtDoListZwykly.Konwertuj(_dokument, ustawienia, true);
            }

            // Economy and priority unregistered domestic mail share one settings file, and the bool
            // argument selects priority. The two inner ifs cover every value the outer condition
            // admits, so control never falls through.
            if (metoda == MetodaEksportuEnum.PocztaNierejestrowanaKrajowaEkonomiczna || metoda == MetodaEksportuEnum.PocztaNierejestrowanaKrajowaPriorytetowa)
            {
                var ustawienia = bazaUstawienPlikowych.ZPliku<SubiektGtDoNierejestrowanaKrajowaUstawienia>(SubiektGtDoNierejestrowanaKrajowaUstawienia.NAZWA_PLIKU);

                if (metoda == MetodaEksportuEnum.PocztaNierejestrowanaKrajowaEkonomiczna)
                {
                    var list = SubiektGtDoNierejestrowanaKrajowa.Konwertuj(_dokument, ustawienia, false); return list;
                }
                if (metoda == MetodaEksportuEnum.PocztaNierejestrowanaKrajowaPriorytetowa)
                {
                    var list = SubiektGtDoNierejestrowanaKrajowa.Konwertuj(_dokument, ustawienia, true); return list;
                }
            }

            // The business parcel method uses the Kurieska48 converter and settings. It is one of
            // the branches that forwards both the pickup point lookup and the postal account.
            if (metoda == MetodaEksportuEnum.PocztaPrzesylkaBiznesowa)
            {
                var ustawienia = SubiektGtDoKurieska48Ustawienia.Odczytaj();
                return SubiektGtDoKurieska48.Konwertuj(_dokument, ustawienia, punktyOdbioru, konto);
            }
            if (metoda == MetodaEksportuEnum.PocztaPoleconyPriorytetowy)
            {
                var ustawienia = SubiektGtDoPoleconaUstawienia.Odczytaj();
                // The flag selects priority (true) or economy (false), as the converter's
                // czyPriorytetowa; the company variants below do the same with their own settings.
                return SubiektGtDoPolecona.Go(_dokument, ustawienia, true);
            }
            if (metoda == MetodaEksportuEnum.PocztaPoleconyEkonomiczny)
            {
                var ustawienia = SubiektGtDoPoleconaUstawienia.Odczytaj();
                return SubiektGtDoPolecona.Go(_dokument, ustawienia, false);
            }
            if (metoda == MetodaEksportuEnum.PocztaPrzesylkaFirmowaPoleconaPriorytetowa)
            {
                var ustawienia = SubiektGtDoFirmowaPoleconaUstawienia.Odczytaj();
                return SubiektGtDoFirmowaPolecona.Go(_dokument, ustawienia, true);
            }
            if (metoda == MetodaEksportuEnum.PocztaPrzesylkaFirmowaPoleconaEkonomiczna)
            {
                var ustawienia = SubiektGtDoFirmowaPoleconaUstawienia.Odczytaj();
                return SubiektGtDoFirmowaPolecona.Go(_dokument, ustawienia, false);
            }

            // The older Valrovia method goes through the courier service converter
            // (UslugaKurierska), with settings read by Odczytaj.
            if (metoda == MetodaEksportuEnum.PocztaValrovia)
            {
                var ustawienia = SubiektGtDoUslugaKurierskaUstawienia.Odczytaj();
                return SubiektGtDoUslugaKurierska.Go(_dokument, ustawienia, punktyOdbioru, konto);
            }
            // The 2021 Valrovia converter is an instance: it receives the pickup point lookup
            // through its constructor and the account only on the call.
            if (metoda == MetodaEksportuEnum.PocztaValroviaKurier2021)
            {
                var ustawienia = bazaUstawienPlikowych.ZPliku<SubiektGtDoValrovia2021Ustawienia>(SubiektGtDoValrovia2021Ustawienia.NAZWA_PLIKU);
                var convert = new SubiektGtDoValrovia2021Konwerter(punktyOdbioru);
                var list = convert.Konwertuj(_dokument, ustawienia, konto);

                return list;
            }

            // Foreign registered mail reads its settings from the per-call file store and needs no
            // account.
            if (metoda == MetodaEksportuEnum.PocztaZagranicznaPolecona)
            {
                var ustawienia = bazaUstawienPlikowych.ZPliku<SubiektGtDoZagranicznaPoleconaUstawienia>(SubiektGtDoZagranicznaPoleconaUstawienia.NAZWA_PLIKU);
                return SubiektGtDoZagranicznaPolecona.Go(_dokument, ustawienia);
            }
            // Paczka24 and Paczka48 share one settings object and converter, and both forward the
            // account.
            if (metoda == MetodaEksportuEnum.PocztaPaczka24)
            {
                var ustawienia = SubiektGtDoUslugaPaczkowaUstawienia.Odczytaj();
                // The flag selects Paczka24 (true) or Paczka48 (false).
                return SubiektGtDoUslugaPaczkowa.Go(_dokument, ustawienia, true, konto);
            }
            if (metoda == MetodaEksportuEnum.PocztaPaczka48)
            {
                var ustawienia = SubiektGtDoUslugaPaczkowaUstawienia.Odczytaj();
                return SubiektGtDoUslugaPaczkowa.Go(_dokument, ustawienia, false, konto);
            }
            // The economy and priority postal parcels share one settings object. Here the flag
            // selects priority (true) or economy (false).
            if (metoda == MetodaEksportuEnum.PocztaPaczkaPocztowaEkonomiczna)
            {
                var ustawienia = SubiektGtDoPaczkaPocztowaUstawienia.Odczytaj();
                return SubiektGtDoPaczkaPocztowa.Konwertuj(_dokument, ustawienia, false);
            }

            if (metoda == MetodaEksportuEnum.PocztaPaczkaPocztowaPriorytetowa)
            {
                var ustawienia = SubiektGtDoPaczkaPocztowaUstawienia.Odczytaj();
                return SubiektGtDoPaczkaPocztowa.Konwertuj(_dokument, ustawienia, true);
            }
            // Global Expres needs only the document and its own settings.
            if (metoda == MetodaEksportuEnum.PocztaGlobalExpres)
            {
                var ustawienia = SubiektGtDoGlobalExpresUstawienia.Odczytaj();
                return SubiektGtDoGlobalExpres.Konwertuj(_dokument, ustawienia);
            }

            // Pallet shipments forward the account in addition to the settings.
            if (metoda == MetodaEksportuEnum.PocztaPrzesylkaPaletowa)
            {
                var ustawienia = SubiektGtDoPrzesylkaPaletowaUstawienia.Odczytaj();
                return SubiektGtDoPrzesylkaPaletowa.Konwertuj(_dokument, ustawienia, konto);
            }

            // Reached for any method not handled above, including methods of other carriers passed
            // here by mistake.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Builds a FedEx record from settings read by Odczytaj. Along with the account, the
        /// converter receives this object, the package definition settings and the mapping service,
        /// and the linked sources are then attached when there are any.
        /// </summary>
        public RekordListuFedEx GetListFedEx(MetodaEksportuEnum metoda, KontoFedEx konto, IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            var rekordFedEx = SubiektGtDoFedEx.Go(_dokument, SubiektGtDoFedExUstawienia.Odczytaj(), konto, this, _ustawieniaDefinicji, _mapowanieService);

            var zrodla = GetDanePowiazanychZrodel();
            // The converter's own value is replaced only when at least one linked source exists;
            // the same pattern repeats in most methods below.
            if (zrodla.Any())
            {
                rekordFedEx.DodatkowoPowiazaneRekordyZrodla = zrodla;
            }

            return rekordFedEx;
        }

        /// <summary>
        /// Converts the document to an InPost courier record, using the InPost courier settings and
        /// the sender location supplied by the caller.
        /// </summary>
        public ListInPost GetListInPostTrucker(MetodaEksportuEnum metoda, Lokacja daneNadawacy)
        {
            var rekordInPost = SubiektGtDoInPostKurier.Konwertuj(_dokument, SubiektGtDoInPostKurierUstawienia.Odczytaj(), daneNadawacy);

            var zrodla = GetDanePowiazanychZrodel();
            if (zrodla.Any())
            {
                rekordInPost.DodatkowoPowiazaneRekordyZrodla = zrodla;
            }

            return rekordInPost;
        }

        /// <summary>
        /// Converts the document to a Patron Service record with its settings from Odczytaj and the
        /// caller's sender location.
        /// </summary>
        public ListPatron GetListPatronService(LokacjaPatron daneNadawacy)
        {
            var rekordPatron = SubiektGtDoPatronService.Konwertuj(_dokument, SubiektGtDoPatronServiceUstawienia.Odczytaj(), daneNadawacy);

            var zrodla = GetDanePowiazanychZrodel();
            if (zrodla.Any())
            {
                rekordPatron.DodatkowoPowiazaneRekordyZrodla = zrodla;
            }

            return rekordPatron;
        }

        /// <summary>
        /// Handles two families: plain parcel lockers and the Allegro InPost methods. Both receive
        /// the same sender account, and every other method throws InvalidOperationException.
        /// </summary>
        public ListPaczkomat GetListPaczkomat(MetodaEksportuEnum metoda, KontoPaczkomaty daneNadawcy, IBazaUstawienPlikowych bazaUstawienPlikowych, IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro)
        {

            // The plain locker branch uses only its settings and the sender account.
            if (metoda == MetodaEksportuEnum.Paczkomaty)
            {
                var rekordPaczkomat = SubiektGtDoPaczkomaty.Konwertuj(_dokument, SubiektGtDoPaczkomatyUstawienia.Odczytaj(), daneNadawcy);

                var zrodla = GetDanePowiazanychZrodel();
                if (zrodla.Any())
                {
                    rekordPaczkomat.DodatkowoPowiazaneRekordyZrodla = zrodla;
                }

                return rekordPaczkomat;
            }

            // The Allegro branch passes the method through, so one converter can tell the mini
            // parcel and locker variants apart. It also receives the Allegro account lookup, and
            // its settings come from the Allegro InPost settings class.
            if (metoda == MetodaEksportuEnum.InPostAllegroMiniPaczka || metoda == MetodaEksportuEnum.InPostAllegroPaczkomaty || metoda == MetodaEksportuEnum.InPostAllegroPaczkomaty)
            {
                var rekordPaczkomat = SubiektGtDoAllegroInPost.Konwertuj(_dokument, daneNadawcy, SubiektGtDoAllegroInPostUstawienia.Odczytaj(), metoda, kontaAllegro);

                var zrodla = GetDanePowiazanychZrodel();
                if (zrodla.Any())
                {
                    rekordPaczkomat.DodatkowoPowiazaneRekordyZrodla = zrodla;
                }

                return rekordPaczkomat;
            }

            throw new InvalidOperationException($"Nie ma obsługi metody {metoda} w funkcji przygotowania listu dla paczkomatów");
        }

        /// <summary>
        /// Settings are loaded from the file store by a literal file name. A new converter instance
        /// is created for every call.
        /// </summary>
        public ListSuus GetListSuus(KontoSuus konto, IBazaUstawienPlikowych bazaUstawien)
        {
            var ustawienia = bazaUstawien.ZPliku<SubiektGtDoSuusUstawienia>("subiekt_gt_suus_ustawienia.xml");

            var converter = new SubiektGtDoSuus();
            var rekordSuus = converter.Konwertuj(_dokument, ustawienia, konto);

            var zrodla = GetDanePowiazanychZrodel();
            if (zrodla.Any())
            {
                rekordSuus.DodatkowoPowiazaneRekordyZrodla = zrodla;
            }

            return rekordSuus;
        }

        public ListRhenus GetListRhenus()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Converts to a DHL24 record with settings from Odczytaj and the caller's DHL24 account.
        /// </summary>
        public ListDhl24 GetListDhl24(MetodaEksportuEnum metoda, KontoDhl24 konto, IBazaUstawienPlikowych baza)
        {
            var rekopord = SubiektDoDhl24.Konwertuj(_dokument, SubiektDoDhl24Ustawienia.Odczytaj(), konto);

            var zrodla = GetDanePowiazanychZrodel();
            if (zrodla.Any())
            {
                rekopord.DodatkowoPowiazaneRekordyZrodla = zrodla;
            }

            return rekopord;

        }

        /// <summary>
        /// Builds a short text of three lines for use when choosing an export method: the document
        /// number, the name and the delivery address. Each line ends with Environment.NewLine, so
        /// the text ends with one as well.
        /// </summary>
        public string GetDaneDoWyboruMetody()
        {
            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.AppendLine("Dokument: " + _dokument.NumerPelny);
            stringBuilder.AppendLine(_dokument.Nazwa);
            stringBuilder.AppendLine(_dokument.AdresDostawy.GetAddressString());

            return stringBuilder.ToString();

        }

        /// <summary>
        /// Delegates account selection for the given method to the conditional attribute service.
        /// It uses the settings store from the constructor and the wrapped document, and returns
        /// its list of strings unchanged.
        /// </summary>
        public List<string> SprawdzWarunkiWyboruKonta(MetodaEksportuEnum metoda)
        {
            var warunkowo = new AtrybutyWarunkoweSubiektGtService();
            return warunkowo.WybierzKontaDlaMetody(metoda, _bazaUstawien, _dokument);
        }

        public string GetIdKontaAllegro()
        {
            throw new NotImplementedException();
        }


        /// <summary>
        /// Converts to a GLS Czech record with settings from Odczytaj and the GLS CZ account, then
        /// attaches any linked sources.
        /// </summary>
        public ListGlsCz GetListGlsCz(KontoGlsCz konto)
        {
            var rekopord = SubiektDoGlsCz.Konwertuj(_dokument, SubiektDoGlsCzUstawienia.Odczytaj(), konto);

            var zrodla = GetDanePowiazanychZrodel();
            if (zrodla.Any())
            {
                rekopord.DodatkowoPowiazaneRekordyZrodla = zrodla;
            }

            return rekopord;
        }

        /// <summary>
        /// Describes the source object from the document's dispatch record (Nadanie): method, cash
        /// on delivery amount, record ID, list number, pickup point address and recipient country.
        /// The kind is always DokumentZrodlowy, and the origin comes from GetZrodlo.
        /// </summary>
        public DaneObiektuZrodlowego GetDaneZrodla(AkcjaWywolaniaPowiadomienia akcja)
        {
            return new DaneObiektuZrodlowego
            {
                MetodaEksportu = _dokument.Nadanie.MetodaEksportu,
                KwotaPobrania = _dokument.Nadanie.KwotaPobrania,
                IdObiektu = _dokument.Nadanie.ID.ToString(),
                Rodzaj = RodzajObiektu.DokumentZrodlowy,
                Numer = _dokument.Nadanie.NumerListu,
                Pochodzenie = GetZrodlo(),
                AdresPunktuOdbioru = _dokument.Nadanie.AdresPunktuOdbioru,
                KodKrajuOdbiorcy = _dokument.Nadanie.KodKrajuOdbiorcy
            };
        }

        /// <summary>
        /// Converts to an Omnisell record with its own settings and the given account.
        /// </summary>
        public ListOmnisell GetListOmnisell(KontoOmnisell konto)
        {
            var rekopord = SubiektDoOmnisell.Konwertuj(_dokument, SubiektDoOmnisellUstawienia.Odczytaj(), konto);

            var zrodla = GetDanePowiazanychZrodel();
            if (zrodla.Any())
            {
                rekopord.DodatkowoPowiazaneRekordyZrodla = zrodla;
            }

            return rekopord;
        }

        /// <summary>
        /// This overload takes its data from the document itself, whereas the overload that takes
        /// an action builds it from the dispatch record.
        /// </summary>
        public DaneZrodla GetDaneZrodla()
        {
            return _dokument.GetDaneZrodla();
        }

        /// <summary>
        /// Supports two UPS methods: standard UPS, with settings from Odczytaj, and UPS Access
        /// Point, with settings from a literal file name in the file store. Any other method throws
        /// NotImplementedException with the document and the method in the message.
        /// </summary>
        public ListUps GetListUps(KontoUps konto, MetodaEksportuEnum metoda, IBazaUstawienPlikowych baza)
        {
            if (metoda == MetodaEksportuEnum.Ups)
            {
                var rekopord = SubiektGtDoUps.Go(_dokument, SubiektGtDoUpsUstawienia.Odczytaj(), konto);

                var zrodla = GetDanePowiazanychZrodel();
                if (zrodla.Any())
                {
                    rekopord.DodatkowoPowiazaneRekordyZrodla = zrodla;
                }

                return rekopord;
            }

            // The Access Point settings file is separate from the standard UPS settings, so the
            // two methods can be configured independently.
            if (metoda == MetodaEksportuEnum.UpsAccessPoint)
            {
                var ustawienia = baza.ZPliku<SubiektGtDoUpsAccessPointUstawienia>("subiekt_gt_ups_ap_ustawienia.xml");
                var rekopord = SubiektGtDoUpsAccessPoint.Go(_dokument, ustawienia, konto);

                var zrodla = GetDanePowiazanychZrodel();
                if (zrodla.Any())
                {
                    rekopord.DodatkowoPowiazaneRekordyZrodla = zrodla;
                }

                return rekopord;
            }

            throw new NotImplementedException($"Brak konwersji z {_dokument} do: {metoda}");

        }

        /// <summary>
        /// The method is passed on so a single Apaczka converter can produce different services
        /// from the same settings.
        /// </summary>
        public ListApaczka GetListApaczka(MetodaEksportuEnum metoda, KontoApaczka konto)
        {
            var converter = SubiektGtDoApaczka.Go(_dokument, SubiektGtDoApaczkaUstawienia.Odczytaj(), konto, metoda);

            var zrodla = GetDanePowiazanychZrodel();
            if (zrodla.Any())
            {
                converter.DodatkowoPowiazaneRekordyZrodla = zrodla;
            }

            return converter;
        }

        /// <summary>
        /// Supports Geis and Geis Cargo. Both pass this object, the shared package definition
        /// service and the mapping service to their converter, and only Cargo also receives the
        /// filtered dictionary values.
        /// </summary>
        public ListGeis GetListGeis(MetodaEksportuEnum metoda, KontoGeis konto)
        {
            // Keeps the dictionary values that belong to the Geis handling unit codes dictionary
            // and are marked active in their audit data. Each kept value is then cast to
            // WartoscSlownikaNazwa, and an explicit cast throws InvalidCastException for a value
            // of another type. For example, out of three values where two belong to that
            // dictionary and one of those two is inactive, one value is passed on.
            var wartosciSlownika = _wartosciSlownikowe
                .Where(x => x.IdSlownika == (int)SlownikDefionowany.KodyJednManipulacyjnychGeis && x.Audyt.CzyAktywny)
                .Select(x => (WartoscSlownikaNazwa)x)
                .ToList();


            // The plain Geis branch does not use the filtered dictionary values computed above.
            if (metoda == MetodaEksportuEnum.Geis)
            {
                var rekordGeis = SubiektGtDoGeis.Konwetuj(_dokument, SubiektGtDoGeisUstawienia.Odczytaj(), konto, metoda, this, _definicjePaczekService, _mapowanieService);

                var zrodla = GetDanePowiazanychZrodel();
                if (zrodla.Any())
                {
                    rekordGeis.DodatkowoPowiazaneRekordyZrodla = zrodla;
                }

                return rekordGeis;
            }

            // Geis Cargo has its own settings class, read through Odczytaj before the conversion.
            if (metoda == MetodaEksportuEnum.GeisCargo)
            {
                var ustawienia = SubiektGtDoGeisCargoUstawienia.Odczytaj();

                var rekordGeis = SubiektGtDoGeisCargo.Konwetuj(_dokument, ustawienia, konto, metoda, this, _definicjePaczekService, _mapowanieService, wartosciSlownika);

                var zrodla = GetDanePowiazanychZrodel();
                if (zrodla.Any())
                {
                    rekordGeis.DodatkowoPowiazaneRekordyZrodla = zrodla;
                }

                return rekordGeis;
            }

            throw new NotImplementedException($"Nie ma sposobu na utworzenie listu Geis {metoda} z Subiekta GT");
        }

        /// <summary>
        /// The other-carrier converter needs no settings file, only the document and the account.
        /// </summary>
        public ListInnegoPrzewoznika GetListInnegoPrzewoznika(MetodaEksportuEnum metoda, KontoInnegoPrzewoznika konto)
        {
            var converter = SubiektGtDoInnyPrzewoznik.Konwertuj(_dokument, konto);

            var zrodla = GetDanePowiazanychZrodel();
            if (zrodla.Any())
            {
                converter.DodatkowoPowiazaneRekordyZrodla = zrodla;
            }

            return converter;
        }

        /// <summary>
        /// The DHL ParcelShop settings come from the per-call file store, under the file name
        /// defined by the settings class.
        /// </summary>
        public ListDhlParcelShop GetListDhlParcelShop(MetodaEksportuEnum metoda, KontoDhlParcelShop konto, IBazaUstawienPlikowych bazaUstawien)
        {
            var ustawienia = bazaUstawien.ZPliku<SubiektGtDoDhlParcelShopUstawienia>(SubiektGtDoDhlParcelShopUstawienia.NAZWA_PLIKU);
            var konwerter = SubiektGtDoDhlParcelShop.Konwertuj(_dokument, ustawienia, konto);

            var zrodla = GetDanePowiazanychZrodel();
            if (zrodla.Any())
            {
                konwerter.DodatkowoPowiazaneRekordyZrodla = zrodla;
            }

            return konwerter;
        }

        /// <summary>
        /// Dispatches the InPost ShipX methods. The courier branch reuses the older InPost courier
        /// settings, and the locker branch reuses the Paczkomaty settings. All three Allegro
        /// variants go through one converter that receives the method itself. Unmatched methods
        /// throw NotImplementedException.
        /// </summary>
        public ListInPostShipX GetListInPostShipX(MetodaEksportuEnum metoda, KontoInPostShipX konto, IBazaUstawienPlikowych bazaUstawien, IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro, IWyborGabarytuPaczkomatu wyborOperatora)
        {
            // The ShipX courier converter also receives this object and the package definition
            // settings.
            if (metoda == MetodaEksportuEnum.InPostShipXKurier)
            {
                var rekordInPost = SubiektGtDoInPostKurierShipx.Konwertuj(_dokument, SubiektGtDoInPostKurierUstawienia.Odczytaj(), konto, this, _ustawieniaDefinicji);

                var zrodla = GetDanePowiazanychZrodel();
                if (zrodla.Any())
                {
                    rekordInPost.DodatkowoPowiazaneRekordyZrodla = zrodla;
                }

                return rekordInPost;
            }

            // Locker shipments via ShipX read the same settings as the plain Paczkomaty method in
            // GetListPaczkomat.
            if (metoda == MetodaEksportuEnum.InPostShipXPaczkomaty)
            {
                var rekodrdInPost = SubiektGtDoPaczkomatyShipx.Konwertuj(_dokument, SubiektGtDoPaczkomatyUstawienia.Odczytaj(), konto);

                var zrodla = GetDanePowiazanychZrodel();
                if (zrodla.Any())
                {
                    rekodrdInPost.DodatkowoPowiazaneRekordyZrodla = zrodla;
                }

                return rekodrdInPost;
            }

            // The Allegro ShipX variants pass a fixed method constant equal to the one matched,
            // together with the Allegro account lookup.
            if (metoda == MetodaEksportuEnum.InPostShipXAllegroPaczkomaty)
            {
                var rekodrdInPost = SubiektGtDoAllegroInPostShipx.Konwertuj(_dokument, konto, SubiektGtDoAllegroInPostUstawienia.Odczytaj(), MetodaEksportuEnum.InPostShipXAllegroPaczkomaty, kontaAllegro);

                var zrodla = GetDanePowiazanychZrodel();
                if (zrodla.Any())
                {
                    rekodrdInPost.DodatkowoPowiazaneRekordyZrodla = zrodla;
                }

                return rekodrdInPost;
            }

            if (metoda == MetodaEksportuEnum.InPostShipXAllegroPolecony)
            {

                var rekodrdInPost = SubiektGtDoAllegroInPostShipx.Konwertuj(_dokument, konto, SubiektGtDoAllegroInPostUstawienia.Odczytaj(), MetodaEksportuEnum.InPostShipXAllegroPolecony, kontaAllegro);

                var zrodla = GetDanePowiazanychZrodel();
                if (zrodla.Any())
                {
                    rekodrdInPost.DodatkowoPowiazaneRekordyZrodla = zrodla;
                }

                return rekodrdInPost;
            }

            if (metoda == MetodaEksportuEnum.InPostShipXAllegroKurier)
            {
                var rekodrdInPost = SubiektGtDoAllegroInPostShipx.Konwertuj(_dokument, konto, SubiektGtDoAllegroInPostUstawienia.Odczytaj(), MetodaEksportuEnum.InPostShipXAllegroKurier, kontaAllegro);
                var zrodla = GetDanePowiazanychZrodel();
                if (zrodla.Any())
                {
                    rekodrdInPost.DodatkowoPowiazaneRekordyZrodla = zrodla;
                }

                return rekodrdInPost;
            }

            if (metoda == MetodaEksportuEnum.InPostShipXAllegroPaczkomaty)
            {
                var rekodrdInPost = SubiektGtDoAllegroInPostShipx.Konwertuj(_dokument, konto, SubiektGtDoAllegroInPostUstawienia.Odczytaj(), MetodaEksportuEnum.InPostShipXAllegroPaczkomaty, kontaAllegro);

                var zrodla = GetDanePowiazanychZrodel();
                if (zrodla.Any())
                {
                    rekodrdInPost.DodatkowoPowiazaneRekordyZrodla = zrodla;
                }

                return rekodrdInPost;
            }

            throw new NotImplementedException("Brak konwertera dla metody: " + metoda.ToString());
        }

        /// <summary>
        /// Main dispatcher for carriers whose records derive from RekordNadaniaBase. Each case
        /// casts the generic account to the carrier's account type, and the cast throws
        /// InvalidCastException if the caller supplied a different account type. Each case then
        /// loads settings, converts the document and, in most cases, attaches linked sources. Some
        /// cases first resolve a service through a mapping and may involve the window service.
        /// </summary>
        public RekordNadaniaBase GetList(MetodaEksportuEnum metoda, IKontoDostepowe konto, IBazaUstawienPlikowych bazaUstawien)
        {
            switch (metoda)
            {
                case MetodaEksportuEnum.CzechLogisticCp:
                case MetodaEksportuEnum.CzechLogisticPpl:
                case MetodaEksportuEnum.CzechLogisticSp:
                case MetodaEksportuEnum.CzechLogisticGls:
                case MetodaEksportuEnum.CzechLogisticFed:
                case MetodaEksportuEnum.CzechLogisticDpdRo:
                case MetodaEksportuEnum.CzechLogistic123Kurier:
                case MetodaEksportuEnum.CzechLogisticFofr:
                case MetodaEksportuEnum.CzechLogisticGeis:

                    // These variants (one per carrier Czech Logistic hands the parcel to) each keep
                    // their own settings file, with the name derived from the source and the method. The name is stored back on the settings,
                    // presumably so the converter knows which file it came from.
                    var nazwaUstawnienLogistik = GeneratorNazwUstawienPrzetwarzania.Get(Zrodlo.SubiektGT, metoda);
                    var ustawieniaLogistik = bazaUstawien.ZPliku<SubiektGtDoCzechLogisticUstawienia>(nazwaUstawnienLogistik);
                    ustawieniaLogistik.NazwaPliku = nazwaUstawnienLogistik;
                    // The Czech Logistic variant cases return the converter result directly,
                    // without attaching linked sources.
                    return SubiektGtDoCzechLogisticKonwerter.Konwertuj(_dokument, ustawieniaLogistik, (DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.KontoCzechLogistic)konto, metoda);

                // General Czech Logistic (PAXY) method. The delivery method is chosen at run time:
                // a document attribute is read, matched through configured mappings against the
                // delivery methods defined for the carrier, and the settings file for the chosen
                // method is then loaded.
                case MetodaEksportuEnum.CzechLogistic:
                    var ustawieniaWyboru = bazaUstawien.ZPliku<SubiektGtDoCzechLogisticWyborUslugiUstawienia>(SubiektGtDoCzechLogisticWyborUslugiUstawienia.NAZWA_PLIKU);

                    // A null mapping list and an empty one are rejected alike, because ?.Any()
                    // yields null or false and neither equals true.
                    if (ustawieniaWyboru.Mapowania?.Any() != true)
                    {
                        throw new KomunikatException("W ustawieniach przetwarzania dokumentu na list PAXY nie masz zdefiniowanych żadnych mapowań pozwalających na wybór sposobu dostawy PAXY.");
                    }

                    var atrybutyPaxy = new AtrybutySubiektGtService();
                    // Reads, as text, the document attribute that the settings name as the
                    // delivery method source. Its value is the input for the mapping.
                    var wartoscAtrybutuDokumentuPaxy = atrybutyPaxy.GetTekst(_dokument, ustawieniaWyboru.SposobDostawy);

                    // The delivery methods defined for Czech Logistic come from the application
                    // settings store and are turned into a code/name dictionary for the selection
                    // step.
                    var sposobyDostawyPaxy = SposobyDostawyCzechLogisticFactory.Get(_bazaUstawien);
                    var slownikSposobowDostawyPaxy = sposobyDostawyPaxy.SposobyDostawy.JakoKodNazwa();
                    // The selection helper receives the attribute value, the mappings and the
                    // dictionary, together with the labels used in its messages. It returns a
                    // code/name entry, and the window service lets it interact with the user where
                    // needed.
                    var sposobDostawyCzechLogistic = new WyborKodNazwaDoListu(_windowService).Wybierz(wartoscAtrybutuDokumentuPaxy, ustawieniaWyboru.Mapowania, slownikSposobowDostawyPaxy, "słownik sposobu dostawy PAXY", "PAXY");
                    // The chosen code is looked up again among the defined delivery methods, so
                    // that a mapping which points at a code no longer defined is caught here.
                    var slownikSposobowDostawyCzechLogistic = sposobyDostawyPaxy.Znajdz(sposobDostawyCzechLogistic.Kod);

                    // When the code is not found, the exception carries the attribute value, the
                    // chosen reference and all defined delivery methods as JSON, so the mismatch
                    // can be diagnosed from the message alone.
                    if (slownikSposobowDostawyCzechLogistic == null)
                    {
                        throw new KomunikatZOpisemException($"Sposób dostawy Paxy wybrany na podstawie mapowania ({sposobDostawyCzechLogistic}) nie jest dostępna w słowniku sposobów dostawy zdefiniowanym w zakładce przewoźnika.")
                            .DodajDodatkoweInformacje(wartoscAtrybutuDokumentuPaxy, "WARTOŚĆ ATRYBUTU")
                            .DodajDodatkoweInformacje(Serializacja.SerializeObjectToJsonString(sposobDostawyCzechLogistic), "REFERENCJA Z MAPOWANIA")
                            .DodajDodatkoweInformacje(Serializacja.SerializeObjectToJsonString(sposobyDostawyPaxy), "ZDEFINIOWANE SPOSOBY DOSTAWY");
                    }

                    // Each delivery method code has its own settings file, so the converter runs
                    // with settings specific to the chosen service.
                    var nazwaPlikuCzech = NazwaPlikuUstawienCzechLogisticSubiektGt.Get(sposobDostawyCzechLogistic.Kod);
                    var ustawieniaCzech = bazaUstawien.ZPliku<SubiektGtDoCzechLogisticUstawienia>(nazwaPlikuCzech);
                    var uCzech = SubiektGtDoCzechLogisticKonwerter.Konwertuj(_dokument, ustawieniaCzech, (DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.KontoCzechLogistic)konto, metoda);
                    // The found dictionary entry is applied to the converted record after
                    // conversion. This branch also returns without attaching linked sources.
                    uCzech.ZeSposobuDostawy(slownikSposobowDostawyCzechLogistic);

                    return uCzech;

                // The eMag variant has a single fixed settings file and returns the converter
                // result without linked sources.
                case MetodaEksportuEnum.CzechLogisticEMag:

                    var ustawieniaEMag = bazaUstawien.ZPliku<SubiektGtDoCzechLogisticEMagUstawienia>(SubiektGtDoCzechLogisticEMagUstawienia.NazwaPliku);
                    return SubiektGtDoCzechLogisticEMagKonwerter.Konwertuj(_dokument, ustawieniaEMag, (DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.KontoCzechLogistic)konto, metoda);

                // Allegro DPD reuses the plain DPD converter with its own Allegro settings file.
                // It then sets the method on the record to AllegroDpd, so the record carries that
                // method whatever value the shared converter assigned.
                case MetodaEksportuEnum.AllegroDpd:

                    var ustawieniaDpdAll = bazaUstawien.ZPliku<SubiektGtDoAllegroDpdUstawienia>(SubiektGtDoAllegroDpdUstawienia.NAZWA_PLIKU);
                    var daneKonwersja = SubiektGTDoDPD.Konwertuj(_dokument, ustawieniaDpdAll, (DorvaTor.Model.PRZEWOZNIK.DPD.KontoDPD)konto, this, _ustawieniaDefinicji);
                    daneKonwersja.MetodaEksportu = MetodaEksportuEnum.AllegroDpd;

                    var zrodlaEksportu = GetDanePowiazanychZrodel();
                    if (zrodlaEksportu.Any())
                    {
                        daneKonwersja.DodatkowoPowiazaneRekordyZrodla = zrodlaEksportu;
                    }

                    return daneKonwersja;

                // Plain DPD passes this object and the package definition settings to the
                // converter, as the Allegro branch does.
                case MetodaEksportuEnum.DPD:

                    var ustawieniaDpd = bazaUstawien.ZPliku<SubiektGTDoDPDUstawienia>(SubiektGTDoDPDUstawienia.NAZWA_PLIKU);
                    var dane = SubiektGTDoDPD.Konwertuj(_dokument, ustawieniaDpd, (DorvaTor.Model.PRZEWOZNIK.DPD.KontoDPD)konto, this, _ustawieniaDefinicji);

                    var zrodla = GetDanePowiazanychZrodel();
                    if (zrodla.Any())
                    {
                        dane.DodatkowoPowiazaneRekordyZrodla = zrodla;
                    }

                    return dane;
                // DPD Pickup has its own converter and settings and does not receive this object
                // or the package definitions.
                case MetodaEksportuEnum.DpdPickUp:

                    var ustawieniaDpdPickup = bazaUstawien.ZPliku<SubiektGtDoDpdPickUpUstawienia>(SubiektGtDoDpdPickUpUstawienia.NAZWA_PLIKU);
                    var daneDpdPickUp = SubiektGtDoDpdPickUp.Konwertuj(_dokument, ustawieniaDpdPickup, (DorvaTor.Model.PRZEWOZNIK.DPD.KontoDPD)konto);

                    var zrodlaDpdPickUp = GetDanePowiazanychZrodel();
                    if (zrodlaDpdPickUp.Any())
                    {
                        daneDpdPickUp.DodatkowoPowiazaneRekordyZrodla = zrodlaDpdPickUp;
                    }

                    return daneDpdPickUp;

                // DSV reads its settings from the file store and converts them with the DSV
                // account.
                case MetodaEksportuEnum.Dsv:

                    var ustawieniaDsv = bazaUstawien.ZPliku<SubiektGtDoDsvUstawienia>(SubiektGtDoDsvUstawienia.NAZWA_PLIKU);
                    var listDsvSgt = SubiektGtDoDsvKonwerter.Get(_dokument, ustawieniaDsv, (DorvaTor.Model.PRZEWOZNIK.DSV.KontoDsv)konto);

                    var zrodlaDsv = GetDanePowiazanychZrodel();
                    if (zrodlaDsv.Any())
                    {
                        listDsvSgt.DodatkowoPowiazaneRekordyZrodla = zrodlaDsv;
                    }

                    return listDsvSgt;
                // GLS Poland reads its settings through Odczytaj rather than from the file store
                // passed in.
                case MetodaEksportuEnum.Gls:

                    var ustawieniaGls = SubiektGtDoGlsUstawienia.Odczytaj();
                    var listGlsPl = SubiektGtDoGls.Konwertuj(_dokument, ustawieniaGls, (DorvaTor.Model.PRZEWOZNIK.GLS.KontoGls)konto);

                    var zrodlaGlsPl = GetDanePowiazanychZrodel();
                    if (zrodlaGlsPl.Any())
                    {
                        listGlsPl.DodatkowoPowiazaneRekordyZrodla = zrodlaGlsPl;
                    }

                    return listGlsPl;

                case MetodaEksportuEnum.GlsDe:

                    // GLS Germany needs two files: the conversion settings and separate print
                    // settings, both passed to the converter.
                    var kontoGlsDe = (DorvaTor.Model.PRZEWOZNIK.GLS_DE.KontoGlsDe)konto;
                    var ustawieniaGlsDe = bazaUstawien.ZPliku<SubiektGtDoGlsDeUstawienia>(SubiektGtDoGlsDeUstawienia.NAZWA_PLIKU);
                    var ustawieniaDruku = bazaUstawien.ZPliku<UstawieniaWydrukuGlsDe>(UstawieniaWydrukuGlsDe.NAZWA_PLIKU);
                    var listGlsDe = SubiektGtDoGlsDe.Get(_dokument, ustawieniaGlsDe, kontoGlsDe, ustawieniaDruku);

                    var zrodlaGlsDe = GetDanePowiazanychZrodel();
                    if (zrodlaGlsDe.Any())
                    {
                        listGlsDe.DodatkowoPowiazaneRekordyZrodla = zrodlaGlsDe;
                    }

                    return listGlsDe;
                // JAS FBG returns the converter result directly, without attaching linked sources.
                case MetodaEksportuEnum.JasFbg:

                    var ustawienieJas = bazaUstawien.ZPliku<SubiektGtDoJasUstawienia>(SubiektGtDoJasUstawienia.NAZWA_PLIKU);
                    return SubiektGtDoJasKonwerter.Konwertuj(_dokument, ustawienieJas, (DorvaTor.ModelSTD.PRZEWOZNIK.JAS.KontoJas)konto);

                // Paczka w Ruch and its Allegro variant share one converter but read different
                // settings files. The method is passed so the converter can tell them apart.
                case MetodaEksportuEnum.PaczkaWRuch:

                    var kontoPwr = (KontoPWR)konto;
                    var ustawieniaPwrDok = bazaUstawien.ZPliku<SubiektGtDoPwrUstawienia>(SubiektGtDoPwrUstawienia.NAZWA_PLIKU);

                    var solodkiDok = SubiektGtDoPwr.Konwertuj(_dokument, ustawieniaPwrDok, kontoPwr, metoda);

                    var zrodlaSolodki = GetDanePowiazanychZrodel();
                    if (zrodlaSolodki.Any())
                    {
                        solodkiDok.DodatkowoPowiazaneRekordyZrodla = zrodlaSolodki;
                    }

                    return solodkiDok;

                case MetodaEksportuEnum.PaczkaWRuchAllegro:

                    var kontoPwrAll = (KontoPWR)konto;
                    var ustawieniaPwrAll = bazaUstawien.ZPliku<SubiektGtDoAllegroPwrUstawienia>(SubiektGtDoAllegroPwrUstawienia.NAZWA_PLIKU);

                    var solodki = SubiektGtDoPwr.Konwertuj(_dokument, ustawieniaPwrAll, kontoPwrAll, metoda);

                    var zrodlaSolodkiAll = GetDanePowiazanychZrodel();
                    if (zrodlaSolodkiAll.Any())
                    {
                        solodki.DodatkowoPowiazaneRekordyZrodla = zrodlaSolodkiAll;
                    }

                    return solodki;

                // Pekaes settings come from Odczytaj, and the account is cast to KontoPekaes.
                case MetodaEksportuEnum.Pekaes:

                    var listPekaes = SubiektGtDoPekaes.Go(_dokument, SubiektGtDoPekaesUstawienia.Odczytaj(), (KontoPekaes)konto);

                    var zrodlaPekaes = GetDanePowiazanychZrodel();
                    if (zrodlaPekaes.Any())
                    {
                        listPekaes.DodatkowoPowiazaneRekordyZrodla = zrodlaPekaes;
                    }

                    return listPekaes;

                // The two Schenker methods load different settings subclasses into a variable of
                // the common base type, and then share one converter call that also receives the
                // method, this object, the package definition service and the mapping service.
                case MetodaEksportuEnum.SchenkerParcel:
                case MetodaEksportuEnum.SchenkerSystem:

                    SubiektGtDoSchenkerUstawienia ustawieniaSchenker = null;

                    if (metoda == MetodaEksportuEnum.SchenkerParcel)
                    {
                        ustawieniaSchenker = bazaUstawien.ZPliku<SubiektGtDoSchenkerUstawieniaParcel>(SubiektGtDoSchenkerUstawieniaParcel.NAZWA_PLIKU);
                    }
                    else if (metoda == MetodaEksportuEnum.SchenkerSystem)
                    {
                        ustawieniaSchenker = bazaUstawien.ZPliku<SubiektGtDoSchenkerUstawieniaSystem>(SubiektGtDoSchenkerUstawieniaSystem.NAZWA_PLIKU);
                    }
                    else
                    {
                        throw new InvalidOperationException($"Brak możliwości użycia  ustawień DB Schenker dla metody: {metoda}");
                    }

                    // The method is passed with the settings, so the converter can produce a
                    // Parcel or a System consignment from the same code path.
                    var listSchenker = SubiektGtDoSchenker.Konwertuj(_dokument, ustawieniaSchenker, (KontoSchenker)konto, metoda, this, _definicjePaczekService, _mapowanieService);

                    var zrodlaSchenker = GetDanePowiazanychZrodel();
                    if (zrodlaSchenker.Any())
                    {
                        listSchenker.DodatkowoPowiazaneRekordyZrodla = zrodlaSchenker;
                    }

                    return listSchenker;


                // Both routing variants of Swiat Przesylek share one settings object; the method
                // passed in tells them apart.
                case MetodaEksportuEnum.SwiatPrzesylekNonRouting:
                case MetodaEksportuEnum.SwiatPrzesylekPreRouting:

                    var swiat = SubiektGtDoSwiatPrzesylek.Konwertuj(_dokument, SubiektGtDoSwiatPrzesylekUstawienia.Odczytaj(), metoda, (KontoSwiatPrzesylek)konto);

                    var zrodlaSwiat = GetDanePowiazanychZrodel();
                    if (zrodlaSwiat.Any())
                    {
                        swiat.DodatkowoPowiazaneRekordyZrodla = zrodlaSwiat;
                    }

                    return swiat;

                // Each WZA Allegro service below follows the same steps: load its own settings
                // file, construct its converter with the window service, convert with the WZA
                // account and attach linked sources.
                case MetodaEksportuEnum.WzaAllegroPunkty:

                    var ustawieniaWza = bazaUstawien.ZPliku<SubiektGtDoWzaAllegroPunktyUstawienia>(SubiektGtDoWzaAllegroPunktyUstawienia.NAZWA_PLIKU);
                    var convertWza = new SubiektGtDoWzaAllegroPunkty(_windowService);
                    var wza = convertWza.GetAllegroPunkty(_dokument, ustawieniaWza, (DorvaTor.ModelSTD.PRZEWOZNIK.WZA.KontoWza)konto);

                    var zrodlaWza = GetDanePowiazanychZrodel();
                    if (zrodlaWza.Any())
                    {
                        wza.DodatkowoPowiazaneRekordyZrodla = zrodlaWza;
                    }

                    return wza;

                case MetodaEksportuEnum.WzaAllegroOneUps:

                    var ustawieniaUps = bazaUstawien.ZPliku<SubiektGtDoWzaAllegroOneUpsUstawienia>(SubiektGtDoWzaAllegroOneUpsUstawienia.NAZWA_PLIKU);
                    var convertAllegroOneUps = new SubiektGtDoWzaAllegroOneUps(_windowService);
                    var wzaOneUps = convertAllegroOneUps.Konwertuj(_dokument, ustawieniaUps, (DorvaTor.ModelSTD.PRZEWOZNIK.WZA.KontoWza)konto);

                    var zrodlaWzaUps = GetDanePowiazanychZrodel();
                    if (zrodlaWzaUps.Any())
                    {
                        wzaOneUps.DodatkowoPowiazaneRekordyZrodla = zrodlaWzaUps;
                    }

                    return wzaOneUps;

                case MetodaEksportuEnum.WzaAllegroOneBoxOneKurier:

                    var ustawieniaKurier = bazaUstawien.ZPliku<SubiektGtDoWzaAllegroOneBoxOneKurierUstawienia>(SubiektGtDoWzaAllegroOneBoxOneKurierUstawienia.NAZWA_PLIKU);
                    var convertWzaKurier = new SubiektGtDoWzaAllegroOneBoxOneKurier(_windowService);
                    var wzaOneKurier = convertWzaKurier.Konwertuj(_dokument, ustawieniaKurier, (DorvaTor.ModelSTD.PRZEWOZNIK.WZA.KontoWza)konto);

                    var zrodlaWzaKurier = GetDanePowiazanychZrodel();
                    if (zrodlaWzaKurier.Any())
                    {
                        wzaOneKurier.DodatkowoPowiazaneRekordyZrodla = zrodlaWzaKurier;
                    }

                    return wzaOneKurier;

                case MetodaEksportuEnum.WzaAllegroOnePunktOneKurier:

                    var ustawieniaOnePunktOneKurier = bazaUstawien.ZPliku<SubiektGtDoWzaAllegroOnePunktOneKurierUstawienia>(SubiektGtDoWzaAllegroOnePunktOneKurierUstawienia.NAZWA_PLIKU);
                    var convertOnePunktOneKurier = new SubiektGtDoWzaAllegroOnePunktOneKurier(_windowService);
                    var wzaOnePunktOneKurier = convertOnePunktOneKurier.Konwertuj(_dokument, ustawieniaOnePunktOneKurier, (DorvaTor.ModelSTD.PRZEWOZNIK.WZA.KontoWza)konto);

                    var zrodlaOnePunktOneKurier = GetDanePowiazanychZrodel();
                    if (zrodlaOnePunktOneKurier.Any())
                    {
                        wzaOnePunktOneKurier.DodatkowoPowiazaneRekordyZrodla = zrodlaOnePunktOneKurier;
                    }

                    return wzaOnePunktOneKurier;

                case MetodaEksportuEnum.WzaAllegroOneKurierXpress:
                    var ustawieniaKurierXpress = bazaUstawien.ZPliku<SubiektGtDoWzaAllegroOneKurierXpressUstawienia>(SubiektGtDoWzaAllegroOneKurierXpressUstawienia.NAZWA_PLIKU);
                    var convertKurierXpress = new SubiektGtDoWzaAllegroOneKurierXpress(_windowService);
                    var wzaKurierXpress = convertKurierXpress.Konwertuj(_dokument, ustawieniaKurierXpress, (KontoWza)konto);
                    var zrodlaWzaKurierXpress = GetDanePowiazanychZrodel();
                    if (zrodlaWzaKurierXpress.Any())
                    {
                        wzaKurierXpress.DodatkowoPowiazaneRekordyZrodla = zrodlaWzaKurierXpress;
                    }
                    return wzaKurierXpress;

                case MetodaEksportuEnum.WzaAllegroDpdOdbiorWPunkcie:
                    var ustawieniaDpd2 = bazaUstawien.ZPliku<SubiektGtDoAllegroOdbiorWPunkcieDpdUstawienia>(SubiektGtDoAllegroOdbiorWPunkcieDpdUstawienia.NAZWA_PLIKU);
                    var convertWzaDpd = new SubiektGtDoAllegroOdbiorWPunkcieDpd(_windowService);
                    var wzaDpd = convertWzaDpd.Konwertuj(_dokument, ustawieniaDpd2, (KontoWza)konto);

                    var zrodlaWzaDpd = GetDanePowiazanychZrodel();
                    if (zrodlaWzaDpd.Any())
                    {
                        wzaDpd.DodatkowoPowiazaneRekordyZrodla = zrodlaWzaDpd;
                    }
                    return wzaDpd;

                case MetodaEksportuEnum.WzaAllegroUpsOdbiorWPunkcie:

                    var ustawieniaOdbiorUps = bazaUstawien.ZPliku<SubiektGtDoAllegroOdbiorWPunkcieUpsUstawienia>(SubiektGtDoAllegroOdbiorWPunkcieUpsUstawienia.NAZWA_PLIKU);
                    var convertOdbiorUps = new SubiektGtDoAllegroOdbiorWPunkcieUps(_windowService);
                    var wzaOdbiorUps = convertOdbiorUps.Konwertuj(_dokument, ustawieniaOdbiorUps, (KontoWza)konto);

                    var zrodlaOdbiorUps = GetDanePowiazanychZrodel();
                    if (zrodlaOdbiorUps.Any())
                    {
                        wzaOdbiorUps.DodatkowoPowiazaneRekordyZrodla = zrodlaOdbiorUps;
                    }

                    return wzaOdbiorUps;

                case MetodaEksportuEnum.WzaPaxyCzechy:
                case MetodaEksportuEnum.WzaPaxySlowacja:
                case MetodaEksportuEnum.WzaPocztaPolskaCzechy:
                case MetodaEksportuEnum.WzaPocztaPolskaSwiat:
                case MetodaEksportuEnum.WzaPocztaPolskaSlowacja:

                    // These point-based WZA methods share one settings type and one converter, but
                    // each reads its own file whose name is derived from the method. The name is
                    // stored back on the settings object, and the method is passed to the
                    // converter.
                    var wzaNazwa = NazwyUstawienWza.GetNazwa(metoda);
                    var ustawieniaPaxy = bazaUstawien.ZPliku<SubiektGtDoWzaPunktyUstawienia>(wzaNazwa);
                    ustawieniaPaxy.NazwaPliku = wzaNazwa;
                    var convertPaxy = new SubiektGtDoWzaPunkty(_windowService);
                    var wzaPaxy = convertPaxy.GetAllegroPunkty(_dokument, ustawieniaPaxy, (KontoWza)konto, metoda);

                    var zrodlaPaxy = GetDanePowiazanychZrodel();
                    if (zrodlaPaxy.Any())
                    {
                        wzaPaxy.DodatkowoPowiazaneRekordyZrodla = zrodlaPaxy;
                    }

                    return wzaPaxy;

                // The non-point WZA Allegro methods follow the same naming pattern with
                // SubiektGtDoWzaUstawienia. They convert through KonwertujBezPunktow, which,
                // unlike the converter above, receives no pickup points.
                case MetodaEksportuEnum.WzaAllegroKurier:
                case MetodaEksportuEnum.WzaAllegroPaczkomaty:
                case MetodaEksportuEnum.WzaAllegroOnePaczkomat:
                case MetodaEksportuEnum.WzaAllegroOneInPostKurier:
                case MetodaEksportuEnum.WzaAllegroOneInPostPaczkomat:

                    var wzaNazwaUstawien = NazwyUstawienWza.GetNazwa(metoda);
                    var wzaUstawienia = bazaUstawien.ZPliku<SubiektGtDoWzaUstawienia>(wzaNazwaUstawien);
                    wzaUstawienia.NazwaPliku = wzaNazwaUstawien;
                    var wzaConvert = new SubiektGtDoWza(_windowService);
                    var wzaZwykle = wzaConvert.KonwertujBezPunktow(_dokument, wzaUstawienia, (KontoWza)konto, metoda);

                    var wzaRoznoce = GetDanePowiazanychZrodel();
                    if (wzaRoznoce.Any())
                    {
                        wzaZwykle.DodatkowoPowiazaneRekordyZrodla = wzaRoznoce;
                    }

                    return wzaZwykle;

                // Generic "Wysyłam z Allegro" method. The WZA service is chosen at run time from
                // the services available on the account, the configured mappings and a document
                // attribute. The settings file of the chosen service is then loaded and the
                // service reference is applied to the result.
                case MetodaEksportuEnum.WysylamZAllegro:

                    var kontoWza = (KontoWza)konto;

                    // The account must list at least one available service. A null list and an
                    // empty one both stop the export with a user-facing message.
                    if (kontoWza.DostepneUslugi?.Any() != true)
                    {
                        throw new KomunikatException($"W koncie WZA: {kontoWza.Nazwa}, które zostało wybrane do utworzenia listu, nie masz zdefiniowanych żadnych dostępnych usług dostawy.");
                    }

                    var referencje = kontoWza.DostepneUslugi.Select(x => x.GetReferencja()).ToList();

                    // The mapping settings that select the service are a single file, regardless
                    // of which service ends up chosen.
                    var ustawieniaWybor = bazaUstawien.ZPliku<SubiektGtDoWzaWyborUslugiUstawienia>(SubiektGtDoWzaWyborUslugiUstawienia.NAZWA_PLIKU);

                    if (ustawieniaWybor.Mapowania?.Any() != true)
                    {
                        throw new KomunikatException("W ustawieniach przetwarzania dokumentu na list Wysyłam z Allegro nie masz zdefiniowanych żadnych mapowań pozwalających na wybór uslugi WzA.");
                    }

                    var atrybutyWza = new AtrybutySubiektGtService();
                    // The attribute named by the SposobDostawy setting supplies the text that the
                    // mappings are matched against.
                    var wartoscAtrybutuDokumentu = atrybutyWza.GetTekst(_dokument, ustawieniaWybor.SposobDostawy);

                    // Besides the attribute value and the mappings, the selection gets the
                    // document's cash on delivery flag and the account's services, so the chosen
                    // service must be one the account offers.
                    var referencjaUslugiWza = new WyborUslugiWzaDoListu(_windowService).Wybierz(wartoscAtrybutuDokumentu, _dokument.CzyPobraniowy, ustawieniaWybor.Mapowania, kontoWza.DostepneUslugi, kontoWza.Nazwa);
                    // The settings file name is derived from the chosen service's ID, so each WZA
                    // service keeps its own point settings.
                    var nazwaUstawienWybranychUslugi = NazwaPlikuUstawienUslugiWzaSubiektGt.Get(referencjaUslugiWza.IdUslugi);

                    var ustawieniaUslugi = bazaUstawien.ZPliku<SubiektGtDoWzaPunktyUstawienia>(nazwaUstawienWybranychUslugi);
                    var wzaUslugi = new SubiektGtDoWzaPunkty(_windowService).GetAllegroPunkty(_dokument, ustawieniaUslugi, kontoWza, metoda);

                    // The chosen service reference is applied to the converted record after
                    // conversion. This branch returns without attaching linked sources.
                    wzaUslugi.UstawUsluge2(referencjaUslugiWza);
                    return wzaUslugi;

                // Polkurier chooses one of the carriers the account has access to, using the same
                // mapping-and-attribute pattern as PAXY. It then loads that carrier's settings
                // file and converts, returning without linked sources.
                case MetodaEksportuEnum.Polkurier:

                    var kontoPolkurier = (DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER.KontoPolkurier)konto;

                    // An account with no available carriers, whether the list is null or empty,
                    // stops the export before any settings are read.
                    if (kontoPolkurier.DostepniPrzewoznicy?.Any() != true)
                    {
                        throw new KomunikatException($"W koncie POLKURIER: {kontoPolkurier.Nazwa}, które zostało wybrane do utworzenia listu, nie masz zdefiniowanych żadnych dostępnych przewoźników.");
                    }

                    // The account's carriers, in the form GetPrzewoznicy returns them, form the
                    // list the mapping result is chosen from.
                    var przewoznikPolkurier = kontoPolkurier.GetPrzewoznicy();

                    var ustawieniaPolkurier = bazaUstawien.ZPliku<SubiektGtDoPolkurierWyborUslugiUstawienia>(SubiektGtDoPolkurierWyborUslugiUstawienia.NAZWA_PLIKU);

                    if (ustawieniaPolkurier.Mapowania?.Any() != true)
                    {
                        throw new KomunikatException($"W ustawieniach przetwarzania dokumentu na list POLKURIERnie masz zdefiniowanych żadnych mapowań pozwalających na wybór przewoźnika Polkurier.");
                    }

                    var atrybutyPolkurier = new AtrybutySubiektGtService();
                    // Reads the document attribute that the Polkurier settings name as the source
                    // for choosing a carrier.
                    var wartoscPolkurierAtrybutuDokumentu = atrybutyPolkurier.GetTekst(_dokument, ustawieniaPolkurier.SposobDostawy);

                    // The labels passed here name the account in any message the selection helper
                    // shows.
                    var przewoznikPolkurierKodNazwa = new WyborKodNazwaDoListu(_windowService).Wybierz(wartoscPolkurierAtrybutuDokumentu, ustawieniaPolkurier.Mapowania, przewoznikPolkurier, "konto dostępowe POLKURIER " + kontoPolkurier.Nazwa, "POLKURIER");
                    // Each carrier code has its own settings file, so different Polkurier carriers
                    // can be configured separately.
                    var nazwaUstawienPolkurier = NazwaPlikuUstawienPolkurierSubiektGt.Get(przewoznikPolkurierKodNazwa.Kod);

                    var ustawieniaWybranegoPrzewoznika = bazaUstawien.ZPliku<SubiektGtDoPolkurierUstawienia>(nazwaUstawienPolkurier);

                    var subiektGtDoPolkurier = new SubiektGtDoPolkurier();
                    // The chosen code/name entry is passed with the settings and the account, so
                    // the converter knows which carrier to book.
                    var listPolkurier = subiektGtDoPolkurier.Get(_dokument, ustawieniaWybranegoPrzewoznika, kontoPolkurier, przewoznikPolkurierKodNazwa);

                    return listPolkurier;
            }

            // Reached for any method not listed in the switch.
            throw new NotImplementedException($"Brak konwertera dla metody {metoda} z Subiekta GT");
        }

        /// <summary>
        /// True only for a document of type ZK whose additional status description is exactly
        /// "Niezrealizowane", compared by the ordinal, case-sensitive string equality. For example,
        /// a ZK document with the status "niezrealizowane", or any non-ZK document, gives false.
        /// </summary>
        public bool CzyZamowienieNieZrealizowane()
        {
            if (_dokument.TypDokumentu == TypDokumentuSubiektGT.ZK)
                if (_dokument.StatusDokumentuOpisDodatkowy == "Niezrealizowane")
                    return true;


            return false;
        }

        /// <summary>
        /// Returns the wrapped document instance itself, not a copy, so changes made through it
        /// also show in every value this wrapper derives from the document.
        /// </summary>
        public DokumentSubiektGT GetDokument()
        {
            return _dokument;
        }
    }
}
