/*
 * Storage contract for warehouse documents. It reads them by date, state, external id, operator or
 * number, and imports source documents and their items as new records, returning a list of long
 * ids. State changes report their effects through an out list of LogZmianyStatusu. It also handles
 * related records: packagings, stock shortages, collector logins, user scenarios, verifications
 * with scans and carrier operations. Ids are long for documents and verifications, int for users,
 * operators and carriers, and string for source-side ids.
 */
using DorvaTor.ModelSTD.NOSNIKI;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using DorvaTor.ModelSTD.WYDANIA.SCENARIUSZE;
using DorvaTor.ModelSTD.WYDANIA.TOWARY;
using DorvaTor.ModelSTD.WYDANIA.WERYFIKACJA;
using DorvaTor.ModelSTD.WYDANIA.ZRODLO;
using System;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.WYDANIA.INTERFEJSY
{
    public interface IBazaDokumentowMagazynowych
    {
        /// <summary>
        /// The filtrujPoStanie flag decides whether the stan argument is used as a filter.
        /// </summary>
        List<DaneDokumentu> PobierzDokumentyMagazynowe(DateTime utworzonyOd, RodzajDokumentu rodzajDokumentu, bool filtrujPoStanie, StanDokumentu stan = StanDokumentu.Brak, int idSceanriusza = 0, string filtrujPoMagazynie = null, string filtrujPoZrodle = null);
        /// <summary>
        /// Matches string ids from the source side, together with the source id and document kind,
        /// rather than internal long ids.
        /// </summary>
        List<DaneDokumentu> PobierzDokumentyMagazynowe(List<string> idDokumentowExt, string idZrodla, RodzajDokumentu rodzaj);
        List<DaneDokumentu> PobierzDokumentyMagazynowe(List<long> idDokumentow);
        List<DaneDokumentu> PobierzDokumentyMagazynoweDoSynchronizacji(string idZrodla, RodzajDokumentu rodzaj);
        /// <summary>
        /// Documents for one operator, narrowed by source id and warehouse symbol.
        /// </summary>
        List<DaneDokumentu> PobierzDokumentyMagaznoweOperatora(int idOperatora, string idZrodla, string symbolMagazynu);
        /// <summary>
        /// Returns a single document for a number; the list method two lines below also takes a
        /// document kind.
        /// </summary>
        DaneDokumentu PobierzDokumentMagazynowyDoDokumentu(string numerDokumentu);
        DaneDokumentu PobierzDokumentMagazynowy(long idDokumentu);
        List<DaneDokumentu> PobierzDokumentyMagaznoweDoDokumentu(string numerDokumentu, RodzajDokumentu rodzaj);
        List<PozycjaDokumentuMagazynowego> PobierzPozycjeDokumentowMagazynowych(List<long> idWydan);
        /// <summary>
        /// Headers and items come in as separate lists that share one source id and kind; the
        /// result is a list of long ids.
        /// </summary>
        List<long> DodajNoweDokumentyMagaznowe(List<DokumentZeZrodla> dokumenty, List<PozycjaDokumentuZeZrodla> pozycjaDokumentuDoWydanias, string idZrodla, RodzajDokumentu rodzaj);
        /// <summary>
        /// Changes the state of several documents at once; the out list receives LogZmianyStatusu
        /// records describing the changes.
        /// </summary>
        void ZmienStanDokumentuMagazynowego(List<long> idWydan, StanDokumentu nowyStan, int idOperatora, int idUzytkownikaModyfikujacego, out List<LogZmianyStatusu> zmiany);
        /// <summary>
        /// Same as the previous overload, with one extra bool flag that the shorter overload does
        /// not take.
        /// </summary>
        void ZmienStanDokumentuMagazynowego(List<long> idWydan, StanDokumentu nowyStan, int idOperatora, int idUzytkownikaModyfikujacego, bool odeplnijOdNosnika, out List<LogZmianyStatusu> zmiany);
        void AktualizujDokumentMagazynowy(long id, DokumentZeZrodla dokument, List<PozycjaDokumentuZeZrodla> pozycje, int idUzytkownika);
        /// <summary>
        /// Sets one scenario id on every listed document and records the modifying user.
        /// </summary>
        void AktualizujScenariuszWydania(List<long> idDokumentow, int nowyId, int idUzytkownika);
        void UsunDokumentMagazynowy(long wybraneWydanieId);
        void UsunDokumentyMagazynowe(List<long> idWydan);
        List<DaneSynchronizacji> PobierzStanSynchronizacji(List<long> idDokumentow);
        /// <summary>
        /// Returns a bool and takes the state to reset to, a correctness flag and an info text for
        /// a single document.
        /// </summary>
        bool ResetujStanSynchronizacji(long id, StanDokumentu resetowanyStan, int idUzytkownika, bool czyPoprawny, string info);
        void UstawWydanieDoSynchronizacji(long idDokumentu, int idUzytkownika);
        void ZapiszOpakowania(long idWydania, List<OpakowanieWydania> opakowania);
        List<OpakowanieWydania> PobierzOpakowaniaDokumentu(long idWydania);
        List<ReferencjaListuWydania> PobierzListyDokumentu(long idWydania);
        /// <summary>
        /// Shortages are addressed by source id, product id and a location string.
        /// </summary>
        void ZglosBrakTowaruWLokalizacji(string idZrodla, string idTowaru, string miejsceMagazynoweService);
        void UsunBrakTowaruWLokalizacji(string idZrodla, string idTowaru, string lokalizacja);
        void UsunStanyTowarow(List<long> idStanow);
        List<StanTowaruWLokalizacji> PobierzStanyTowarow();
        /// <summary>
        /// The parameterless overload returns all stock records; this one returns only those of one
        /// source for the given external product ids.
        /// </summary>
        List<StanTowaruWLokalizacji> PobierzStanyTowarow(string idZrodla, List<string> idTowarowExt);
        DaneLogowania PobierzZalogowany(string klucz);
        List<DaneLogowania> PobierzZalogowaneKolektory();
        /// <summary>
        /// Returns a string, and PobierzZalogowany looks a login up by a string key; logging out
        /// needs only the user id.
        /// </summary>
        string ZalogujKolektor(int idUzytkownika, string urzadzenie);
        void WylogujKolektor(int idUzytkownika);
        List<IloscScenariusza> GetIloscGotowychWScenariuszach();
        List<ScenariuszUzytkownika> PobierzScenaiuszeUzytkownikow();
        /// <summary>
        /// Returns the new scenario id as a long, which UsunScenariuszUzytkownika takes back;
        /// editing passes the whole object.
        /// </summary>
        long DodajScenariuszUzytkownika(ScenariuszUzytkownika nowy, int idUzytkownika);
        void EdytujScenariuszUzytkownika(ScenariuszUzytkownika doEdycji, int idUzytkownika);
        void UsunScenariuszUzytkownika(long id);
        /// <summary>
        /// Verifications are found by object kind and string object id. DodajWeryfikacje returns a
        /// long id, and the read, overwrite, scan and delete methods take that id.
        /// </summary>
        List<NaglowekWeryfikacji> WyszukajWeryfikacje(RodzajWeryfikowanegoObiektu rodzaj, string idObiektu);
        NaglowekWeryfikacji PobierzWeryfikacje(long id);
        List<SkanWeryfikacji> PobierzSkanyWeryfikacji(long idWeryfikacji);
        long DodajWeryfikacje(NaglowekWeryfikacji naglowek, int idUzytkownika);
        void NadpiszWeryfikacje(long idWeryfikacji, StatusWeryfikacjiObiektu status, int idPrzypisanegoOperatora, int idUzytkownika);
        /// <summary>
        /// Takes the full list of scans for one verification together with the modifying user.
        /// </summary>
        void NadpiszSkanyWeryfikacji(long idWeryfikacji, List<SkanWeryfikacji> skany, int idUzytkownika);
        void UsunWeryfikacje(long idWeryfikacji);
        /// <summary>
        /// Carrier operations take int carrier ids and, like the state changes above, report what
        /// they change through an out list of LogZmianyStatusu.
        /// </summary>
        void PodejmijNosnikZZawartoscia(int idNosnika, int idModyfikujacego, int idPrzypisanego,
            out List<LogZmianyStatusu> zmiany);
        void PodejmijNosnikZZawartosciaDoPakowania(int idNosnika, int userId, int idOperatora,
            out List<LogZmianyStatusu> zmiany);
        void UstawStanRozlozenia(int idNosnika, List<long> idDokumentow, int userId, out List<LogZmianyStatusu> zmiany);
        /// <summary>
        /// Here the user id comes first, unlike in the methods above. It also takes the target
        /// state, the affected documents and the products assigned to the carrier.
        /// </summary>
        void OdstawNosnikZZawartoscia(int userId, int idNosnika, StanDokumentu stanDocelowy, List<long> idDokumentow,
           List<TowarWNosniku> przypisaneTowary, out List<LogZmianyStatusu> zmiany);
    }
}
