using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.Model.Baza.KONWERTERY;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.NOSNIKI;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;

namespace DorvaTor.Model.Baza
{
    public partial class BazaDanychPP
    {
        /// <summary>
        /// Every carrier, joined with its type.
        /// </summary>
        public List<NosnikDoWyswietlenia> PobierzNosniki()
        {
            using (var db = new FbDbContext(_connString))
            {
                return PobierzNosniki(db, new ParametryWyszukiwaniaNosnikowp());
            }
        }

        /// <summary>
        /// Null when the carrier has no state row yet (the row shares its id with the carrier).
        /// </summary>
        public StanNosnika PobierzStanNosnika(int idNosnika)
        {
            using (var db = new FbDbContext(_connString))
            {
                var stan = db.MagNosnikStan.FirstOrDefault(x => x.Id == idNosnika);
                if (stan == null)
                {
                    return null;
                }

                return MagNosnikStanKonwerter.Konwertuj(stan);
            }
        }

        /// <summary>
        /// Carriers without a state row are left out.
        /// </summary>
        public List<StanNosnika> PobierzStanyNosnikow(List<int> idNosnikow)
        {
            if (idNosnikow == null || !idNosnikow.Any())
            {
                return new List<StanNosnika>();
            }

            using (var db = new FbDbContext(_connString))
            {
                var stany = new List<MagNosnikStan>();
                foreach (var grupa in IntUtils.PodzielNaGrupy(idNosnikow.Distinct().ToList(), 1500))
                {
                    stany.AddRange(db.MagNosnikStan.Where(x => grupa.Identyfikatory.Contains(x.Id)).ToList());
                }

                return stany.Select(MagNosnikStanKonwerter.Konwertuj).ToList();
            }
        }

        /// <summary>
        /// Null when there is no such carrier. Stan stays null without a state row, and Uzytkownik is the name of
        /// the user holding the carrier, null when nobody holds it.
        /// </summary>
        public StanNosnikaDoWyswietlenia PobierzStanNosnikaDoWyswietlenia(int idNosnika)
        {
            using (var db = new FbDbContext(_connString))
            {
                var parametry = new ParametryWyszukiwaniaNosnikowp();
                parametry.IdNosnika = idNosnika;

                var nosnik = PobierzNosniki(db, parametry).FirstOrDefault();
                if (nosnik == null)
                {
                    return null;
                }

                var wynik = new StanNosnikaDoWyswietlenia();
                wynik.Nosnik = nosnik;

                var stan = db.MagNosnikStan.FirstOrDefault(x => x.Id == idNosnika);
                if (stan != null)
                {
                    wynik.Stan = MagNosnikStanKonwerter.Konwertuj(stan);
                    if (wynik.Stan.IdUzytkownika > 0)
                    {
                        var uzytkownik = db.Uzytkownik.FirstOrDefault(x => x.Id == wynik.Stan.IdUzytkownika);
                        wynik.Uzytkownik = UzytkownikKonwerter.NaDaneUzytkownika(uzytkownik)?.GetImieINazwisko();
                    }
                }

                return wynik;
            }
        }

        public List<DaneDokumentu> PobierzDokumentyZNosnika(int idNosnika)
        {
            using (var db = new FbDbContext(_connString))
            {
                return PobierzDokumentyDoNosnika(db, new List<int> { idNosnika }).Select(x => x.Dokument).ToList();
            }
        }

        /// <summary>
        /// Empties the carrier: its document and goods links are removed and nobody holds it any more.
        /// </summary>
        public void UsunPrzypisaniaNosnika(int idNosnika, int idUsera)
        {
            using (var db = new FbDbContext(_connString))
            {
                nadpiszStanNosnika(db, idUsera, idNosnika, new List<long>(), new List<TowarWNosniku>());
                UstawStanNosnika(db, idNosnika, idUsera);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// The operator takes up the carrier: it is held by idPrzypisanego and its documents are handed to him.
        /// </summary>
        public void PodejmijNosnikZZawartoscia(int idNosnika, int idModyfikujacego, int idPrzypisanego, out List<LogZmianyStatusu> zmiany)
        {
            PodejmijNosnik(idNosnika, idModyfikujacego, idPrzypisanego, StanDokumentu.WydaneNaOperatora, null, out zmiany);
        }

        /// <summary>
        /// The operator takes up the carrier to pack its documents: each must be in a state packing may be taken up
        /// from (StanDokumentuHelpers.GetDozwoloneStanyPodjeciaDoPakowania) and becomes Pakowane, held by idOperatora.
        /// </summary>
        public void PodejmijNosnikZZawartosciaDoPakowania(int idNosnika, int userId, int idOperatora, out List<LogZmianyStatusu> zmiany)
        {
            PodejmijNosnik(idNosnika, userId, idOperatora, StanDokumentu.Pakowane, StanDokumentuHelpers.GetDozwoloneStanyPodjeciaDoPakowania(), out zmiany);
        }

        /// <summary>
        /// The carrier must exist and not be held by another operator; with dozwoloneStany every document on it must
        /// be in one of them. The carrier state and the documents are saved together.
        /// </summary>
        private void PodejmijNosnik(int idNosnika, int idModyfikujacego, int idPrzypisanego, StanDokumentu stanDocelowy, List<StanDokumentu> dozwoloneStany, out List<LogZmianyStatusu> zmiany)
        {
            using (var db = new FbDbContext(_connString))
            {
                var nosnik = db.MagNosnik.FirstOrDefault(x => x.Id == idNosnika);
                if (nosnik == null)
                {
                    throw new InvalidOperationException($"Nie ma w bazie nośnika o id: {idNosnika}");
                }

                var stanNosnika = db.MagNosnikStan.FirstOrDefault(x => x.Id == idNosnika);
                if (stanNosnika != null && stanNosnika.IdOperatora > 0 && stanNosnika.IdOperatora != idPrzypisanego)
                {
                    throw new Exception($"Nośnik {nosnik.Nazwa} jest przypisany do operatora o id: {stanNosnika.IdOperatora}. Nie można go podjąć.");
                }

                var idDokumentow = db.MagNosnik2Dok.Where(x => x.IdNosnika == idNosnika).Select(x => x.IdDokumentu).Distinct().ToList();

                if (dozwoloneStany != null && idDokumentow.Any())
                {
                    var niedozwolone = PobierzWydania(db, idDokumentow).Where(x => !dozwoloneStany.Contains((StanDokumentu)x.Stan)).ToList();
                    if (niedozwolone.Any())
                    {
                        var numery = niedozwolone.Select(x => $"{x.NrDokExt} ({(StanDokumentu)x.Stan})").ToList();
                        throw new Exception($"Na nośniku {nosnik.Nazwa} są dokumenty w stanie, z którego nie można ich podjąć: {string.Join(", ", numery)}");
                    }
                }

                UstawStanNosnika(db, idNosnika, idModyfikujacego, idPrzypisanego);
                ZmienStanWydania(db, idDokumentow, stanDocelowy, idPrzypisanego, idModyfikujacego, out zmiany);

                db.SaveChanges();
            }
        }

        /// <summary>
        /// The goods of the documents are put away: each becomes TowarRozlozony, released from its operator, and is
        /// taken off the carrier.
        /// </summary>
        public void UstawStanRozlozenia(int idNosnika, List<long> idDokumentow, int userId, out List<LogZmianyStatusu> zmiany)
        {
            if (idDokumentow == null || !idDokumentow.Any())
            {
                throw new ArgumentException("Nie podano dokumentów do oznaczenia jako rozłożone.", nameof(idDokumentow));
            }

            using (var db = new FbDbContext(_connString))
            {
                ZmienStanWydania(db, idDokumentow, StanDokumentu.TowarRozlozony, 0, userId, out zmiany);
                OdepnijDokumentyOdNosnikow(db, idDokumentow, idNosnika);

                db.SaveChanges();
            }
        }

        /// <summary>
        /// Replaces the carrier's contents with the given documents and goods, in the context without saving.
        /// </summary>
        private void nadpiszStanNosnika(FbDbContext db, int idUzytkownika, int idNosnika, List<long> idDokumentow, List<TowarWNosniku> przypisaneTowary)
        {
            var przypisania = db.MagNosnik2Dok.Where(x => x.IdNosnika == idNosnika).ToList();
            if (przypisania.Any())
            {
                db.MagNosnik2Dok.RemoveRange(przypisania);
            }

            var towary = db.MagNosnik2Tow.Where(x => x.IdNosnik == idNosnika).ToList();
            if (towary.Any())
            {
                db.MagNosnik2Tow.RemoveRange(towary);
            }

            db.MagNosnik2Dok.AddRange(MagNosnik2DokKonwerter.KonwertujNaRekordy(idNosnika, idUzytkownika, idDokumentow?.Distinct().ToList()));
            db.MagNosnik2Tow.AddRange(MagNosnik2TowKonwerter.NaRekordy(idNosnika, idUzytkownika, przypisaneTowary));
        }

        /// <summary>
        /// Sets who holds the carrier (idOperatora, 0: it is put down), creating its state row when it has none, in
        /// the context without saving.
        /// </summary>
        private void UstawStanNosnika(FbDbContext db, int idNosnika, int idUzytkownika, int idOperatora = 0)
        {
            var teraz = DateTime.Now;
            var stan = db.MagNosnikStan.FirstOrDefault(x => x.Id == idNosnika);
            if (stan == null)
            {
                stan = new MagNosnikStan();
                stan.Id = idNosnika;
                stan.DataUtworzenia = teraz;
                stan.IdUzytWpr = idUzytkownika;
                db.MagNosnikStan.Add(stan);
            }

            stan.DataModyfikacji = teraz;
            stan.IdUzytMod = idUzytkownika;
            stan.IdOperatora = idOperatora;
        }
    }
}
