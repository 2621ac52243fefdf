/*
 * Reads and edits warehouse carriers (MagNosnik rows) through the Firebird EF Core context. Each
 * method opens its own FbDbContext from _connString and disposes it before returning. The read
 * methods join carriers to shipment documents through the MagNosnik2Dok link table and convert the
 * linked MagWydania rows with MagWydaniaKonwerter. The write methods add, update or delete a
 * single carrier and save at once. Deletion is refused while the carrier still has document links,
 * goods links or an operator recorded in its state row.
 */
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.EntityFrameworkCore.Firebird;
using Microsoft.EntityFrameworkCore;
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.Model.Baza.KONWERTERY;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.KODY_KRESKOWE.INTERFEJSY;
using DorvaTor.ModelSTD.NOSNIKI;
using DorvaTor.ModelSTD.NOSNIKI.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.OLZA;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.STATUSY;
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.INTERFEJSY;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;
using DorvaTor.ModelSTD.HISTORIA.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using DorvaTor.Model.PRZEWOZNIK.DSV.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.RUCH.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.POST_INT.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.UPS.INTERFEJSY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.KONWERTERY;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE;
using DorvaTor.Model.INTERFEJSY;

namespace DorvaTor.Model.Baza
{
    public partial class BazaDanychPP : IDefinicjeWydrukowRepository, IEdycjaDefinicjiWydrukuRepository, 
		IHistoriaAllegroCore, IBazaOpakowania, IBazaKodowKreskowych, IHistoriaJasFbg, IHistoriaDsv, IHistoriaGlsDe, IHistoriaGlsHu,
		IUsuwanieListu, IHistoriaInPostShipX, IHistoriaNosniki, IHistoriaWza, IHistoriaStatusyDoObsluzenia, IHistoriaSchenker,
		ILokalizacjeRuch, IHistoriaPostInt, IHistoriaCzechLogistic, IPobieranieSlownikaCore,
		IHistoriaMagazynCore, IBazaDokumentowMagazynowych, IUzytkownicyPoKodzie, IUzytkownicyPoId, IHistoriaPacketa, IHistoriaRaben,
		IPobieranieNadan, IBazaPobierzDaneListuDoAnulowania, IHistoriaPolkurier, IHistoriaPharmalink, IHistoriaOlza,
		IUpsBazaTokenow, IUpsZapisywanieTokenu, IUpsPobieranieTokenu
    {
	    /// <summary>
	    /// Builds the clean-up view of one carrier: the carrier itself, the ids and rows of its
	    /// linked documents, and its goods. Returns null when PobierzNosniki finds no carrier for
	    /// the id.
	    /// </summary>
	    public NosnikDoWyczyszczenia PobierzNosnikDoWyczyszczenia(int idNosnika)
	    {
		    using (FbDbContext context = new FbDbContext(_connString))
		    {
			    var parametryNosnika = new ParametryWyszukiwaniaNosnikowp();
			    parametryNosnika.IdNosnika = idNosnika;
			    var pobrane = PobierzNosniki(context, parametryNosnika);
			    if (pobrane == null || pobrane.Any() == false) return null;
			    NosnikDoWyczyszczenia zwracany = new NosnikDoWyczyszczenia();
			    zwracany.Nosnik = pobrane.First();
			    // Distinct collapses repeated links between this carrier and the same document
			    // into one id.
			    zwracany.IdPrzypisanychDokumentow = context.MagNosnik2Dok.Where(x => x.IdNosnika == idNosnika).Select(x => x.IdDokumentu).Distinct().ToList();
			    // When the carrier has no linked documents, the documents query is skipped and
			    // Dokumenty is left as the new object set it.
			    if (zwracany.IdPrzypisanychDokumentow.Any())
			    {
				    var dokumenty = context.MagWydania.Where(x => zwracany.IdPrzypisanychDokumentow.Contains(x.Id)).ToList();
				    zwracany.Dokumenty = MagWydaniaKonwerter.KonwertujListe(dokumenty);
			    }
			    // Goods are looked up by the id of the carrier that was actually fetched, passed
			    // as a one-element list.
			    zwracany.Towary = PobierzTowaryDoNosnika(context, new List<int> {zwracany.Nosnik.IdNosnika});
			    return zwracany;
		    }
	    }

	    /// <summary>
	    /// Returns the converted row, or null when no MagNosnik row has this id. No other column,
	    /// such as CzyAktywny, filters the result.
	    /// </summary>
	    public Nosnik PobierzNosnik(int idNosnika)
	    {
		    using (FbDbContext context = new FbDbContext(_connString))
		    {
			    var nosnikDb = context.MagNosnik.FirstOrDefault(x => x.Id == idNosnika);
			    if(nosnikDb == null) return null;
			    return MagNosnikKonwerter.NaNosnik(nosnikDb);
		    }
	    }

	    /// <summary>
	    /// Maps each requested shipment id to the carriers linked to it. For example, ids {5, 7}
	    /// with links 5→A and 5→B give {5: [A, B], 7: []}. A null or empty list throws
	    /// ArgumentException.
	    /// </summary>
	    public Dictionary<long, Nosnik[]> PobierzNosnikiPrzypisaneDoWydan(List<long> idWydan)
	    {
		    if (idWydan == null || idWydan.Any() == false) throw new ArgumentException("Value cannot be an empty collection.", nameof(idWydan));
		    using (FbDbContext context = new FbDbContext(_connString))
		    {
			    // Runs the link-table query once for each group that PodzielNaGrupy(1000)
			    // produces, instead of one query with every id in its Contains list.
			    var grupyWydan = idWydan.PodzielNaGrupy(1000);
			    var mozliwezwiazki = new List<MagNosnik2Dok>();
			    foreach (var grupa in grupyWydan)
			    {
				    var przypisaneDoWydan = context.MagNosnik2Dok.Where(x => grupa.Identyfikatory.Contains(x.IdDokumentu)).ToList();
				    if (przypisaneDoWydan != null && przypisaneDoWydan.Any())
				    {
					    mozliwezwiazki.AddRange(przypisaneDoWydan);
				    }
			    }

			    // If no shipment has any link, the method returns an empty dictionary with no keys
			    // at all. Otherwise every requested id gets a key, possibly with an empty array.
			    if (mozliwezwiazki == null || mozliwezwiazki.Any() == false)
			    {
				    return new Dictionary<long, Nosnik[]>();
			    }

			    var idPrzypisanychNosnikow = mozliwezwiazki.Select(x => x.IdNosnika).Distinct().ToList();
			    // All linked carriers are loaded in one query, then split per shipment in memory
			    // below.
			    var pobraneNosniki = MagNosnikKonwerter.NaNosnik(context.MagNosnik.Where(x => idPrzypisanychNosnikow.Contains(x.Id)).ToList());

			    Dictionary<long, Nosnik[]> zwracany = new Dictionary<long, Nosnik[]>();
			    // A repeated id in idWydan makes Dictionary.Add throw on its second occurrence.
			    foreach (var idWydania in idWydan)
			    {
				    var idPrzypisanychDoWydania = mozliwezwiazki
					    .Where(x => x.IdDokumentu == idWydania).Select(x => x.IdNosnika).Distinct().ToList();
				    var nosniki = pobraneNosniki.Where(x => idPrzypisanychDoWydania.Contains(x.Id)).ToList().ToArray();
				    zwracany.Add(idWydania, nosniki);
			    }

			    return zwracany;

		    }
	    }

        /// <summary>
        /// Inserts a new carrier marked active, with the same user as creator and modifier. It
        /// writes the database-generated Id back into the passed NosnikDoEdycji.
        /// </summary>
        public void DodajNosnik(NosnikDoEdycji nosnik, int idUzytkownika)
        {
            using (FbDbContext context = new FbDbContext(_connString))
            {
                MagNosnik nosnikDb = new MagNosnik();
                nosnikDb.CzyAktywny = "1";
                nosnikDb.IdUzytWpr = idUzytkownika;
                nosnikDb.IdUzytMod = idUzytkownika;
                nosnikDb.DataUtworzenia = DateTime.Now;
                // Modification time reuses the exact creation timestamp, so the two values start
                // out equal.
                nosnikDb.DataModyfikacji = nosnikDb.DataUtworzenia;
                // Flags are stored as the strings "1" and "0".
                nosnikDb.CzyWidoczny = nosnik.CzyWidoczny ? "1" : "0";
                nosnikDb.Nazwa = nosnik.Nazwa;
                nosnikDb.IdTypu = nosnik.IdTypu;
                context.MagNosnik.Add(nosnikDb);
                context.SaveChanges();
                // The generated Id is only available after SaveChanges has run the insert.
                nosnik.Id = nosnikDb.Id;
            }
        }

        /// <summary>
        /// Overwrites name, type, visibility, modifier and modification time of an existing
        /// carrier. It throws InvalidOperationException when the id is not in the database.
        /// CzyAktywny and the creation fields are left as stored.
        /// </summary>
        public void EdytujNosnik(NosnikDoEdycji edytowany, int idUzytkownika)
        {
            using (FbDbContext context = new FbDbContext(_connString))
            {
                MagNosnik pobrany = context.MagNosnik.FirstOrDefault(x => x.Id == edytowany.Id);
                if (pobrany == null)
                {
                    throw new InvalidOperationException($"Nie ma w bazie nośnika o id: {edytowany.Id}");
                }
                pobrany.IdUzytMod = idUzytkownika;
                pobrany.DataModyfikacji = DateTime.Now;
                pobrany.CzyWidoczny = KonwertujFlageBool(edytowany.CzyWidoczny);
                pobrany.Nazwa = edytowany.Nazwa;
                pobrany.IdTypu = edytowany.IdTypu;
                context.SaveChanges();
            }
        }
        /// <summary>
        /// Deletes a carrier only when nothing refers to it. Checks run in order: existence
        /// (InvalidOperationException), document links, goods links, then operator state (plain
        /// Exception). The first failing check decides the message.
        /// </summary>
        public void UsunNosnik(int idNosnika)
        {
            using (FbDbContext context = new FbDbContext(_connString))
            {
                MagNosnik pobrany = context.MagNosnik.FirstOrDefault(x => x.Id == idNosnika);
                if (pobrany == null)
                {
                    throw new InvalidOperationException($"Nie ma w bazie nośnika o id: {idNosnika}");
                }

                List<MagNosnik2Dok> pobrane = context.MagNosnik2Dok.Where(x => x.IdNosnika == pobrany.Id).ToList();
                if (pobrane != null && pobrane.Any())
                {
                    throw new Exception($"Do nośnika przypisane są dokumenty: {pobrane.Count}. Nie można usunąć nośnika");
                }

                List<MagNosnik2Tow> pobraneTowary = context.MagNosnik2Tow.Where(x => x.IdNosnik == pobrany.Id).ToList();
                if (pobraneTowary != null && pobraneTowary.Any())
                {
                    throw new Exception($"Do nośnika są przypisane towary: {pobraneTowary.Count}. Nie można usunąć nośnika.");
                }

                // The state row is looked up by the carrier's own id. A missing row, or an
                // IdOperatora of zero or less, does not block deletion.
                var stanNosnika = context.MagNosnikStan.FirstOrDefault(x => x.Id == pobrany.Id);
                if (stanNosnika != null && stanNosnika.IdOperatora > 0)
                {
                    throw new Exception($"Nośnik jest przypisany do operatora o id: {stanNosnika.IdOperatora}. Nie można usunąć nośnika");
                }

                context.MagNosnik.Remove(pobrany);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Lists the carriers whose state row names this operator, each with its linked documents.
        /// An id of 0 throws ArgumentNullException. No state rows gives an empty list.
        /// </summary>
        public List<StanNosnikaUzytkownika> PobierzStanyNosnikaUzytkownika(int idUzytkownika)
        {
	        if (idUzytkownika == 0)
	        {
		        throw new ArgumentNullException(nameof(idUzytkownika)); 
	        }

	        using (FbDbContext context = new FbDbContext(_connString))
	        {
		        var stany = context.MagNosnikStan.Where(x => x.IdOperatora == idUzytkownika).ToList();
		        if (stany.Any() == false)
		        {
			        return new List<StanNosnikaUzytkownika>();
		        }

		        // Carrier ids come from the state rows, whose Id matches the carrier id, as in
		        // UsunNosnik.
		        var idNosnikow = stany.Select(x => x.Id).Distinct().ToList();
		        var parametryNosnika = new ParametryWyszukiwaniaNosnikowp();
		        parametryNosnika.IdNosnikow = idNosnikow;
		        var pobrane = PobierzNosniki(context, parametryNosnika);
		        // Links for all the operator's carriers are loaded in one query and filtered per
		        // carrier in memory.
		        var mozliweZwiazki = context.MagNosnik2Dok.Where(x => idNosnikow.Contains(x.IdNosnika)).ToList();

		        List<StanNosnikaUzytkownika> zwracany = new List<StanNosnikaUzytkownika>();

		        foreach (var nosnik in pobrane)
		        {
			        StanNosnikaUzytkownika nowy = new StanNosnikaUzytkownika();
			        nowy.Nosnik = nosnik;
			        var idPrzypisanychDokumentow = mozliweZwiazki.Where(x => x.IdNosnika == nosnik.IdNosnika).Select(x => x.IdDokumentu).Distinct().ToList();
			        // Documents are still queried once per carrier. A carrier with no links gets
			        // an empty Contains list and therefore no documents.
			        var pobraneWydania = context.MagWydania.Where(x => idPrzypisanychDokumentow.Contains(x.Id)).ToList();
			        nowy.Dokumenty = MagWydaniaKonwerter.KonwertujListe(pobraneWydania);
			        zwracany.Add(nowy);
		        }

		        return zwracany;
	        }
        }
	}
}
