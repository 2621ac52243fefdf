/*
 * Loads load carriers from a Firebird database through an Entity Framework context and shapes them
 * for display, optionally with their documents and goods. Each public method opens a short-lived
 * FbDbContext on _connString and first works out which carrier ids are wanted: by operator, by
 * issue document, by barcode or a single id. It then hands the same context to the private
 * PobierzNosniki, which joins carriers to their types and attaches barcode text. The content
 * variants also call PobierzDokumentyDoNosnika and PobierzTowaryDoNosnika with that context. The
 * context is disposed when the public method returns, so the helpers must finish their queries
 * before then.
 */
using FirebirdSql.Data.FirebirdClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.Model.PRZEWOZNIK.DSV.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.POST_INT.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.RUCH.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.UPS.INTERFEJSY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.HISTORIA.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.KODY_KRESKOWE;
using DorvaTor.ModelSTD.KODY_KRESKOWE.ENUMS;
using DorvaTor.ModelSTD.KODY_KRESKOWE.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN;
using DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.STANY;
using DorvaTor.ModelSTD.NOSNIKI;
using DorvaTor.ModelSTD.NOSNIKI.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.OLZA;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.PRZEWOZNIK.UPS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.STATUSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.ModelSTD.WYDANIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using DorvaTor.Model.INTERFEJSY;


namespace DorvaTor.Model.Baza
{
    public partial class BazaDanychPP : KONWERTERY.KonwerterBase, IDefinicjeWydrukowRepository, IEdycjaDefinicjiWydrukuRepository, IHistoriaAllegroCore, IBazaOpakowania,
        IBazaKodowKreskowych, IHistoriaJasFbg, IHistoriaDsv, IHistoriaGlsDe, IHistoriaGlsHu, IUsuwanieListu, IHistoriaInPostShipX,
        IHistoriaNosniki, IHistoriaWza, IHistoriaStatusyDoObsluzenia, IHistoriaSchenker, ILokalizacjeRuch, IHistoriaPostInt,
        IHistoriaCzechLogistic, IPobieranieSlownikaCore, IHistoriaMagazynCore, IBazaDokumentowMagazynowych, IUzytkownicyPoKodzie,
        IUzytkownicyPoId, IHistoriaPacketa, IHistoriaRaben, IPobieranieNadan, IBazaPobierzDaneListuDoAnulowania, IHistoriaPolkurier,
        IHistoriaPharmalink, IHistoriaOlza, IUpsBazaTokenow, IUpsZapisywanieTokenu, IUpsPobieranieTokenu
    {
        public List<NosnikDoWyswietlenia> PobierzNosnikiUzytkownika(int idOperatora)
        {
            using (var db = new FbDbContext(_connString))
            {
                // Carrier ids come from the MagNosnikStan rows whose IdOperatora matches, and only
                // the Id column is selected.
                var nosnikiOperatora = db.MagNosnikStan.Where(x => x.IdOperatora == idOperatora).Select(x => x.Id).ToList();

                // The early return is needed because an empty list passed on would not narrow the
                // query in PobierzNosniki, since that method only applies the list filter when it
                // has elements.
                if (!nosnikiOperatora.Any())
                    return new List<NosnikDoWyswietlenia>();

                var parametry = new ParametryWyszukiwaniaNosnikowp();
                parametry.IdNosnikow = nosnikiOperatora;

                return PobierzNosniki(db, parametry);
            }
        }

        public List<NosnikZZawartoscia> PobierzNosnikiZZawartosciaUzytkownika(int idOperatora)
        {
            using (var db = new FbDbContext(_connString))
            {
                // Same operator lookup as PobierzNosnikiUzytkownika, but the ids go to the
                // content-loading helper instead of the plain list.
                var nosnikiOperatora = db.MagNosnikStan
                    .Where(x => x.IdOperatora == idOperatora)
                    .Select(x => x.Id)
                    .ToList();

                if (!nosnikiOperatora.Any())
                    return new List<NosnikZZawartoscia>();

                return PobierzNosnikiZZawartoscia(db, nosnikiOperatora);
            }
        }

        public List<NosnikZZawartoscia> PobierzNosnikiZZawartosciaDokumentu(long idWydania)
        {
            using (var db = new FbDbContext(_connString))
            {
                // MagNosnik2Dok links carriers to documents, and here only links for the given
                // document are kept.
                var nosniki = db.MagNosnik2Dok.Where(x => x.IdDokumentu == idWydania).ToList();

                if (nosniki == null || !nosniki.Any())
                    return new List<NosnikZZawartoscia>();

                // Distinct removes repeats when one carrier has several link rows for the same
                // document, so each carrier is loaded once.
                var idNosnikow = nosniki.Select(x => x.IdNosnika).Distinct().ToList();

                return PobierzNosnikiZZawartoscia(db, idNosnikow);
            }
        }

        /// <summary>
        /// Makes three calls for the whole id list: the carriers, their document links and their
        /// goods. Documents and goods are then matched to each carrier in memory by IdNosnika. The
        /// result follows the order PobierzNosniki returns, and ids with no carrier row in the join
        /// are simply absent. As in the callers, an empty idNosnikow would not filter the carrier
        /// query.
        /// </summary>
        private List<NosnikZZawartoscia> PobierzNosnikiZZawartoscia(FbDbContext db, List<int> idNosnikow)
        {
            var parametry = new ParametryWyszukiwaniaNosnikowp();
            parametry.IdNosnikow = idNosnikow;

            var nosnikiWyszukane = this.PobierzNosniki(db, parametry);

            var dokumentyDoNosnika = this.PobierzDokumentyDoNosnika(db, idNosnikow);
            var towaryDoNosnika = this.PobierzTowaryDoNosnika(db, idNosnikow);

            var rezultaty = new List<NosnikZZawartoscia>();

            foreach (var nosnik in nosnikiWyszukane)
            {
                var wynik = new NosnikZZawartoscia();
                wynik.Nosnik = nosnik;
                // A carrier with no linked documents or goods gets empty lists rather than null.
                wynik.Dokumenty = dokumentyDoNosnika.Where(x => x.IdNosnika == nosnik.IdNosnika).Select(x => x.Dokument).ToList();
                wynik.Towary = towaryDoNosnika.Where(x => x.IdNosnika == nosnik.IdNosnika).ToList();

                rezultaty.Add(wynik);
            }

            return rezultaty;
        }

        public NosnikZZawartoscia PobierzNosnikZZawartoscia(int idNosnika)
        {
            using (var db = new FbDbContext(_connString))
            {
                ParametryWyszukiwaniaNosnikowp parametry = new ParametryWyszukiwaniaNosnikowp();
                // Filtering by a single id; the first match is used even if several come back.
                // PobierzNosnikDoWyswietlenia throws in that case instead.
                parametry.IdNosnika = idNosnika;

                var pobrane = this.PobierzNosniki(db, parametry);

                // A missing carrier yields null here, while the list methods return an empty list.
                if (pobrane == null || !pobrane.Any())
                    return null;

                var wynik = new NosnikZZawartoscia();
                wynik.Nosnik = pobrane.First();

                // Documents and goods are fetched only for the chosen carrier, wrapped in a
                // one-element id list to reuse the list helpers.
                var dokumentyDoNosnika = this.PobierzDokumentyDoNosnika(db, new List<int> { wynik.Nosnik.IdNosnika });
                wynik.Dokumenty = dokumentyDoNosnika.Select(x => x.Dokument).ToList();

                wynik.Towary = this.PobierzTowaryDoNosnika(db, new List<int> { wynik.Nosnik.IdNosnika });

                return wynik;
            }
        }

        public List<NosnikDoWyswietlenia> ZnajdzNosnikPoKodzie(string kodKreskowy)
        {
            // A null, empty or whitespace code is rejected before any database work.
            if (string.IsNullOrWhiteSpace(kodKreskowy))
                throw new ArgumentException("Kod kreskowy musi być podany");

            using (var db = new FbDbContext(_connString))
            {
                // Only barcodes registered for objects of type Nosnik_300 are searched, so equal
                // codes on other object kinds are ignored.
                var kodyKreskowe = this.PobierzKodyKreskowePoKodzie(db, TypObiektuEnum.Nosnik_300, kodKreskowy);
                if (!kodyKreskowe.Any())
                    return new List<NosnikDoWyswietlenia>();

                // IdObiektu is narrowed to int to match carrier ids, and Distinct drops repeats
                // when several barcode rows point to the same carrier.
                var nosnikiIds = kodyKreskowe.Select(x => (int)x.IdObiektu).Distinct().ToList();

                var parametry = new ParametryWyszukiwaniaNosnikowp();
                parametry.IdNosnikow = nosnikiIds;

                return PobierzNosniki(db, parametry);
            }
        }

        /// <summary>
        /// Builds the display rows for the carriers that match parametry. The inner join to
        /// MagTypNosnik drops carriers whose IdTypu has no type row. When both filters are set they
        /// combine, so IdNosnika 5 with IdNosnikow [5, 7] returns only carrier 5.
        /// </summary>
        private List<NosnikDoWyswietlenia> PobierzNosniki(FbDbContext db, ParametryWyszukiwaniaNosnikowp parametry)
        {
            var zapytanie = db.MagNosnik.Join(db.MagTypNosnik, nosnikTypId => nosnikTypId.IdTypu, typId => typId.Id, (Nosnik, Typ) => new { Typ, Nosnik }).AsQueryable();

            if (parametry.IdNosnika > 0)
            {
                zapytanie = zapytanie.Where(x => x.Nosnik.Id == parametry.IdNosnika);
            }

            if (parametry.IdNosnikow != null && parametry.IdNosnikow.Any())
            {
                // Contains on the captured list lets the provider translate the filter into an IN
                // condition against the database.
                zapytanie = zapytanie.Where(x => parametry.IdNosnikow.Contains(x.Nosnik.Id));
            }

            var pobrane = zapytanie.ToList();

            if (!pobrane.Any())
                return new List<NosnikDoWyswietlenia>();

            var nosnikiIds = pobrane.Select(x => x.Nosnik.Id).ToList();
            // Every Nosnik_300 barcode is loaded at once and then matched per carrier in the loop
            // below, so there is no query per carrier.
            var kodyKreskowe = this.PobierzKodyKreskowe(new List<TypObiektuEnum> { TypObiektuEnum.Nosnik_300 });

            var wynik = new List<NosnikDoWyswietlenia>();

            foreach (var pobrany in pobrane)
            {
                var nosnik = new NosnikDoWyswietlenia();

                nosnik.IdNosnika = pobrany.Nosnik.Id;
                nosnik.IdSzablonu = pobrany.Nosnik.IdTypu;
                nosnik.Nazwa = pobrany.Nosnik.Nazwa;
                // Visibility is stored as text, and only "1" means visible, so null or any other
                // value gives false.
                nosnik.CzyWidoczny = pobrany.Nosnik.CzyWidoczny == "1" ? true : false;

                if (pobrany.Typ != null)
                {
                    nosnik.NazwaTypu = pobrany.Typ.Nazwa;
                    // Missing weight, capacity and dimension values become 0 rather than null.
                    nosnik.Waga = pobrany.Typ.Waga.GetValueOrDefault();
                    nosnik.DopuszczalnaLadownosc = pobrany.Typ.DopLadownosc.GetValueOrDefault();
                    nosnik.DopuszczalnaWysokosc = pobrany.Typ.DopWysokosc.GetValueOrDefault();
                    nosnik.DopuszczalnaObjetosc = pobrany.Typ.DopObjetosc.GetValueOrDefault();
                    nosnik.WewnetrznaDlugosc = pobrany.Typ.WwDlugosc.GetValueOrDefault();
                    nosnik.WewnetrznaSzerokosc = pobrany.Typ.WwSzerokosc.GetValueOrDefault();
                    nosnik.WewnetrznaWysokosc = pobrany.Typ.WwWysokosc.GetValueOrDefault();
                }

                var kodyDlaNosnika = kodyKreskowe.Where(x => x.IdObiektu == pobrany.Nosnik.Id).ToList();

                if (kodyDlaNosnika.Any())
                {
                    var kodyDoWypisania = kodyDlaNosnika.Select(x => x.Kod).ToList();

                    // Several codes for one carrier are shown as one string, for example codes A1
                    // and B2 give "A1, B2". When a carrier has no code, KodKreskowy is left unset.
                    nosnik.KodKreskowy = Laczenie.ZlaczStringi(kodyDoWypisania, ", ");
                }

                wynik.Add(nosnik);
            }

            return wynik;
        }

        public NosnikDoWyswietlenia PobierzNosnikDoWyswietlenia(int idNosnika)
        {
            using (var db = new FbDbContext(_connString))
            {
                ParametryWyszukiwaniaNosnikowp parametry = new ParametryWyszukiwaniaNosnikowp();
                parametry.IdNosnika = idNosnika;

                var pobrane = this.PobierzNosniki(db, parametry);

                if (pobrane == null || !pobrane.Any())
                    return null;

                // More than one row for a single id is treated as an error and raised with the
                // count and the id. No match returns null above.
                if (pobrane.Count > 1)
                    throw new InvalidOperationException($"Znaleziono {pobrane.Count} nośniki o danym id: {idNosnika}");

                return pobrane.FirstOrDefault();
            }
        }
    }
}
