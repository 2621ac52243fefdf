using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.Model.Baza.KONWERTERY;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using DorvaTor.ModelSTD.WYDANIA.ZRODLO;

namespace DorvaTor.Model.Baza
{
    public partial class BazaDanychPP
    {
        /// <summary>
        /// Documents of the kind created from utworzonyOd on; the state is a filter only with filtrujPoStanie, the
        /// scenario only above 0, the warehouse and the source only when given. A row without a kind reads as an
        /// issue, as in MagWydaniaKonwerter.
        /// </summary>
        public List<DaneDokumentu> PobierzDokumentyMagazynowe(DateTime utworzonyOd, RodzajDokumentu rodzajDokumentu, bool filtrujPoStanie, StanDokumentu stan = StanDokumentu.Brak, int idSceanriusza = 0, string filtrujPoMagazynie = null, string filtrujPoZrodle = null)
        {
            using (var db = new FbDbContext(_connString))
            {
                short rodzaj = (short)rodzajDokumentu;
                var zapytanie = db.MagWydania.Where(x => x.DataUtworzenia >= utworzonyOd && (x.Rodzaj ?? 0) == rodzaj);

                if (filtrujPoStanie)
                {
                    short stanBazy = (short)stan;
                    zapytanie = zapytanie.Where(x => x.Stan == stanBazy);
                }

                if (idSceanriusza > 0)
                {
                    zapytanie = zapytanie.Where(x => x.IdScenariusza == idSceanriusza);
                }

                if (!string.IsNullOrWhiteSpace(filtrujPoMagazynie))
                {
                    zapytanie = zapytanie.Where(x => x.Magazyn == filtrujPoMagazynie);
                }

                if (!string.IsNullOrWhiteSpace(filtrujPoZrodle))
                {
                    zapytanie = zapytanie.Where(x => x.IdZrodla == filtrujPoZrodle);
                }

                return MagWydaniaKonwerter.KonwertujListe(zapytanie.ToList());
            }
        }

        /// <summary>
        /// The documents of one source and kind with these source ids.
        /// </summary>
        public List<DaneDokumentu> PobierzDokumentyMagazynowe(List<string> idDokumentowExt, string idZrodla, RodzajDokumentu rodzaj)
        {
            if (idDokumentowExt == null || !idDokumentowExt.Any())
            {
                return new List<DaneDokumentu>();
            }

            using (var db = new FbDbContext(_connString))
            {
                short rodzajBazy = (short)rodzaj;
                var wydania = new List<MagWydania>();
                foreach (var grupa in StringUtilsStd.PodzielNaGrupy(idDokumentowExt.Distinct().ToList()))
                {
                    wydania.AddRange(db.MagWydania.Where(x => grupa.Identyfikatory.Contains(x.IdDokExt) && x.IdZrodla == idZrodla && (x.Rodzaj ?? 0) == rodzajBazy).ToList());
                }

                return MagWydaniaKonwerter.KonwertujListe(wydania);
            }
        }

        /// <summary>
        /// Ids with no document are left out.
        /// </summary>
        public List<DaneDokumentu> PobierzDokumentyMagazynowe(List<long> idDokumentow)
        {
            if (idDokumentow == null || !idDokumentow.Any())
            {
                return new List<DaneDokumentu>();
            }

            using (var db = new FbDbContext(_connString))
            {
                return MagWydaniaKonwerter.KonwertujListe(PobierzWydania(db, idDokumentow));
            }
        }

        /// <summary>
        /// The documents of the source and kind flagged for synchronisation (SynchPms "1"; see
        /// UstawWydanieDoSynchronizacji and ResetujStanSynchronizacji).
        /// </summary>
        public List<DaneDokumentu> PobierzDokumentyMagazynoweDoSynchronizacji(string idZrodla, RodzajDokumentu rodzaj)
        {
            using (var db = new FbDbContext(_connString))
            {
                short rodzajBazy = (short)rodzaj;
                var wydania = db.MagWydania.Where(x => x.SynchPms == FirebirdBool.TRUE && x.IdZrodla == idZrodla && (x.Rodzaj ?? 0) == rodzajBazy).ToList();
                return MagWydaniaKonwerter.KonwertujListe(wydania);
            }
        }

        /// <summary>
        /// The documents assigned to the operator; the source and the warehouse narrow the list when given.
        /// </summary>
        public List<DaneDokumentu> PobierzDokumentyMagaznoweOperatora(int idOperatora, string idZrodla, string symbolMagazynu)
        {
            using (var db = new FbDbContext(_connString))
            {
                var zapytanie = db.MagWydania.Where(x => x.PrzypOperator == idOperatora);

                if (!string.IsNullOrWhiteSpace(idZrodla))
                {
                    zapytanie = zapytanie.Where(x => x.IdZrodla == idZrodla);
                }

                if (!string.IsNullOrWhiteSpace(symbolMagazynu))
                {
                    zapytanie = zapytanie.Where(x => x.Magazyn == symbolMagazynu);
                }

                return MagWydaniaKonwerter.KonwertujListe(zapytanie.ToList());
            }
        }

        /// <summary>
        /// The document with this source number: null when there is none, an exception when several have it.
        /// </summary>
        public DaneDokumentu PobierzDokumentMagazynowyDoDokumentu(string numerDokumentu)
        {
            using (var db = new FbDbContext(_connString))
            {
                var wydania = db.MagWydania.Where(x => x.NrDokExt == numerDokumentu).ToList();
                if (!wydania.Any())
                {
                    return null;
                }

                if (wydania.Count > 1)
                {
                    throw new InvalidOperationException($"Znaleziono {wydania.Count} dokumenty o numerze: {numerDokumentu}");
                }

                return MagWydaniaKonwerter.KonwertujPojedynczy(wydania.First());
            }
        }

        /// <summary>
        /// Null when no document has this id.
        /// </summary>
        public DaneDokumentu PobierzDokumentMagazynowy(long idDokumentu)
        {
            using (var db = new FbDbContext(_connString))
            {
                var wydanie = db.MagWydania.FirstOrDefault(x => x.Id == idDokumentu);
                if (wydanie == null)
                {
                    return null;
                }

                return MagWydaniaKonwerter.KonwertujPojedynczy(wydanie);
            }
        }

        public List<DaneDokumentu> PobierzDokumentyMagaznoweDoDokumentu(string numerDokumentu, RodzajDokumentu rodzaj)
        {
            using (var db = new FbDbContext(_connString))
            {
                short rodzajBazy = (short)rodzaj;
                var wydania = db.MagWydania.Where(x => x.NrDokExt == numerDokumentu && (x.Rodzaj ?? 0) == rodzajBazy).ToList();
                return MagWydaniaKonwerter.KonwertujListe(wydania);
            }
        }

        public List<PozycjaDokumentuMagazynowego> PobierzPozycjeDokumentowMagazynowych(List<long> idWydan)
        {
            if (idWydan == null || !idWydan.Any())
            {
                return new List<PozycjaDokumentuMagazynowego>();
            }

            using (var db = new FbDbContext(_connString))
            {
                var pozycje = new List<MagWydaniaPozycje>();
                foreach (var grupa in idWydan.Distinct().ToList().PodzielNaGrupy(1500))
                {
                    pozycje.AddRange(db.MagWydaniaPozycje.Where(x => grupa.Identyfikatory.Contains(x.IdDok)).ToList());
                }

                return MagWydaniaPozycjeKonwerter.KonwertujListe(pozycje);
            }
        }

        /// <summary>
        /// Each document is stored with the lines whose IdDokumentu is its source id. The documents are saved first
        /// for their ids, then the lines; one transaction holds both, so a failure stores nothing.
        /// </summary>
        public List<long> DodajNoweDokumentyMagaznowe(List<DokumentZeZrodla> dokumenty, List<PozycjaDokumentuZeZrodla> pozycjaDokumentuDoWydanias, string idZrodla, RodzajDokumentu rodzaj)
        {
            if (dokumenty == null || !dokumenty.Any())
            {
                return new List<long>();
            }

            var pozycje = pozycjaDokumentuDoWydanias ?? new List<PozycjaDokumentuZeZrodla>();

            using (var db = new FbDbContext(_connString))
            using (var transakcja = db.Database.BeginTransaction())
            {
                var nowe = new List<Tuple<MagWydania, List<PozycjaDokumentuZeZrodla>>>();
                foreach (var dokument in dokumenty)
                {
                    var pozycjeDokumentu = pozycje.Where(x => x.IdDokumentu == dokument.Id).ToList();
                    // Automatic import: no user creates the document.
                    var wydanie = MagWydaniaKonwerter.UtworzZDokumentu(dokument, null, idZrodla, rodzaj, pozycjeDokumentu);
                    db.MagWydania.Add(wydanie);
                    nowe.Add(Tuple.Create(wydanie, pozycjeDokumentu));
                }

                db.SaveChanges();

                foreach (var nowy in nowe.Where(x => x.Item2.Any()))
                {
                    db.MagWydaniaPozycje.AddRange(MagWydaniaPozycjeKonwerter.ZPozycjiDokumentu(nowy.Item2, nowy.Item1.Id));
                }

                db.SaveChanges();
                transakcja.Commit();

                return nowe.Select(x => x.Item1.Id).ToList();
            }
        }

        public void ZmienStanDokumentuMagazynowego(List<long> idWydan, StanDokumentu nowyStan, int idOperatora, int idUzytkownikaModyfikujacego, out List<LogZmianyStatusu> zmiany)
        {
            ZmienStanDokumentuMagazynowego(idWydan, nowyStan, idOperatora, idUzytkownikaModyfikujacego, false, out zmiany);
        }

        /// <summary>
        /// With odeplnijOdNosnika the documents are also taken off every carrier they lie on, in the same save.
        /// </summary>
        public void ZmienStanDokumentuMagazynowego(List<long> idWydan, StanDokumentu nowyStan, int idOperatora, int idUzytkownikaModyfikujacego, bool odeplnijOdNosnika, out List<LogZmianyStatusu> zmiany)
        {
            if (idWydan == null || !idWydan.Any())
            {
                throw new ArgumentException("Nie podano dokumentów do zmiany stanu.", nameof(idWydan));
            }

            using (var db = new FbDbContext(_connString))
            {
                ZmienStanWydania(db, idWydan, nowyStan, idOperatora, idUzytkownikaModyfikujacego, out zmiany);

                if (odeplnijOdNosnika)
                {
                    OdepnijDokumentyOdNosnikow(db, idWydan, 0);
                }

                db.SaveChanges();
            }
        }

        /// <summary>
        /// Sets the state and the assigned operator (0: nobody) of the documents in the context, without saving. A
        /// document already in that state with that operator is left as it is; each one changed gets a log row
        /// (MagWydaniaLog), an entry in zmiany, and is flagged for synchronisation so the new state is carried to
        /// its source. Ids with no document are skipped.
        /// </summary>
        private void ZmienStanWydania(FbDbContext db, List<long> idWydan, StanDokumentu nowyStan, int idOperatora, int idModyfikujacego, out List<LogZmianyStatusu> zmiany)
        {
            zmiany = new List<LogZmianyStatusu>();
            if (idWydan == null || !idWydan.Any())
            {
                return;
            }

            var teraz = DateTime.Now;
            foreach (var wydanie in PobierzWydania(db, idWydan))
            {
                if (wydanie.Stan == (short)nowyStan && (wydanie.PrzypOperator ?? 0) == idOperatora)
                {
                    continue;
                }

                wydanie.Stan = (short)nowyStan;
                wydanie.PrzypOperator = idOperatora;
                wydanie.IdUzytMod = idModyfikujacego;
                wydanie.DataModyfikacji = teraz;
                wydanie.SynchData = DateTime.MinValue;
                wydanie.SynchInfo = string.Empty;
                wydanie.SynchPms = FirebirdBool.TRUE;

                var log = new MagWydaniaLog
                {
                    IdWydania = wydanie.Id,
                    Stan = wydanie.Stan,
                    Data = teraz,
                    IdUzytMod = idModyfikujacego,
                    IdPrzypOper = idOperatora
                };
                db.MagWydaniaLog.Add(log);

                zmiany.Add(LogZmianyStatusuKonwerter.konwertuj(wydanie, log));
            }
        }

        /// <summary>
        /// Removes the links of the documents to the carrier idNosnika, or to every carrier when it is 0, without
        /// saving.
        /// </summary>
        private void OdepnijDokumentyOdNosnikow(FbDbContext db, List<long> idWydan, int idNosnika)
        {
            foreach (var grupa in idWydan.Distinct().ToList().PodzielNaGrupy(1500))
            {
                var przypisania = db.MagNosnik2Dok.Where(x => grupa.Identyfikatory.Contains(x.IdDokumentu) && (idNosnika == 0 || x.IdNosnika == idNosnika)).ToList();
                if (przypisania.Any())
                {
                    db.MagNosnik2Dok.RemoveRange(przypisania);
                }
            }
        }

        private static List<MagWydania> PobierzWydania(FbDbContext db, List<long> idWydan)
        {
            var wydania = new List<MagWydania>();
            foreach (var grupa in idWydan.Distinct().ToList().PodzielNaGrupy(1500))
            {
                wydania.AddRange(db.MagWydania.Where(x => grupa.Identyfikatory.Contains(x.Id)).ToList());
            }

            return wydania;
        }
    }
}
