using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.MAGAZYN;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.KOLUMNY;
using DorvaTor.ModelSTD.MAGAZYN.OPERACJE;
using DorvaTor.ModelSTD.MAGAZYN.POZYCJE;
using DorvaTor.ModelSTD.MAGAZYN.USTAWIENIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY.MAGAZYN;
using DorvaTor.SUBIEKT_GT.SFERA;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace DorvaTor.SUBIEKT_GT.MODEL.MAGAZYN
{
    /// <summary>
    /// Reads documents, their lines, products, barcodes and stock from one Subiekt GT database for
    /// the warehouse picking module. An optional warehouse context narrows document queries to that
    /// warehouse. Actions after a warehouse status change run through Subiekt GT's Sfera.
    /// </summary>
    public class ZrodloPozycjiDoMagazynuSubiektGt : IZrodloPozycjiDoMagazynu, IZrodloPozycjiDoMagazynuFiltrowanie, IDisposable
    {
        #region Pola

        /// <summary>
        /// TERMIN_REALIZACJI is read as text in style 120, so scoring parses it with this format
        /// (separators quoted, so the culture's separators do not matter).
        /// </summary>
        private const string FORMAT_DATY = "yyyy'-'MM'-'dd HH':'mm':'ss";

        /// <summary>
        /// Ids go into the queries as parameters; one query holds at most this many of them.
        /// </summary>
        private const int ILOSC_NA_PACZKE = 500;

        /// <summary>
        /// Product columns read with each line and into TOWARY. Lines made by decompletion get them
        /// from TOWARY, and the warehouse place settings choose among them.
        /// </summary>
        private static readonly string[] KOLUMNY_TOWARU =
        {
            KolPozMag.SYMBOL, KolPozMag.NAZWA, "OPIS", KolPozMag.EAN, "SYMBOL_DOSTAWCY", "RODZAJ_ID",
            "POLE1", "POLE2", "POLE3", "POLE4", "POLE5", "POLE6", "POLE7", "POLE8", KolPozMag.WAGA_SZTUKA
        };

        private const string ZAPYTANIE_KOLUMNY_TOWARU = @"
    tw.tw_Symbol AS SYMBOL
    ,tw.tw_Nazwa AS NAZWA
    ,tw.tw_Opis AS OPIS
    ,tw.tw_PodstKodKresk AS EAN
    ,tw.tw_DostSymbol AS SYMBOL_DOSTAWCY
    ,tw.tw_Rodzaj AS RODZAJ_ID
    ,tw.tw_Pole1 AS POLE1
    ,tw.tw_Pole2 AS POLE2
    ,tw.tw_Pole3 AS POLE3
    ,tw.tw_Pole4 AS POLE4
    ,tw.tw_Pole5 AS POLE5
    ,tw.tw_Pole6 AS POLE6
    ,tw.tw_Pole7 AS POLE7
    ,tw.tw_Pole8 AS POLE8
    ,CAST(ISNULL(tw.tw_Masa, 0) AS decimal(18,4)) AS WAGA_SZTUKA";

        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private readonly IBazaUstawien _bazaUstawien;
        private readonly UrzadzenieUruchamiajace _uruchamianeZ;

        private BazaSybiektGT _baza;
        private SubiektGTService _subiekt;
        private SferaGtService _sfera;

        private UstawieniaPobieraniaDokDoMagazynuSubiektGt _ustawieniaDokumentow;
        private UstawieniaPodejmowaniaDokDoMagazynuSubiektGt _ustawieniaDokumentowDoPodjecia;
        private UstawieniaPobieraniaProduktowDoMagazynuSubiektGt _ustawieniaProduktow;
        private UstawieniaPunktacjiSubiektGt _ustawieniaPunktacji;
        private UstawieniaAkcjiSubiektGtDlaStatusowMagazynowych _ustawieniaAkcjiDlaStatusuDokumentu;
        private MiejsceMagazynoweUstawienia _miejsceMagazynowe;

        private MagazynSubiektGt _kontekstMagazynu;

        #endregion

        #region Konstruktor

        /// <summary>
        /// The launching device decides how Sfera actions are run (a computer runs them on an STA
        /// thread of its own, a collector directly). Settings are loaded at once.
        /// </summary>
        public ZrodloPozycjiDoMagazynuSubiektGt(IBazaUstawienPlikowych bazaUstawienPlikowych, IBazaUstawien bazaUstawien, UrzadzenieUruchamiajace uruchamianeZ)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            _bazaUstawien = bazaUstawien;
            _uruchamianeZ = uruchamianeZ;

            WczytajUstawienia();
        }

        #endregion

        #region Metody

        /// <summary>
        /// Rebuilds the database access, the Sfera service and every settings object from the
        /// current configuration and profile. It is called again after settings are saved.
        /// </summary>
        public void WczytajUstawienia()
        {
            var konfiguracja = KonfiguracjaBazySubiektGT.Odczytaj();

            _baza = new BazaSybiektGT(konfiguracja);
            _subiekt = new SubiektGTService(konfiguracja);

            try
            {
                // The previous session is ended before the new service is made, so at most one
                // session stays open.
                _sfera?.ZakonczSfere();
                var daneSfery = UstawieniaSubiektGT.Odczytaj()?.Sfera ?? new UstawieniaSfery();
                _sfera = new SferaGtService(_baza, daneSfery.Uzytkownik, daneSfery.Haslo2, daneSfery.CzyAutomatycznaRezerwacja);
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
            }

            _ustawieniaDokumentow = _bazaUstawienPlikowych.ZPliku<UstawieniaPobieraniaDokDoMagazynuSubiektGt>(UstawieniaPobieraniaDokDoMagazynuSubiektGt.NAZWA_PLIKU);
            _ustawieniaDokumentowDoPodjecia = _bazaUstawienPlikowych.ZPliku<UstawieniaPodejmowaniaDokDoMagazynuSubiektGt>(UstawieniaPodejmowaniaDokDoMagazynuSubiektGt.NAZWA_PLIKU);
            _ustawieniaProduktow = _bazaUstawienPlikowych.ZPliku<UstawieniaPobieraniaProduktowDoMagazynuSubiektGt>(UstawieniaPobieraniaProduktowDoMagazynuSubiektGt.NAZWA_PLIKU);

            // A context chosen earlier is matched again by id against the configured warehouses.
            // If it is no longer listed but exactly one warehouse is configured, that one is taken;
            // otherwise the context is cleared.
            if (_kontekstMagazynu != null)
            {
                var magazyny = _ustawieniaDokumentow.Magazyny ?? new List<MagazynSubiektGt>();
                var magazyn = magazyny.FirstOrDefault(x => x.Id == _kontekstMagazynu.Id);

                if (magazyn != null)
                {
                    _kontekstMagazynu = magazyn;
                }
                else if (magazyny.Count == 1)
                {
                    _kontekstMagazynu = magazyny.First();
                }
                else
                {
                    _kontekstMagazynu = null;
                }
            }

            _ustawieniaPunktacji = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaPunktacjiSubiektGt>(RodzajUstawienia.SubiektGtPunktacjaDokumentu);
            _ustawieniaAkcjiDlaStatusuDokumentu = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaAkcjiSubiektGtDlaStatusowMagazynowych>(RodzajUstawienia.SubiektGtAkcjePoStatusieMagazynowym);
            _miejsceMagazynowe = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<MiejsceMagazynoweUstawienia>(RodzajUstawienia.SubiektGtMagazynMiejsceMagazynowe);
        }

        public void UsunKontekstMagazynu()
        {
            _kontekstMagazynu = null;
        }

        /// <summary>
        /// The symbol is compared exactly against every warehouse of the database, not only the
        /// configured ones. A blank or unknown symbol throws.
        /// </summary>
        public void UstawKontekstMagazynu(string symbolMagazynu)
        {
            if (string.IsNullOrWhiteSpace(symbolMagazynu))
            {
                throw new Exception("Nie można ustawić pustego magazynu jako kontekst");
            }

            var magazyn = _subiekt.GetMagazyny2().FirstOrDefault(x => x.Symbol == symbolMagazynu);

            if (magazyn == null)
            {
                throw new Exception("Wybrano magazyn którego nie ma w źródle: " + symbolMagazynu);
            }

            _kontekstMagazynu = magazyn;
        }

        /// <summary>
        /// Only entries of this source kind and this database are used. Without any, a warehouse
        /// context becomes mandatory.
        /// </summary>
        public DataTable PobierzDokumenty(DateTime dataOd, DateTime dataDo, List<DaneZrodla> dokumenty)
        {
            var idDokumentow = dokumenty.Where(x => x.Rodzaj == RodzajZrodla && x.NazwaBazy == NazwaBazy).Select(x => x.Id).Distinct().ToList();

            return PobierzDokumenty(dataOd, dataDo, idDokumentow);
        }

        public DataTable PobierzDokumenty(List<string> idDokumentow)
        {
            return PobierzDokumenty(DateTime.MinValue, DateTime.MaxValue, idDokumentow);
        }

        /// <summary>
        /// Without ids a warehouse context is required, so a date-only query never spans every
        /// warehouse. With ids the context is optional, but a set context still narrows the result.
        /// </summary>
        public DataTable PobierzDokumenty(DateTime dataOd, DateTime dataDo, List<string> idDokumentow)
        {
            if (idDokumentow == null || !idDokumentow.Any())
            {
                if (_kontekstMagazynu == null)
                {
                    throw new Exception("Wymagane ustawienie kontekstu magazynu przed pobraniem dokumentów");
                }
            }

            return PobierzDokumenty(dataOd, dataDo, idDokumentow, string.Empty, UstawieniaDokumentow());
        }

        /// <summary>
        /// This uses the pickup settings, not the import settings. The warehouse filter is always
        /// applied, and only a lower date bound exists.
        /// </summary>
        public DataTable PobierzDokumentyDoPodjecia(DateTime dataOd)
        {
            if (_kontekstMagazynu == null)
            {
                throw new Exception("Wymagane ustawienie kontekstu magazynu przed pobraniem dokumentów");
            }

            var filtr = new FiltrDokumentow
            {
                Typy = _ustawieniaDokumentowDoPodjecia.PobieraneDokumenty,
                Flagi = _ustawieniaDokumentowDoPodjecia.AktywneFlagi,
                Kategorie = _ustawieniaDokumentowDoPodjecia.AktywneKategorie,
                Statusy = _ustawieniaDokumentowDoPodjecia.AktywneStatusyDokumentu
            };

            return PobierzDokumenty(dataOd, DateTime.MinValue, null, string.Empty, filtr);
        }

        /// <summary>
        /// The full number must match exactly. No context is required, so with no context every
        /// warehouse is searched.
        /// </summary>
        public DataTable PobierzDokumentPoNumerze(string numerDokumentu)
        {
            return PobierzDokumenty(DateTime.MinValue, DateTime.MinValue, null, numerDokumentu, UstawieniaDokumentow());
        }

        /// <summary>
        /// Lines of the given documents, with set products broken into their components (when the
        /// settings ask for it), product data, barcodes, warehouse places and stock of the
        /// documents' warehouse. Every document must come from one warehouse.
        /// </summary>
        public DataSet PobierzPozycje(List<DataRow> dokumenty, out List<DaneZrodla> dokumentyBezPozycji)
        {
            dokumentyBezPozycji = new List<DaneZrodla>();

            var pozycje = new TworzeniePozycjiSubiektGt();

            if (dokumenty == null || !dokumenty.Any())
            {
                return pozycje.Utworzone;
            }

            var idMagazynow = dokumenty.Select(x => x[KolPozMag.MAGAZYN_ID].ToString()).Distinct().ToList();

            if (idMagazynow.Count > 1)
            {
                throw new Exception("Nie można pobierać pozycji z kilku magazynów: " + Laczenie.ZlaczStringi(idMagazynow, ";"));
            }

            var idMagazynu = int.Parse(idMagazynow[0]);

            pozycje.DodajDokumenty(dokumenty);

            var rodzajeTowarow = (_ustawieniaProduktow.PobieraneRodzajeTowaru ?? new List<RodzajTowaruSubiektGt>()).Select(x => (int)x).Distinct().ToList();

            if (!rodzajeTowarow.Any())
            {
                throw new KomunikatZOpisemException("Nie podano żadnego rodzaju towaru do pobrania. Sprawdź ustawienia pobierania towarów i spróbuj ponownie.");
            }

            var idDokumentow = dokumenty.Select(x => Convert.ToInt32(x[KolDokMag.ID])).Distinct().ToList();

            var pozycjeDokumentow = PobierzPozycjeDokumentow(idDokumentow, rodzajeTowarow);

            pozycje.DodajPozycje(pozycjeDokumentow);

            if (pozycje.DokumentyBezPozycji?.Any() ?? false)
            {
                dokumentyBezPozycji.AddRange(pozycje.DokumentyBezPozycji);
            }

            // Without lines only empty tables are added, so the module always finds them.
            if (pozycjeDokumentow.Rows.Count == 0)
            {
                DodajPusteTabele(pozycje.Utworzone, pozycjeDokumentow);
                return pozycje.Utworzone;
            }

            var tabelaPozycji = pozycje.Utworzone.Tables[TabMag.POZYCJE];

            var idTowarow = tabelaPozycji.JakoEnumerable().Where(x => x[KolPozMag.ID_TOWARU] != DBNull.Value)
                .Select(x => Convert.ToInt32(x[KolPozMag.ID_TOWARU])).Where(x => x > 0).Distinct().ToList();

            // Sets are broken into components only when the settings ask for it; otherwise the
            // decompleted table holds the same lines.
            var skladniki = _ustawieniaDokumentow.DekompletujTowary ? PobierzSkladniki(idTowarow) : new List<SkladnikSubiektGt>();

            var zdekompletowane = DekompletujPozycje(tabelaPozycji, skladniki);

            var idWszystkichTowarow = idTowarow.Union(skladniki.Select(x => (int)x.IdSkladnika)).Distinct().ToList();

            var towary = PobierzTowary(idWszystkichTowarow);

            UzupelnijDaneTowarow(zdekompletowane, towary);

            pozycje.DodajPozycjeZdekompletowane(zdekompletowane);

            pozycje.DodajTowary(towary);

            pozycje.DodajKodyKreskowe(PobierzKodyKreskowe(idWszystkichTowarow));

            DodajPusteTabele(pozycje.Utworzone, tabelaPozycji);

            pozycje.UzupelnijMiejsceMagazynowe(_miejsceMagazynowe);

            pozycje.DodajStanyMagazynowe(PobierzStanyMagazynowe(idWszystkichTowarow, idMagazynu), idMagazynu);

            return pozycje.Utworzone;
        }

        /// <summary>
        /// Runs the actions configured for the status, in their order, when the feature is on. Only
        /// the first settings entry for the status is used, and an exception from one action stops
        /// the ones after it.
        /// </summary>
        public void ZmienionoStatusDokumentu(DaneZrodla dokument, StanKompletacjiDokumentu status, IKontekstOperacjiMagazynowejDoAkcji kontekst)
        {
            if (!AdminPrefs.Instance.FunkcjeWWersjach.MagazynSubiektGtAkcjePoStatusie)
            {
                return;
            }

            var wybraneUstawienia = _ustawieniaAkcjiDlaStatusuDokumentu?.UstawieniaDlaStatusow?.FirstOrDefault(x => x.StatusMagazynowy == status);

            if (wybraneUstawienia?.UstawieniaAkcji == null)
            {
                return;
            }

            foreach (var akcjaUstawienie in wybraneUstawienia.UstawieniaAkcji)
            {
                var akcja = AkcjaSubiektGtPoStatusieMagazynowymFactory.Get(akcjaUstawienie, _subiekt, _sfera, kontekst);
                akcja.Wykonaj(dokument, _uruchamianeZ);
            }
        }

        /// <summary>
        /// Ends a running Sfera session; errors are logged and the service is dropped either way,
        /// so a second call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (_sfera != null)
            {
                try
                {
                    if (_sfera.CzyJestSfera())
                    {
                        _sfera.ZakonczSfere();
                    }
                }
                catch (Exception e)
                {
                    Loger.Instance.ZalogujBlad(e);
                }
                finally
                {
                    _sfera = null;
                }
            }
        }

        /// <summary>
        /// Only the warehouses chosen in the document settings, which can be fewer than
        /// UstawKontekstMagazynu accepts.
        /// </summary>
        public List<string> GetMagazyny()
        {
            return (_ustawieniaDokumentow.Magazyny ?? new List<MagazynSubiektGt>()).Select(x => x.Symbol).ToList();
        }

        /// <summary>
        /// Column names of the document table, read from the query without rows; the priority
        /// settings offer them for scoring by column content.
        /// </summary>
        public List<string> GetKolumnyDokumentow()
        {
            var parametry = new List<SqlParameter>();
            var zapytanie = new StringBuilder(ZapytanieDokumentow(parametry));
            zapytanie.AppendLine(" AND 1 = 0");

            var wynik = _baza.UruchomQuery(zapytanie.ToString(), parametry.ToArray());

            return wynik.Columns.Cast<DataColumn>().Select(x => x.ColumnName).ToList();
        }

        public Zrodlo RodzajZrodla => Zrodlo.Magazyn;

        public string NazwaBazy => _baza.GetBazaDanych();

        /// <summary>
        /// Builds a new set from data already loaded, without a query. Ids are compared as text;
        /// the product and barcode tables are copied whole.
        /// </summary>
        public DataSet TylkoDokument(DataSet ds, List<string> idDokumentow)
        {
            var kopia = new TworzeniePozycjiSubiektGt();

            var dokumenty = ds.Tables[TabMag.DOKUMENTY].JakoEnumerable().Where(x => idDokumentow.Contains(x[KolDokMag.ID].ToString())).ToList();

            if (!dokumenty.Any())
            {
                return kopia.Utworzone;
            }

            kopia.DodajDokumenty(dokumenty);

            if (ds.Tables.Contains(TabMag.POZYCJE))
            {
                kopia.DodajPozycje(ds.Tables[TabMag.POZYCJE].JakoEnumerable().Where(x => idDokumentow.Contains(x[KolPozMag.DOK_ID].ToString())).ToList());
            }

            if (ds.Tables.Contains(TabMag.POZYCJE_ZDEKOMPLETOWANE))
            {
                kopia.DodajPozycjeZdekompletowane(ds.Tables[TabMag.POZYCJE_ZDEKOMPLETOWANE].JakoEnumerable().Where(x => idDokumentow.Contains(x[KolPozMag.DOK_ID].ToString())).ToList());
            }

            if (ds.Tables.Contains(TabMag.TOWARY))
            {
                kopia.DodajTowary(ds.Tables[TabMag.TOWARY].Copy());
            }

            if (ds.Tables.Contains(TabMag.KODY_KRESKOWE))
            {
                kopia.DodajKodyKreskowe(ds.Tables[TabMag.KODY_KRESKOWE].Copy());
            }

            if (ds.Tables.Contains(TabMag.POZYCJE))
            {
                DodajPusteTabele(kopia.Utworzone, ds.Tables[TabMag.POZYCJE]);
            }

            return kopia.Utworzone;
        }

        #endregion

        #region Dokumenty

        /// <summary>
        /// The filters of one kind of settings: an empty list means no restriction.
        /// </summary>
        private class FiltrDokumentow
        {
            public List<TypDokumentuSubiektGT> Typy { get; set; }
            public List<string> Flagi { get; set; }
            public List<KategoriaSubiektGt> Kategorie { get; set; }
            public List<StatusDokumentuSubiektGt> Statusy { get; set; }
        }

        private FiltrDokumentow UstawieniaDokumentow()
        {
            return new FiltrDokumentow
            {
                Typy = _ustawieniaDokumentow.PobieraneDokumenty,
                Flagi = _ustawieniaDokumentow.AktywneFlagi,
                Kategorie = _ustawieniaDokumentow.AktywneKategorie,
                Statusy = _ustawieniaDokumentow.AktywneStatusyDokumentu
            };
        }

        /// <summary>
        /// The select of the document table, ending with "WHERE 1=1" so that each filter can be
        /// appended as " AND ...". The flag is the document's newest flag value, so each document
        /// gives one row.
        /// </summary>
        private string ZapytanieDokumentow(List<SqlParameter> parametry)
        {
            parametry.Add(new SqlParameter("@nazwaBazy", NazwaBazy ?? string.Empty));
            parametry.Add(new SqlParameter("@zrodlo", (int)RodzajZrodla));

            return $@"SELECT
    @nazwaBazy AS {KolDokMag.NAZWA_BAZY}
    ,@zrodlo AS {KolDokMag.ZRODLO}
    ,0 AS {KolDokMag.PRIORYTET}
    ,'' AS {KolDokMag.STAN}
    ,dok.dok_Id AS {KolDokMag.ID}
    ,dok.dok_NrPelny AS {KolDokMag.NUMER}
    ,dok.dok_Typ AS {KolumnyDokumentow.TYP}
    ,dok.dok_Podtyp AS {KolumnyDokumentow.PODTYP}
    ,dok.dok_MagId AS {KolPozMag.MAGAZYN_ID}
    ,mag.mag_Symbol AS {KolDokMag.MAGAZYN}
    ,dok.dok_DataWyst AS DATA_WYST
    ,CONVERT(varchar(19), dok.dok_TerminRealizacji, 120) AS TERMIN_REALIZACJI
    ,dok.dok_NrPelnyOryg AS NR_ORYG
    ,dok.dok_Tytul AS TYTUL
    ,dok.dok_Podtytul AS PODTYTUL
    ,dok.dok_Uwagi AS UWAGI
    ,dok.dok_Wystawil AS WYSTAWIL
    ,dok.dok_Status AS STATUS_ID
    ,dok.dok_WartBrutto AS WARTOSC_BRUTTO
    ,dok.dok_KatId AS DOK_KATEGORIA_ID
    ,kat.kat_Nazwa AS KATEGORIA
    ,flaga.flg_Id AS FLAGA_ID
    ,flaga.flg_Text AS FLAGA
    ,dok.dok_OdbiorcaId AS ODBIORCA_ID
    ,koh.kh_Symbol AS ODBIORCA_SYMBOL
    ,adr.adr_Nazwa AS ODBIORCA_NAZWA
    ,pw.pwd_Fk01 AS {KolumnyDokumentow.PW_SLOWNIK01}
    ,pw.pwd_Fk02 AS {KolumnyDokumentow.PW_SLOWNIK02}
    ,pw.pwd_Fk03 AS {KolumnyDokumentow.PW_SLOWNIK03}
    ,pw.pwd_Fk04 AS {KolumnyDokumentow.PW_SLOWNIK04}
    ,pw.pwd_Fk05 AS {KolumnyDokumentow.PW_SLOWNIK05}
    ,pw.pwd_Fk06 AS {KolumnyDokumentow.PW_SLOWNIK06}
    ,pw.pwd_Fk07 AS {KolumnyDokumentow.PW_SLOWNIK07}
    ,pw.pwd_Fk08 AS {KolumnyDokumentow.PW_SLOWNIK08}
    ,pw.pwd_Fk09 AS {KolumnyDokumentow.PW_SLOWNIK09}
    ,pw.pwd_Fk10 AS {KolumnyDokumentow.PW_SLOWNIK10}
FROM dbo.dok__Dokument dok WITH (NOLOCK)
    LEFT OUTER JOIN dbo.sl_Magazyn mag WITH (NOLOCK) ON (dok.dok_MagId = mag.mag_Id)
    LEFT OUTER JOIN dbo.sl_Kategoria kat WITH (NOLOCK) ON (kat.kat_Id = dok.dok_KatId)
    LEFT OUTER JOIN dbo.kh__Kontrahent koh WITH (NOLOCK) ON (koh.kh_Id = dok.dok_OdbiorcaId)
    LEFT OUTER JOIN dbo.adr__Ewid adr WITH (NOLOCK) ON (adr.adr_IdObiektu = dok.dok_OdbiorcaId AND adr.adr_TypAdresu = 1)
    LEFT OUTER JOIN dbo.pw_Dane pw WITH (NOLOCK) ON (pw.pwd_IdObiektu = dok.dok_Id AND pw.pwd_TypObiektu = dok.dok_ObiektGT)
    OUTER APPLY (SELECT TOP 1 fl.flg_Id, fl.flg_Text
        FROM dbo.fl_Wartosc flw WITH (NOLOCK)
            INNER JOIN dbo.fl__Flagi fl WITH (NOLOCK) ON (fl.flg_Id = flw.flw_IdFlagi AND flw.flw_IdGrupyFlag = fl.flg_IdGrupy)
        WHERE flw.flw_IdObiektu = dok.dok_Id
        ORDER BY flw.flw_CzasOstatniejZmiany DESC) flaga
WHERE 1=1";
        }

        /// <summary>
        /// DateTime.MinValue turns a date bound off. Only the date part is used: the range covers
        /// the first day from midnight and the last day to its end.
        /// </summary>
        private DataTable PobierzDokumenty(DateTime dataOd, DateTime dataDo, List<string> idDokumentow, string numerDokumentu, FiltrDokumentow filtr)
        {
            // Many ids are read in batches (each id is a parameter), newest first, and the rows are
            // joined into the first batch's table. One non-numeric id throws FormatException.
            if (idDokumentow != null && idDokumentow.Distinct().Count() > ILOSC_NA_PACZKE)
            {
                var wszystkieId = idDokumentow.Select(x => Convert.ToInt32(x)).Distinct().OrderByDescending(x => x).ToList();
                DataTable wynik = null;
                for (int i = 0; i < wszystkieId.Count; i += ILOSC_NA_PACZKE)
                {
                    var paczka = wszystkieId.Skip(i).Take(ILOSC_NA_PACZKE).Select(x => x.ToString()).ToList();
                    var tabela = PobierzDokumenty(dataOd, dataDo, paczka, numerDokumentu, filtr);
                    if (wynik == null)
                    {
                        wynik = tabela;
                        continue;
                    }
                    foreach (DataRow wiersz in tabela.Rows)
                    {
                        wynik.ImportRow(wiersz);
                    }
                }
                return wynik;
            }

            var parametry = new List<SqlParameter>();
            var zapytanie = new StringBuilder(ZapytanieDokumentow(parametry));

            if (_kontekstMagazynu?.Id > 0)
            {
                zapytanie.AppendLine(" AND dok.dok_MagId = @idMagazynu");
                parametry.Add(new SqlParameter("@idMagazynu", _kontekstMagazynu.Id));
            }

            var typy = filtr.Typy ?? new List<TypDokumentuSubiektGT>();
            if (typy.Any())
            {
                // The settings hold the program's document kinds; each stands for a pair of the
                // database's type and subtype, found through the same mapping that reads them.
                var pary = new List<string>();
                for (int typ = 0; typ <= 40; typ++)
                {
                    for (int podtyp = 0; podtyp <= 5; podtyp++)
                    {
                        if (typy.Contains(WyznaczanieTypuDokumentuSubiektGt.Wyznacz(typ, podtyp)))
                        {
                            pary.Add($"(dok.dok_Typ = @typ{pary.Count} AND dok.dok_Podtyp = @podtyp{pary.Count})");
                            parametry.Add(new SqlParameter("@typ" + (pary.Count - 1), typ));
                            parametry.Add(new SqlParameter("@podtyp" + (pary.Count - 1), podtyp));
                        }
                    }
                }

                zapytanie.AppendLine(pary.Any() ? " AND (" + string.Join(" OR ", pary) + ")" : " AND 1 = 0");
            }

            var flagi = filtr.Flagi ?? new List<string>();
            if (flagi.Any())
            {
                zapytanie.AppendLine($@" AND EXISTS (SELECT 1 FROM dbo.fl_Wartosc flw WITH (NOLOCK)
    INNER JOIN dbo.fl__Flagi fl WITH (NOLOCK) ON (fl.flg_Id = flw.flw_IdFlagi AND flw.flw_IdGrupyFlag = fl.flg_IdGrupy)
    WHERE flw.flw_IdObiektu = dok.dok_Id AND fl.flg_Text IN ({ParametryIn(parametry, "@flaga", flagi.Cast<object>())}))");
            }

            var kategorie = filtr.Kategorie ?? new List<KategoriaSubiektGt>();
            if (kategorie.Any())
            {
                zapytanie.AppendLine($" AND dok.dok_KatId IN ({ParametryIn(parametry, "@kategoria", kategorie.Select(x => (object)x.Id))})");
            }

            var statusy = filtr.Statusy ?? new List<StatusDokumentuSubiektGt>();
            if (statusy.Any())
            {
                zapytanie.AppendLine($" AND dok.dok_Status IN ({ParametryIn(parametry, "@status", statusy.Select(x => (object)(int)x))})");
            }

            if (dataOd > DateTime.MinValue)
            {
                zapytanie.AppendLine(" AND dok.dok_DataWyst >= @dataOd");
                parametry.Add(new SqlParameter("@dataOd", SqlDbType.DateTime) { Value = dataOd.Date });
            }

            if (dataDo > DateTime.MinValue && dataDo < DateTime.MaxValue.Date)
            {
                zapytanie.AppendLine(" AND dok.dok_DataWyst < @dataDo");
                parametry.Add(new SqlParameter("@dataDo", SqlDbType.DateTime) { Value = dataDo.Date.AddDays(1) });
            }

            if (!string.IsNullOrWhiteSpace(numerDokumentu))
            {
                zapytanie.AppendLine(" AND dok.dok_NrPelny = @numer");
                parametry.Add(new SqlParameter("@numer", numerDokumentu));
            }

            if (idDokumentow != null && idDokumentow.Any())
            {
                var id = idDokumentow.Select(x => Convert.ToInt32(x)).Distinct().Cast<object>();
                zapytanie.AppendLine($" AND dok.dok_Id IN ({ParametryIn(parametry, "@id", id)})");
            }

            // The newest documents come first.
            zapytanie.AppendLine(" ORDER BY dok.dok_Id DESC");

            var result = _baza.UruchomQuery(zapytanie.ToString(), parametry.ToArray());

            result.TableName = TabMag.DOKUMENTY;

            if (_ustawieniaDokumentow.UzupelniajPolaWlasneSlownikoweWartosciami)
            {
                UzupelnijPolaSlownikowe(result);
            }

            if (AdminPrefs.Instance.FunkcjeWWersjach.MagazynSubiektGtPriorytetyzacja)
            {
                NaliczaniePunktowDlaDokumentu.Nalicz(result, _ustawieniaPunktacji, FORMAT_DATY);
            }

            return result;
        }

        /// <summary>
        /// Adds the value columns of the ten dictionary custom fields and fills them with the texts
        /// of the stored entries.
        /// </summary>
        private void UzupelnijPolaSlownikowe(DataTable dokumenty)
        {
            foreach (var kolumna in new[] { KolumnyDokumentow.PW_SLOWNIK01W, KolumnyDokumentow.PW_SLOWNIK02W, KolumnyDokumentow.PW_SLOWNIK03W,
                KolumnyDokumentow.PW_SLOWNIK04W, KolumnyDokumentow.PW_SLOWNIK05W, KolumnyDokumentow.PW_SLOWNIK06W, KolumnyDokumentow.PW_SLOWNIK07W,
                KolumnyDokumentow.PW_SLOWNIK08W, KolumnyDokumentow.PW_SLOWNIK09W, KolumnyDokumentow.PW_SLOWNIK10W })
            {
                if (!dokumenty.Columns.Contains(kolumna))
                {
                    dokumenty.Columns.Add(kolumna, typeof(string));
                }
            }

            if (dokumenty.Rows.Count == 0)
            {
                return;
            }

            var polaSlownikowe = new PobieraniePolSlownikowychZWartosciami(_subiekt).Pobierz();

            new UzupelenianieWartosciSlownikowych().Uzupelnij(dokumenty, polaSlownikowe);
        }

        #endregion

        #region Pozycje

        /// <summary>
        /// Lines whose document is the given one either as the trade document or as the warehouse
        /// document, limited to the chosen product kinds, in batches of ILOSC_NA_PACZKE documents.
        /// </summary>
        private DataTable PobierzPozycjeDokumentow(List<int> idDokumentow, List<int> idRodzajowTowaru)
        {
            return WPaczkach(idDokumentow, paczka =>
            {
                var parametry = new List<SqlParameter>();
                var idIn = ParametryIn(parametry, "@dok", paczka.Cast<object>());
                var rodzajeIn = ParametryIn(parametry, "@rodzaj", idRodzajowTowaru.Cast<object>());

                var zapytanie = $@"SELECT
    poz.ob_Id AS {KolPozMag.ID_POZYCJI}
    ,poz.ob_DokHanId AS {KolPozMagGt.POZ_DOK_HAND_ID}
    ,poz.ob_DokMagId AS {KolPozMagGt.POZ_DOK_MAG_ID}
    ,poz.ob_TowId AS {KolPozMag.ID_TOWARU}
    ,poz.ob_Opis AS POZ_OPIS
    ,CAST(poz.ob_Ilosc AS decimal(18,4)) AS {KolPozMag.ILOSC}
    ,poz.ob_Jm AS {KolPozMag.JM}
    ,CAST(poz.ob_IloscMag AS decimal(18,4)) AS {KolPozMag.ILOSC_PODST}
    ,tw.tw_JednMiary AS {KolPozMag.JM_PODS}
    ,CAST(poz.ob_IloscMag AS decimal(18,4)) AS {KolPozMag.ILOSC_POR}
    ,tw.tw_JednMiary AS {KolPozMag.JM_POR}
    ,CAST(ISNULL(tw.tw_Masa, 0) * poz.ob_IloscMag AS decimal(18,4)) AS {KolPozMag.WAGA_SUMA}
    ,{ZAPYTANIE_KOLUMNY_TOWARU}
FROM dbo.dok_Pozycja poz WITH (NOLOCK)
    LEFT OUTER JOIN dbo.tw__Towar tw WITH (NOLOCK) ON (poz.ob_TowId = tw.tw_Id)
WHERE (poz.ob_DokHanId IN ({idIn}) OR poz.ob_DokMagId IN ({idIn}))
    AND poz.ob_TowRodzaj IN ({rodzajeIn})
ORDER BY poz.ob_Id ASC";

                return _baza.UruchomQuery(zapytanie, parametry.ToArray());
            });
        }

        /// <summary>
        /// Components of the given set products, one base unit of the set giving kpl_Liczba base
        /// units of the component. GT keeps no comparative unit here, so it is the base unit.
        /// </summary>
        private List<SkladnikSubiektGt> PobierzSkladniki(List<int> idTowarow)
        {
            if (!idTowarow.Any())
            {
                return new List<SkladnikSubiektGt>();
            }

            return _subiekt.PobierzSkladnikiKompletu(idTowarow).Select(x => new SkladnikSubiektGt
            {
                IdRekordu = x.Id,
                IdKompletu = x.IdKompletu,
                IdSkladnika = x.IdSkladnika,
                Przelicznik = x.Ilosc,
                Jm = x.JednostkaMiary,
                PrzelicznikJmPorownawcze = 1,
                JmPorownawcza = x.JednostkaMiary
            }).ToList();
        }

        /// <summary>
        /// A new table of the same columns in which each set line is replaced by its components;
        /// lines without components are copied as they are.
        /// </summary>
        private DataTable DekompletujPozycje(DataTable dtPozycje, List<SkladnikSubiektGt> wszystkieSkladniki)
        {
            var result = dtPozycje.Clone();
            var dekompletacja = new DekompletacjaPozycjiSubiektGt();

            foreach (DataRow pozycja in dtPozycje.Rows)
            {
                var idTowaru = pozycja[KolPozMag.ID_TOWARU] != DBNull.Value ? Convert.ToInt64(pozycja[KolPozMag.ID_TOWARU]) : 0;

                var skladnikiPozycji = wszystkieSkladniki.Where(x => x.IdKompletu == idTowaru).ToList();

                if (!skladnikiPozycji.Any())
                {
                    result.ImportRow(pozycja);
                    continue;
                }

                dekompletacja.RozbijNaSkladniki(pozycja, skladnikiPozycji, result);
            }

            return result;
        }

        /// <summary>
        /// Lines made from set components carry only the component id and quantities; their
        /// product columns are filled from the product table, and their total weight follows.
        /// </summary>
        private void UzupelnijDaneTowarow(DataTable pozycje, DataTable towary)
        {
            var towaryPoId = towary.JakoEnumerable().GroupBy(x => x[KolPozMag.ID_TOWARU].ToString()).ToDictionary(x => x.Key, x => x.First());

            foreach (DataRow pozycja in pozycje.Rows)
            {
                if (pozycja[KolPozMag.SYMBOL] != DBNull.Value)
                {
                    continue;
                }

                if (!towaryPoId.TryGetValue(pozycja[KolPozMag.ID_TOWARU].ToString(), out DataRow towar))
                {
                    continue;
                }

                foreach (var kolumna in KOLUMNY_TOWARU)
                {
                    if (pozycje.Columns.Contains(kolumna) && towary.Columns.Contains(kolumna))
                    {
                        pozycja[kolumna] = towar[kolumna];
                    }
                }

                decimal wagaSztuki = pozycja[KolPozMag.WAGA_SZTUKA] != DBNull.Value ? Convert.ToDecimal(pozycja[KolPozMag.WAGA_SZTUKA]) : 0;
                decimal iloscPodst = pozycja[KolPozMag.ILOSC_PODST] != DBNull.Value ? Convert.ToDecimal(pozycja[KolPozMag.ILOSC_PODST]) : 0;
                pozycja[KolPozMag.WAGA_SUMA] = wagaSztuki * iloscPodst;
            }
        }

        private DataTable PobierzTowary(List<int> idTowarow)
        {
            var result = WPaczkach(idTowarow, paczka =>
            {
                var parametry = new List<SqlParameter>();
                var zapytanie = $@"SELECT
    tw.tw_Id AS {KolPozMag.ID_TOWARU}
    ,tw.tw_JednMiary AS {KolPozMag.JM}
    ,tw.tw_JednMiary AS {KolPozMag.JM_PODS}
    ,{ZAPYTANIE_KOLUMNY_TOWARU}
FROM dbo.tw__Towar tw WITH (NOLOCK)
WHERE tw.tw_Id IN ({ParametryIn(parametry, "@tow", paczka.Cast<object>())})";

                return _baza.UruchomQuery(zapytanie, parametry.ToArray());
            });

            result.TableName = TabMag.TOWARY;
            return result;
        }

        /// <summary>
        /// The main barcode of each product and its extra barcodes, each counting one base unit.
        /// </summary>
        private DataTable PobierzKodyKreskowe(List<int> idTowarow)
        {
            var result = WPaczkach(idTowarow, paczka =>
            {
                var parametry = new List<SqlParameter>();
                var idIn = ParametryIn(parametry, "@tow", paczka.Cast<object>());
                var zapytanie = $@"SELECT
    tw.tw_Id AS {KolKodKreskowyMag.ID_TOWARU}
    ,tw.tw_Id AS {KolKodKreskowyMag.ID_MIARY}
    ,tw.tw_PodstKodKresk AS {KolKodKreskowyMag.KOD_KRESKOWY}
    ,tw.tw_JednMiary AS {KolKodKreskowyMag.JEDN_MIARY}
    ,CAST(1 AS decimal(18,4)) AS {KolKodKreskowyMag.ILOSC}
FROM dbo.tw__Towar tw WITH (NOLOCK)
WHERE tw.tw_Id IN ({idIn}) AND ISNULL(tw.tw_PodstKodKresk, '') <> ''
UNION ALL
SELECT
    kk.kk_IdTowar
    ,kk.kk_IdTowar
    ,kk.kk_Kod
    ,tw.tw_JednMiary
    ,CAST(1 AS decimal(18,4))
FROM dbo.tw_KodKreskowy kk WITH (NOLOCK)
    INNER JOIN dbo.tw__Towar tw WITH (NOLOCK) ON (tw.tw_Id = kk.kk_IdTowar)
WHERE kk.kk_IdTowar IN ({idIn})";

                return _baza.UruchomQuery(zapytanie, parametry.ToArray());
            });

            result.TableName = TabMag.KODY_KRESKOWE;
            return result;
        }

        /// <summary>
        /// Stock and reservation of the products in the given warehouse (every warehouse when the
        /// id is not above zero).
        /// </summary>
        private DataTable PobierzStanyMagazynowe(List<int> idTowarow, int idMagazynu)
        {
            return WPaczkach(idTowarow, paczka =>
            {
                var parametry = new List<SqlParameter>();
                var zapytanie = $@"SELECT
    st.st_TowId AS {KolPozMag.ID_TOWARU}
    ,CAST(ISNULL(st.st_Stan, 0) AS decimal(18,4)) AS {KolPozMag.M_STAN}
    ,CAST(ISNULL(st.st_StanRez, 0) AS decimal(18,4)) AS {KolPozMag.M_REZ}
    ,st.st_MagId AS {KolPozMag.MAGAZYN_ID}
    ,mag.mag_Symbol AS {KolPozMag.MAGAZYN}
FROM dbo.tw_Stan st WITH (NOLOCK)
    LEFT OUTER JOIN dbo.sl_Magazyn mag WITH (NOLOCK) ON (st.st_MagId = mag.mag_Id)
WHERE st.st_TowId IN ({ParametryIn(parametry, "@tow", paczka.Cast<object>())})";

                if (idMagazynu > 0)
                {
                    zapytanie += " AND st.st_MagId = @idMagazynu";
                    parametry.Add(new SqlParameter("@idMagazynu", idMagazynu));
                }

                return _baza.UruchomQuery(zapytanie, parametry.ToArray());
            });
        }

        /// <summary>
        /// Tables the module reads that the load left out (no lines, nothing decompleted, no
        /// products) are added empty, with the line table's columns or the product and barcode
        /// columns.
        /// </summary>
        private static void DodajPusteTabele(DataSet ds, DataTable wzorPozycji)
        {
            ZarzadzaniePozycjami.WstawPotrzebneKolumnyPozycji(wzorPozycji);

            foreach (var nazwa in new[] { TabMag.POZYCJE, TabMag.POZYCJE_POLACZONE, TabMag.POZYCJE_ZDEKOMPLETOWANE, TabMag.POZYCJE_ZDEKOMPLETOWANE_POLACZONE })
            {
                if (!ds.Tables.Contains(nazwa))
                {
                    var dt = wzorPozycji.Clone();
                    dt.TableName = nazwa;
                    ds.Tables.Add(dt);
                }
            }

            if (!ds.Tables.Contains(TabMag.TOWARY))
            {
                var towary = new DataTable(TabMag.TOWARY);
                towary.Columns.Add(KolPozMag.ID_TOWARU, typeof(int));
                towary.Columns.Add(KolPozMag.JM, typeof(string));
                foreach (var kolumna in KOLUMNY_TOWARU.Where(x => x != KolPozMag.WAGA_SZTUKA))
                {
                    towary.Columns.Add(kolumna, typeof(string));
                }
                ZarzadzaniePozycjami.WstawPotrzebneKolumnyTowaru(towary);
                ds.Tables.Add(towary);
            }

            if (!ds.Tables.Contains(TabMag.KODY_KRESKOWE))
            {
                var kody = new DataTable(TabMag.KODY_KRESKOWE);
                kody.Columns.Add(KolKodKreskowyMag.ID_TOWARU, typeof(int));
                kody.Columns.Add(KolKodKreskowyMag.ID_MIARY, typeof(int));
                kody.Columns.Add(KolKodKreskowyMag.KOD_KRESKOWY, typeof(string));
                kody.Columns.Add(KolKodKreskowyMag.JEDN_MIARY, typeof(string));
                kody.Columns.Add(KolKodKreskowyMag.ILOSC, typeof(decimal));
                ds.Tables.Add(kody);
            }
        }

        #endregion

        #region Pomocnicze

        /// <summary>
        /// Adds one parameter per value and returns their names joined for an IN clause.
        /// </summary>
        private static string ParametryIn(List<SqlParameter> parametry, string prefiks, IEnumerable<object> wartosci)
        {
            var nazwy = new List<string>();
            foreach (var wartosc in wartosci)
            {
                var nazwa = prefiks + nazwy.Count;
                nazwy.Add(nazwa);
                parametry.Add(new SqlParameter(nazwa, wartosc ?? DBNull.Value));
            }
            return string.Join(",", nazwy);
        }

        /// <summary>
        /// Runs the query for the ids in batches of ILOSC_NA_PACZKE and joins the rows into the
        /// first batch's table. With no ids the query runs once for an id that no row has (0), so
        /// the columns are still known.
        /// </summary>
        private static DataTable WPaczkach(List<int> id, Func<List<int>, DataTable> zapytanie)
        {
            if (id == null || !id.Any())
            {
                return zapytanie(new List<int> { 0 });
            }

            DataTable result = null;

            for (int i = 0; i < id.Count; i += ILOSC_NA_PACZKE)
            {
                var paczka = id.Skip(i).Take(ILOSC_NA_PACZKE).ToList();
                var tabela = zapytanie(paczka);

                if (result == null)
                {
                    result = tabela;
                    continue;
                }

                foreach (DataRow wiersz in tabela.Rows)
                {
                    result.ImportRow(wiersz);
                }
            }

            return result;
        }

        #endregion
    }
}
