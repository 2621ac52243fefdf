/*
 * Gives the program one Entity Framework Core session type over a Firebird database. Each DbSet
 * property exposes one entity type for LINQ queries and change tracking. The context takes a plain
 * connection string in its constructor instead of injected DbContextOptions. The constructor only
 * stores that string. EF Core later calls OnConfiguring on first use of the instance, and that is
 * when the Firebird provider, the logger factory and the sensitive-data setting are applied.
 */
using FirebirdSql.EntityFrameworkCore.Firebird;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using DorvaTor.Model.Baza.DbModels;

namespace DorvaTor.Model.Baza
{
    public partial class FbDbContext : DbContext
    {
        /// <summary>
        /// EF Core finds the public DbSet properties on the context when it builds the model and
        /// adds their type arguments as entity types, so removing a property can drop that type
        /// from the model unless a navigation or explicit configuration still reaches it. The
        /// public setters let EF Core assign a DbSet instance to each property when the context is
        /// constructed, and virtual lets a derived class or a mocking library override them.
        /// </summary>
        public virtual DbSet<Adres> Adres { get; set; }
        /// <summary>
        /// By EF Core convention a type's table name defaults to the name of the DbSet property
        /// that exposes it, so renaming one of these properties can change the table EF Core
        /// queries unless the table name is set explicitly.
        /// </summary>
        public virtual DbSet<AllegroCheckoutform> AllegroCheckoutform { get; set; }
        public virtual DbSet<AllegroCheckoutformIt> AllegroCheckoutformIt { get; set; }
        public virtual DbSet<AllegroDeliveryMethod> AllegroDeliveryMethod { get; set; }
        public virtual DbSet<AllegroEvents> AllegroEvents { get; set; }
        public virtual DbSet<AllegroEventsLines> AllegroEventsLines { get; set; }
        public virtual DbSet<AllegroKonto> AllegroKonto { get; set; }
        public virtual DbSet<AllegroKraj> AllegroKraj { get; set; }
        public virtual DbSet<AllegroList> AllegroList { get; set; }
        public virtual DbSet<AllegroListUlsuga> AllegroListUlsuga { get; set; }
        public virtual DbSet<AllegroLogListu> AllegroLogListu { get; set; }
        public virtual DbSet<AllegroPaczka> AllegroPaczka { get; set; }
        public virtual DbSet<AllegroPostBuyFormData> AllegroPostBuyFormData { get; set; }
        public virtual DbSet<AllegroPostBuyFormItem> AllegroPostBuyFormItem { get; set; }
        public virtual DbSet<AllegroShipment> AllegroShipment { get; set; }
        public virtual DbSet<AllegroSiteJournalDeals> AllegroSiteJournalDeals { get; set; }
        public virtual DbSet<AllegroSposobDostawy> AllegroSposobDostawy { get; set; }
        /// <summary>
        /// Many sets below come in name pairs ending in List and Paczka, such as ApaczkaList and
        /// ApaczkaPaczka. Each pair is two separate entity types, and nothing declared here links
        /// them; any relation comes only from the entity classes' own keys and navigations.
        /// </summary>
        public virtual DbSet<ApaczkaList> ApaczkaList { get; set; }
        public virtual DbSet<ApaczkaPaczka> ApaczkaPaczka { get; set; }
        public virtual DbSet<Asortyment> Asortyment { get; set; }
        public virtual DbSet<AutomatLog> AutomatLog { get; set; }
        public virtual DbSet<Biblioteka> Biblioteka { get; set; }
        public virtual DbSet<CzechLogisticList> CzechLogisticList { get; set; }
        public virtual DbSet<DeltaList> DeltaList { get; set; }
        public virtual DbSet<DeltaPaczka> DeltaPaczka { get; set; }
        public virtual DbSet<DhlList> DhlList { get; set; }
        public virtual DbSet<DhlPaczka> DhlPaczka { get; set; }
        public virtual DbSet<DhlPsList> DhlPsList { get; set; }
        public virtual DbSet<DhlPsPaczka> DhlPsPaczka { get; set; }
        public virtual DbSet<Dostawa> Dostawa { get; set; }
        public virtual DbSet<DpdList> DpdList { get; set; }
        public virtual DbSet<DpdPodpaczka> DpdPodpaczka { get; set; }
        public virtual DbSet<DsvAdr> DsvAdr { get; set; }
        public virtual DbSet<DsvList> DsvList { get; set; }
        public virtual DbSet<DsvPaczka> DsvPaczka { get; set; }
        public virtual DbSet<DsvPodmiot> DsvPodmiot { get; set; }
        public virtual DbSet<DsvRef> DsvRef { get; set; }
        public virtual DbSet<EurohermesList> EurohermesList { get; set; }
        public virtual DbSet<FedexList> FedexList { get; set; }
        public virtual DbSet<FedexPaczka> FedexPaczka { get; set; }
        public virtual DbSet<Funkcja> Funkcja { get; set; }
        public virtual DbSet<GeisList> GeisList { get; set; }
        public virtual DbSet<GeisPaczka> GeisPaczka { get; set; }
        public virtual DbSet<GlsDeList> GlsDeList { get; set; }
        public virtual DbSet<GlsDePaczka> GlsDePaczka { get; set; }
        public virtual DbSet<GlsHuList> GlsHuList { get; set; }
        public virtual DbSet<GlsList> GlsList { get; set; }
        public virtual DbSet<GlsPaczka> GlsPaczka { get; set; }
        public virtual DbSet<GlsczList> GlsczList { get; set; }
        public virtual DbSet<Grupa> Grupa { get; set; }
        public virtual DbSet<Grupa2Funkcja> Grupa2Funkcja { get; set; }
        public virtual DbSet<InnyPrzewoznikList> InnyPrzewoznikList { get; set; }
        public virtual DbSet<InnyPrzewoznikPaczka> InnyPrzewoznikPaczka { get; set; }
        public virtual DbSet<InpostList> InpostList { get; set; }
        public virtual DbSet<InpostPaczka> InpostPaczka { get; set; }
        public virtual DbSet<InpostShipxList> InpostShipxList { get; set; }
        public virtual DbSet<InpostShipxPaczka> InpostShipxPaczka { get; set; }
        public virtual DbSet<JasDok> JasDok { get; set; }
        public virtual DbSet<JasList> JasList { get; set; }
        public virtual DbSet<JasPaczka> JasPaczka { get; set; }
        public virtual DbSet<KodyKreskowe> KodyKreskowe { get; set; }
        public virtual DbSet<KolektorSkan> KolektorSkan { get; set; }
        public virtual DbSet<KolektorSkanRozlicz> KolektorSkanRozlicz { get; set; }
        public virtual DbSet<Kompletacja> Kompletacja { get; set; }
        public virtual DbSet<Kontrahent> Kontrahent { get; set; }
        /// <summary>
        /// List here is the entity type imported from DorvaTor.Model.Baza.DbModels. The generic
        /// System.Collections.Generic.List&lt;T&gt; has a different arity, so DbSet&lt;List&gt; can
        /// only bind to the entity.
        /// </summary>
        public virtual DbSet<List> List { get; set; }
        public virtual DbSet<ListEtykieta> ListEtykieta { get; set; }
        public virtual DbSet<ListLog> ListLog { get; set; }
        public virtual DbSet<ListEmailPowiadomien> ListEmailPowiadomien { get; set; }
        public virtual DbSet<ListPaczka> ListPaczka { get; set; }
        public virtual DbSet<ListStatusPrzekaz> ListStatusPrzekaz { get; set; }
        public virtual DbSet<ListStatusZmiana> ListStatusZmiana { get; set; }
        public virtual DbSet<MagLista> MagLista { get; set; }
        public virtual DbSet<MagTowarStan> MagTowarStan { get; set; }
        public virtual DbSet<MagWeryfikacja> MagWeryfikacja { get; set; }
        public virtual DbSet<MagWeryfikacjaSkan> MagWeryfikacjaSkan { get; set; }
        public virtual DbSet<MagWydania> MagWydania { get; set; }
        public virtual DbSet<MagWydaniaList> MagWydaniaList { get; set; }
        public virtual DbSet<MagWydaniaLog> MagWydaniaLog { get; set; }
        public virtual DbSet<MagWydaniaOpakowania> MagWydaniaOpakowania { get; set; }
        public virtual DbSet<MagWydaniaPozycje> MagWydaniaPozycje { get; set; }
        public virtual DbSet<MagListaPozycja> MagListaPozycja { get; set; }
        public virtual DbSet<MagNosnik> MagNosnik { get; set; }
        public virtual DbSet<MagNosnik2Dok> MagNosnik2Dok { get; set; }
        public virtual DbSet<MagNosnik2Tow> MagNosnik2Tow { get; set; }
        public virtual DbSet<MagNosnikStan> MagNosnikStan { get; set; }
        public virtual DbSet<MagPozycjaStan> MagPozycjaStan { get; set; }
        public virtual DbSet<MagPozycje> MagPozycje { get; set; }
        public virtual DbSet<MagTypNosnik> MagTypNosnik { get; set; }
        public virtual DbSet<MagUzytScenariusz> MagUzytScenariusz { get; set; }
        public virtual DbSet<MagZalogowani> MagZalogowani { get; set; }
        public virtual DbSet<Obiekt2Obiekt> Obiekt2Obiekt { get; set; }
        public virtual DbSet<OlzaList> OlzaList { get; set; }
        public virtual DbSet<OmnisellList> OmnisellList { get; set; }
        public virtual DbSet<Opakowania> Opakowania { get; set; }
        public virtual DbSet<OpakowaniaSkladniki> OpakowaniaSkladniki { get; set; }
        public virtual DbSet<OsKontaktowa> OsKontaktowa { get; set; }
        public virtual DbSet<PacketaList> PacketaList { get; set; }
        public virtual DbSet<PacketaTowar> PacketaTowar { get; set; }
        public virtual DbSet<PaczkomatyList> PaczkomatyList { get; set; }
        public virtual DbSet<PatronList> PatronList { get; set; }
        public virtual DbSet<PatronPaczka> PatronPaczka { get; set; }
        public virtual DbSet<PekaesList> PekaesList { get; set; }
        public virtual DbSet<PekaesPaczka> PekaesPaczka { get; set; }
        public virtual DbSet<PekaesPowiadomienia> PekaesPowiadomienia { get; set; }
        public virtual DbSet<Platnosc> Platnosc { get; set; }
        public virtual DbSet<Plik> Plik { get; set; }
        public virtual DbSet<PharmalinkList> PharmalinkList { get; set; }
        public virtual DbSet<PharmalinkPaczka> PharmalinkPaczka { get; set; }
        public virtual DbSet<PocztaList> PocztaList { get; set; }
        public virtual DbSet<PocztaPlacowki> PocztaPlacowki { get; set; }
        public virtual DbSet<PocztaPodpaczka> PocztaPodpaczka { get; set; }
        public virtual DbSet<PolkurierList> PolkurierList { get; set; }
        public virtual DbSet<PolkurierPaczka> PolkurierPaczka { get; set; }
        public virtual DbSet<PostIntList> PostIntList { get; set; }
        public virtual DbSet<PostIntTowar> PostIntTowar { get; set; }
        public virtual DbSet<PowiadEmail> PowiadEmail { get; set; }
        public virtual DbSet<Powiadomienie> Powiadomienie { get; set; }
        public virtual DbSet<Pozycja> Pozycja { get; set; }
        public virtual DbSet<RabenList> RabenList { get; set; }
        public virtual DbSet<RabenPaczka> RabenPaczka { get; set; }
        public virtual DbSet<Raporty> Raporty { get; set; }
        public virtual DbSet<RhenusList> RhenusList { get; set; }
        public virtual DbSet<RhenusPaczka> RhenusPaczka { get; set; }
        public virtual DbSet<RuchPwrList> RuchPwrList { get; set; }
        public virtual DbSet<RuchPunkt> RuchPunkt { get; set; }
        public virtual DbSet<S2sgt> S2sgt { get; set; }
        public virtual DbSet<S2sgtAkcje> S2sgtAkcje { get; set; }
        public virtual DbSet<SchenkerList> SchenkerList { get; set; }
        public virtual DbSet<SchenkerListAdr> SchenkerListAdr { get; set; }
        public virtual DbSet<SchenkerListRef> SchenkerListRef { get; set; }
        public virtual DbSet<SchenkerPaczka> SchenkerPaczka { get; set; }
        public virtual DbSet<SkyLogisticList> SkyLogisticList { get; set; }
        public virtual DbSet<SkyLogisticTowar> SkyLogisticTowar { get; set; }
        public virtual DbSet<SloDefinicje> SloDefinicje { get; set; }
        public virtual DbSet<SloKraj> SloKraj { get; set; }
        public virtual DbSet<SloPaczka> SloPaczka { get; set; }
        public virtual DbSet<SloStawkaVat> SloStawkaVat { get; set; }
        public virtual DbSet<SloWartosc> SloWartosc { get; set; }
        public virtual DbSet<SloWyklKodPoczt> SloWyklKodPoczt { get; set; }
        public virtual DbSet<Status> Status { get; set; }
        public virtual DbSet<SuusList> SuusList { get; set; }
        public virtual DbSet<SuusPaczka> SuusPaczka { get; set; }
        public virtual DbSet<SwiatPrzesylekList> SwiatPrzesylekList { get; set; }
        public virtual DbSet<TbaList> TbaList { get; set; }
        public virtual DbSet<TbaPaczka> TbaPaczka { get; set; }
        public virtual DbSet<UpsList> UpsList { get; set; }
        public virtual DbSet<UpsPaczka> UpsPaczka { get; set; }
        public virtual DbSet<UpsToken> UpsToken { get; set; }
        public virtual DbSet<Ustawienia> Ustawienia { get; set; }
        public virtual DbSet<Uwaga> Uwaga { get; set; }
        public virtual DbSet<Uzytkownik> Uzytkownik { get; set; }
        public virtual DbSet<Uzytkownik2Grupa> Uzytkownik2Grupa { get; set; }
        public virtual DbSet<Wersja> Wersja { get; set; }
        public virtual DbSet<WplatyPobrania> WplatyPobrania { get; set; }
        public virtual DbSet<WydrukDefinicja> WydrukDefinicja { get; set; }
        public virtual DbSet<Zlecenie> Zlecenie { get; set; }
        /// <summary>
        /// A new table is added as another property of this same form. The model is built once per
        /// context type and then cached for later instances, so the new set takes part from the
        /// next model build onward.
        /// </summary>
        public virtual DbSet<ZrodloStan> ZrodloStan { get; set; }

        /// <summary>
        /// Set once by the constructor and read only in OnConfiguring. It is the only source of
        /// connection settings, because the context receives no DbContextOptions.
        /// </summary>
        private string _connectionString;

        /// <summary>
        /// Accepts the Firebird connection string without checking it, so a bad value only surfaces
        /// once OnConfiguring has run and EF Core first opens a connection. Callers create the
        /// context with new and dispose it when done, since DbContext implements IDisposable.
        /// </summary>
        public FbDbContext(string connectionString)
        {
            // Storing the value is enough. OnConfiguring runs later, on first use of the instance
            // rather than during construction, so the field is set before it is read.
            _connectionString = connectionString;
        }

        /// <summary>
        /// EF Core calls this once per context instance while initializing its services. Because no
        /// options come from the constructor, this is where the provider is chosen; without the
        /// UseFirebird call, the first query would fail with an error that no database provider is
        /// configured.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // The base DbContext implementation is empty, so this call leaves the options set
            // below unchanged.
            base.OnConfiguring(optionsBuilder);
            // Each builder call sets an independent option, so their order does not matter.
            // UseLoggerFactory sends EF Core's log output, such as executed SQL and warnings, to
            // loggerFactory. UseFirebird selects the Firebird provider with the stored connection
            // string. EnableSensitiveDataLogging(false) keeps parameter and key values out of
            // those logs and exception messages. EF Core caches its internal services per distinct
            // options set, so a loggerFactory that is the same object for every instance lets
            // those services be reused instead of rebuilt.
            optionsBuilder.UseLoggerFactory(loggerFactory)
                .UseFirebird(_connectionString).EnableSensitiveDataLogging(false);
        }
    }
}
