/*
 * Runs the actions of the Sello to Subiekt GT synchroniser on single transactions through
 * Synchronizator.Synchronizuj, then checks what each action writes and what is recorded in
 * history. Each settings helper adds one action definition to UstawieniaSynchronizacji and fills
 * in its settings object. Transakcja builds a transaction whose draft document defaults to
 * IdZamowienia. Synchronizuj places SubiektGtFake, HistoriaFake and an optional SferaGtService
 * into the positional parameters. The payment tests save a real order through Sfera with
 * Zamowienie and read it back with Wczytaj; the history tests run HistoriaS2Sgt on a fresh
 * Firebird database in WBazie; and the last test calls SprawdzStanMontuj directly on MagazynFake.
 */
using DorvaTor.Model.HISTORIA;
using DorvaTor.SELLO;
using DorvaTor.SELLO.ENUMS;
using DorvaTor.SELLO.MODEL;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.SFERA;
using DorvaTor.Synch.S2Sgt.ENUMS;
using DorvaTor.Synch.S2Sgt.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.MODEL;
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL;
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE;
using InsERT;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// The Sello to Subiekt GT synchroniser (025): the actions configured in its settings, run by Synchronizator on a
    /// Sello transaction as the background loop runs them, with the Subiekt GT side as the interfaces the actions take (a
    /// small recording fake here: the real one talks to a SQL Server), Sfera as the loop's own SferaGtService on the host's
    /// in-memory stand-in, and its history and choice of the next transactions on the program's Firebird database.
    /// </summary>
    public class SynchS2SgtTests
    {
        /// <summary>
        /// This is the draft document id that Transakcja sets by default, and the recorded custom
        /// fields and remarks are compared with it.
        /// </summary>
        const long IdZamowienia = 501;

        // ---------- setting of the delivery method (supplier + method -> dictionary record in a custom field) ----------

        [Fact]
        public void UstalenieSposobuDostawy_RekordSlownikaDostawcyISposobuZapisanyWPoluWlasnymZamowienia()
        {
            var ustawienia = new UstawieniaSynchronizacji();
            UstawDostawe(ustawienia, "Dostawa");
            var subiekt = new SubiektGtFake();

            // The supplier and method pair matches the second mapping of UstawDostawe, whose
            // dictionary record has ID 7.
            var historia = Synchronizuj(ustawienia, Transakcja(dostawca: "Allegro", sposob: "Kurier DPD"), subiekt);

            // The custom field receives the record's ID as text ("7"), not its value, written as a
            // dictionary field of the ZK document with the draft's id.
            Assert.Equal(("POLE3", TypPolaWlasnegoSubiektGT.Slownikowe, TypDokumentuSubiektGT.ZK, IdZamowienia, "7"), Assert.Single(subiekt.Pola));
            Assert.Equal(StanSynchronizacji.Wykonana, historia.Transakcja.Stan);
            Assert.Equal(IdZamowienia, historia.Transakcja.IdZamowienia);
            Assert.True(Assert.Single(historia.Akcje).Stan.CzySukces);
        }

        [Fact]
        public void UstalenieSposobuDostawy_SposobBezMapowaniaNicNieZapisujeIKonczySieBledem()
        {
            var ustawienia = new UstawieniaSynchronizacji();
            UstawDostawe(ustawienia, "Dostawa");
            var subiekt = new SubiektGtFake();

            // This method appears in no mapping for the supplier, so the action writes nothing and
            // fails.
            var historia = Synchronizuj(ustawienia, Transakcja(dostawca: "Allegro", sposob: "Allegro One Box"), subiekt);

            Assert.Empty(subiekt.Pola);
            // The only action failed, so the whole transaction is recorded as Blad rather than as
            // partly done.
            Assert.Equal(StanSynchronizacji.Blad, historia.Transakcja.Stan);
            Assert.Contains("Brak mapowania", Assert.Single(historia.Akcje).Stan.Komunikat);
        }

        // ---------- transfer of the payment form ----------

        [Fact]
        public void PrzeniesieniePlatnosci_KredytZPozycjaDostawcyUstawionyWZamowieniu()
        {
            var ustawienia = new UstawieniaSynchronizacji();
            UstawPlatnosc(ustawienia);
            // This Sfera is not held, so every Zamowienie or Wczytaj call starts and ends its own
            // Subiekt session.
            var sfera = Sfera();
            // Supplier 3 has a credit mapping in UstawPlatnosc, to record 12.
            var transakcja = Transakcja(idDostawcy: 3);
            transakcja.IdDokumentukWstepnego = Zamowienie(sfera);

            var historia = Synchronizuj(ustawienia, transakcja, new SubiektGtFake(), sfera);

            var zamowienie = Wczytaj(sfera, transakcja.IdDokumentukWstepnego);
            // The order's credit is set to the mapped record 12, with an amount equal to the
            // order's gross value: 2 × 12.30 = 24.60.
            Assert.Equal(12, (int)zamowienie.PlatnoscRatyId);
            Assert.Equal(24.60m, (decimal)zamowienie.PlatnoscRatyKwota);
            Assert.Equal(StanSynchronizacji.Wykonana, historia.Transakcja.Stan);
            // The action's message names the mapped record's value.
            Assert.Contains("Płatność PayPo", Assert.Single(historia.Akcje).Stan.Komunikat);
        }

        [Fact]
        public void PrzeniesieniePlatnosci_TransakcjaZaPobraniemZostajeBezZmianyPlatnosci()
        {
            var ustawienia = new UstawieniaSynchronizacji();
            UstawPlatnosc(ustawienia);
            var sfera = Sfera();
            var transakcja = Transakcja(idDostawcy: 3);
            transakcja.IdDokumentukWstepnego = Zamowienie(sfera);
            // The payment settings apply only to transactions of type Zwykla, so a
            // cash-on-delivery transaction leaves the order's payment untouched.
            transakcja.FormaPlatnosci = TypTransakcjiSello.Za_pobraniem;

            var historia = Synchronizuj(ustawienia, transakcja, new SubiektGtFake(), sfera);

            Assert.IsType<DBNull>(Wczytaj(sfera, transakcja.IdDokumentukWstepnego).PlatnoscRatyId);
            // Skipping a transaction of another type still counts as success, so the state is
            // Wykonana, not Blad.
            Assert.Equal(StanSynchronizacji.Wykonana, historia.Transakcja.Stan);
        }

        [Fact]
        public void PrzeniesieniePlatnosci_DostawcaBezMapowaniaKredytuKonczySieBledemBezZapisu()
        {
            var ustawienia = new UstawieniaSynchronizacji();
            UstawPlatnosc(ustawienia);
            var sfera = Sfera();
            // No credit mapping exists for supplier 4.
            var transakcja = Transakcja(idDostawcy: 4);
            transakcja.IdDokumentukWstepnego = Zamowienie(sfera);

            var historia = Synchronizuj(ustawienia, transakcja, new SubiektGtFake(), sfera);

            // The order is left without a credit id, and the error message begins with the
            // unmapped supplier's id.
            Assert.IsType<DBNull>(Wczytaj(sfera, transakcja.IdDokumentukWstepnego).PlatnoscRatyId);
            Assert.Equal(StanSynchronizacji.Blad, historia.Transakcja.Stan);
            Assert.StartsWith("Brak mapowania dla dostawcy: 4", Assert.Single(historia.Akcje).Stan.Komunikat);
        }

        [Fact]
        public void PrzeniesieniePlatnosci_BladSferyWracaJakoNieudanaAkcjaZPrzyczyna()
        {
            var ustawienia = new UstawieniaSynchronizacji();
            UstawPlatnosc(ustawienia);
            var sfera = Sfera();
            var transakcja = Transakcja(idDostawcy: 3);
            // Adding 1000 to the saved order's id gives an id with no document behind it, so Sfera
            // fails when it loads the order.
            transakcja.IdDokumentukWstepnego = Zamowienie(sfera) + 1000;

            var historia = Synchronizuj(ustawienia, transakcja, new SubiektGtFake(), sfera);

            Assert.Equal(StanSynchronizacji.Blad, historia.Transakcja.Stan);
            // The action's message ends with the mapped record's value followed by Sfera's own
            // error text, which names the missing id.
            Assert.EndsWith($"Płatność PayPo: Nie znaleziono dokumentu o identyfikatorze {transakcja.IdDokumentukWstepnego}. ", Assert.Single(historia.Akcje).Stan.Komunikat);
        }

        // ---------- type of the final document (transaction type + NIP -> dictionary record) ----------

        [Fact]
        public void WyznaczenieTypuDokumentuKoncowego_FakturaDlaNabywcyZNipZapisanaWPoluWlasnym()
        {
            var ustawienia = new UstawieniaSynchronizacji();
            UstawTypDokumentuKoncowego(ustawienia);
            var subiekt = new SubiektGtFake();

            // A transaction for an invoice whose buyer has a NIP matches the mapping (Faktura,
            // true), which is record 21, written to POLE5.
            var historia = Synchronizuj(ustawienia, Transakcja(nip: "5260250274"), subiekt);

            Assert.Equal(("POLE5", TypPolaWlasnegoSubiektGT.Slownikowe, TypDokumentuSubiektGT.ZK, IdZamowienia, "21"), Assert.Single(subiekt.Pola));
            Assert.Equal(StanSynchronizacji.Wykonana, historia.Transakcja.Stan);
        }

        [Fact]
        public void WyznaczenieTypuDokumentuKoncowego_NipZSamychSpacjiToFakturaBezNip()
        {
            var ustawienia = new UstawieniaSynchronizacji();
            UstawTypDokumentuKoncowego(ustawienia);
            var subiekt = new SubiektGtFake();

            // A NIP made only of spaces counts as no NIP, so the mapping (Faktura, false) applies.
            Synchronizuj(ustawienia, Transakcja(nip: "   "), subiekt);

            Assert.Equal("20", Assert.Single(subiekt.Pola).Item5);
        }

        // ---------- transfer of the transaction's notes into the order's remarks ----------

        [Fact]
        public void PrzeniesienieNotatek_NotatkiPozaWykluczonymiPrzeniesioneDoUwagZamowienia()
        {
            var ustawienia = new UstawieniaSynchronizacji();
            // DodajAkcje returns the new definition, and Get returns the settings object bound to
            // that definition, which the lines below fill in.
            var notatki = ustawienia.Get<PrzeniesienieNotatekUstawienia>(ustawienia.DodajAkcje(TypAkcjiSynchronizacji.SkopiowanieNotatek));
            notatki.WykluczSpelniajaceWarunek = true;
            // Any note matching this regex is left out of the remarks.
            notatki.WykluczSpelniajaceWarunekRegex = "^Allegro:";
            // Each kept note gets the given characters appended.
            notatki.DodajZnakiNaKoncu = true;
            notatki.DodajZnakiNaKoncuZnaki = ";";
            notatki.ZapiszWUwagach = true;
            var transakcja = Transakcja();
            // Of the three notes, only the second matches the exclusion regex.
            transakcja.Notatki.Add(new NotatkaSello { Zawartosc = "wiadomość od klienta: proszę o fakturę" });
            transakcja.Notatki.Add(new NotatkaSello { Zawartosc = "Allegro: wpłata zaksięgowana" });
            transakcja.Notatki.Add(new NotatkaSello { Zawartosc = "dzwonić przed dostawą" });
            var subiekt = new SubiektGtFake();

            var historia = Synchronizuj(ustawienia, transakcja, subiekt);

            // The two kept notes each end with ";" and are joined with a space, then written to
            // the remarks of the draft order.
            Assert.Equal(("wiadomość od klienta: proszę o fakturę; dzwonić przed dostawą;", IdZamowienia), Assert.Single(subiekt.Uwagi));
            // The count in the message includes only the notes that were moved, 2 of 3.
            Assert.Equal("Przeniesiono 2 notatek", Assert.Single(historia.Akcje).Stan.Komunikat);
        }

        // ---------- category on error: after the others, the names of the failed ones ----------

        [Fact]
        public void ZmianaKategoriiValrelioBlad_PoNieudanejAkcjiKategoriaBleduINazwyNieudanychWUwagach()
        {
            var ustawienia = new UstawieniaSynchronizacji();
            // Delivery, payment and error category are defined in this order; the category action
            // runs after the others and sees whether they failed.
            UstawDostawe(ustawienia, "Dostawa");
            UstawPlatnosc(ustawienia);
            UstawKategorieBledu(ustawienia);
            var subiekt = new SubiektGtFake();
            var sfera = Sfera();
            // The method is unmapped, so delivery fails, while supplier 3 lets the payment
            // succeed.
            var transakcja = Transakcja(dostawca: "Allegro", sposob: "Allegro One Box", idDostawcy: 3);
            transakcja.IdDokumentukWstepnego = Zamowienie(sfera);

            var historia = Synchronizuj(ustawienia, transakcja, subiekt, sfera);

            // Category 9 is set on the transaction's draft document, which here is the order saved
            // through Sfera.
            Assert.Equal((transakcja.IdDokumentukWstepnego, 9), Assert.Single(subiekt.Kategorie));
            // The remarks hold the "S2SGT:" prefix followed by the name of each failed action and
            // ";": only "Dostawa" failed.
            Assert.Equal(("S2SGT:Dostawa;", transakcja.IdDokumentukWstepnego), Assert.Single(subiekt.Uwagi));
            // One failure among successes gives WykonanaCzesciowo.
            Assert.Equal(StanSynchronizacji.WykonanaCzesciowo, historia.Transakcja.Stan);
            // The flags follow definition order, and the category action itself reports success.
            Assert.Equal(new[] { false, true, true }, historia.Akcje.Select(x => x.Stan.CzySukces).ToArray());
        }

        [Fact]
        public void ZmianaKategoriiValrelioBlad_GdyWszystkieAkcjeUdaneKategoriaBezZmian()
        {
            var ustawienia = new UstawieniaSynchronizacji();
            UstawDostawe(ustawienia, "Dostawa");
            UstawKategorieBledu(ustawienia);
            var subiekt = new SubiektGtFake();

            var historia = Synchronizuj(ustawienia, Transakcja(dostawca: "Allegro", sposob: "Kurier DPD"), subiekt);

            // When every other action succeeds, the category action writes neither a category nor
            // remarks.
            Assert.Empty(subiekt.Kategorie);
            Assert.Empty(subiekt.Uwagi);
            Assert.Equal(StanSynchronizacji.Wykonana, historia.Transakcja.Stan);
        }

        // ---------- a definition whose settings are gone ----------

        [Fact]
        public void Synchronizuj_AkcjaBezUstawienZapisanaJakoBladBezWyjatku()
        {
            var ustawienia = new UstawieniaSynchronizacji();
            var definicja = ustawienia.DodajAkcje(TypAkcjiSynchronizacji.UstalenieSposobuDostawy);
            // Clearing the list of delivery settings leaves the definition with nothing for Get to
            // find.
            ustawienia.UstalanieSposobuDostawy.Clear();

            var historia = Synchronizuj(ustawienia, Transakcja(), new SubiektGtFake());

            // The missing settings become a failed action with the definition's Guid instead of an
            // exception.
            var akcja = Assert.Single(historia.Akcje);
            Assert.Equal(definicja.Guid, akcja.Guid);
            Assert.StartsWith("Brak ustawień dla akcji", akcja.Stan.Komunikat);
            Assert.Equal(StanSynchronizacji.Blad, historia.Transakcja.Stan);
        }

        // ---------- the history on the program's Firebird database and the choice of the next transactions ----------

        [Fact]
        public void HistoriaS2Sgt_SynchronizacjaZapisanaWBazieIKolejnyWyborOdNastepnegoZamowienia()
        {
            // WBazie hands over a history on a fresh database; it stands in both history roles
            // below.
            WBazie(historia =>
            {
                var ustawienia = new UstawieniaSynchronizacji();
                // Three days back sets the start date of the next selection, and only transactions
                // with a draft document are asked for.
                ustawienia.ParametryImportu.LiczbaDniWstecz = 3;
                ustawienia.ParametryImportu.TylkoZDokumentemWstepnym = true;
                var definicja = UstawDostawe(ustawienia, "Dostawa");
                var synchronizator = new Synchronizator(ustawienia);

                // The eleven trailing nulls fill the Subiekt GT and Sfera roles that only other
                // action types take.
                synchronizator.Synchronizuj(Transakcja(dostawca: "Allegro", sposob: "Kurier DPD"), null, new SubiektGtFake(), historia, historia,
                    null, null, null, null, null, null, null, null, null, null);

                // Reading by today's date returns the one transaction just saved, since
                // DataImportu is today.
                var zapisana = Assert.Single(historia.PobierzTransakcje(DateTime.Today));
                Assert.Equal(StanSynchronizacji.Wykonana, zapisana.Stan);
                Assert.Equal(IdZamowienia, zapisana.IdZamowienia);
                Assert.Equal("ZK 17/2026", zapisana.NumerZamowienia);
                // AkcjiDoWykonania is the number of defined actions, here only the delivery one.
                Assert.Equal(1, zapisana.AkcjiDoWykonania);
                var akcja = Assert.Single(historia.PobierzAkcje(zapisana.Id));
                Assert.True(akcja.Stan.CzySukces);
                Assert.Equal(TypAkcjiSynchronizacji.UstalenieSposobuDostawy, akcja.Typ);
                Assert.Equal(definicja.Guid, akcja.Guid);

                var sello = new SelloFake();
                synchronizator.PobierzTransakcjeDoSynchronizacji(historia, sello);
                // The next selection asks only for orders with ids above the highest one already
                // synchronised, 501.
                Assert.Equal(IdZamowienia, sello.Parametry.ZZamowieniemWiekszymOd);
                Assert.True(sello.Parametry.ZDokumentemWstepnym);
                // The start date is today minus LiczbaDniWstecz: 3 days.
                Assert.Equal(DateTime.Today.AddDays(-3), sello.DataOd);
            });
        }

        [Fact]
        public void HistoriaS2Sgt_PominietaTransakcjaTezPrzesuwaWyborDalej()
        {
            WBazie(historia =>
            {
                var synchronizator = new Synchronizator(new UstawieniaSynchronizacji());
                var sello = new SelloFake();
                synchronizator.PobierzTransakcjeDoSynchronizacji(historia, sello);
                // With an empty history the boundary starts at 0.
                Assert.Equal(0, sello.Parametry.ZZamowieniemWiekszymOd);

                var transakcja = Transakcja();
                transakcja.IdDokumentukWstepnego = 502;
                // A skipped transaction is saved with state Pominieta and no actions to run, and
                // its id is returned for the lookup below.
                var id = synchronizator.ZapiszTransakcjePominieta(transakcja, historia);

                var zapisana = Assert.Single(historia.PobierzStan(new List<long> { id }));
                Assert.Equal(StanSynchronizacji.Pominieta, zapisana.Stan);
                Assert.Equal(0, zapisana.AkcjiDoWykonania);
                synchronizator.PobierzTransakcjeDoSynchronizacji(historia, sello);
                // The skipped transaction's draft id 502 still moves the boundary, so it is not
                // offered again.
                Assert.Equal(502, sello.Parametry.ZZamowieniemWiekszymOd);
            });
        }

        // ---------- the settings of the actions, as the settings screen leaves them ----------

        static DefinicjaAkcjiSynchronizacji UstawDostawe(UstawieniaSynchronizacji ustawienia, string nazwa)
        {
            // The definition's name is what the error category action writes into the remarks when
            // this action fails.
            var definicja = ustawienia.DodajAkcje(TypAkcjiSynchronizacji.UstalenieSposobuDostawy);
            definicja.Nazwa = nazwa;
            var dostawa = ustawienia.Get<UstalenieSposobuDostawyUstawienia>(definicja);
            dostawa.PoleDoZapisu = new PoleWlasneSubiektGT { Nazwa = "Sposób dostawy", NazwaKolumny = "POLE3", Typ = TypPolaWlasnegoSubiektGT.Slownikowe };
            dostawa.Mapowania.Add(new MapowanieDostawyNaSlownikSubiektGt("Allegro", "Paczkomaty InPost", new RekordSlownikaSubiektGT { ID = 6, Wartosc = "InPost" }));
            dostawa.Mapowania.Add(new MapowanieDostawyNaSlownikSubiektGt("Allegro", "Kurier DPD", new RekordSlownikaSubiektGT { ID = 7, Wartosc = "DPD" }));
            // The same method is mapped for two suppliers to different records, so the lookup must
            // match both supplier and method.
            dostawa.Mapowania.Add(new MapowanieDostawyNaSlownikSubiektGt("Sklep", "Kurier DPD", new RekordSlownikaSubiektGT { ID = 8, Wartosc = "DPD sklep" }));
            return definicja;
        }

        /// <summary>
        /// Credit mappings are keyed by supplier Id: 2 maps to record 11 and 3 to record 12;
        /// supplier 4 has no mapping.
        /// </summary>
        static PrzeniesieniePlatnosciUstawienia UstawPlatnosc(UstawieniaSynchronizacji ustawienia)
        {
            var definicja = ustawienia.DodajAkcje(TypAkcjiSynchronizacji.PrzeniesieniePlatnosci);
            definicja.Nazwa = "Płatność";
            var platnosc = ustawienia.Get<PrzeniesieniePlatnosciUstawienia>(definicja);
            // Only transactions of type Zwykla take part; any other payment form is skipped.
            platnosc.TypTransakcji = TypTransakcjiSello.Zwykla;
            platnosc.JakoKredyt = true;
            platnosc.JakoKredytMapowania.Add(new MapowanieDostawcyNaPozycjeKredytu(new DostawcaSello { Id = 2, Nazwa = "Sklep" }, new RekordSlownikaSubiektGT { ID = 11, Wartosc = "Płatność sklep" }));
            platnosc.JakoKredytMapowania.Add(new MapowanieDostawcyNaPozycjeKredytu(new DostawcaSello { Id = 3, Nazwa = "Allegro" }, new RekordSlownikaSubiektGT { ID = 12, Wartosc = "Płatność PayPo" }));
            return platnosc;
        }

        /// <summary>
        /// Mappings are keyed by document type together with whether the buyer has a NIP; the
        /// receipt without a NIP is record 19, the invoice without a NIP is record 20 and the
        /// invoice with a NIP is record 21.
        /// </summary>
        static void UstawTypDokumentuKoncowego(UstawieniaSynchronizacji ustawienia)
        {
            var definicja = ustawienia.DodajAkcje(TypAkcjiSynchronizacji.WyznaczenieTypuDokumentuKoncowego);
            var typ = ustawienia.Get<WyznaczenieTypuDokumentuKoncowegoUstawienia>(definicja);
            typ.PoleDoZapisu = new PoleWlasneSubiektGT { Nazwa = "Dokument końcowy", NazwaKolumny = "POLE5", Typ = TypPolaWlasnegoSubiektGT.Slownikowe };
            typ.Mapowania.Add(new MapowanieDokumentuKoncowego(TypDokumentuKoncowegoSello.Paragon, false, new RekordSlownikaSubiektGT { ID = 19, Wartosc = "Paragon" }));
            typ.Mapowania.Add(new MapowanieDokumentuKoncowego(TypDokumentuKoncowegoSello.Faktura, false, new RekordSlownikaSubiektGT { ID = 20, Wartosc = "Faktura imienna" }));
            typ.Mapowania.Add(new MapowanieDokumentuKoncowego(TypDokumentuKoncowegoSello.Faktura, true, new RekordSlownikaSubiektGT { ID = 21, Wartosc = "Faktura VAT" }));
        }

        static void UstawKategorieBledu(UstawieniaSynchronizacji ustawienia)
        {
            // The category action writes category 9 on failure and adds the failed actions' names
            // to the remarks.
            var definicja = ustawienia.DodajAkcje(TypAkcjiSynchronizacji.ZmianaKategoriiValrelioBlad);
            definicja.Nazwa = "Kategoria błędu";
            var blad = ustawienia.Get<ZmianaKategoriiValrelioBladUstawienia>(definicja);
            blad.Kategoria = new KategoriaSubiektGt { Id = 9, Nazwa = "Do sprawdzenia" };
            blad.WstawiajNazwyBlednychDoUwag = true;
        }

        /// <summary>
        /// By default the delivery and payment mappings match, the document type is invoice, and a
        /// null NIP means the buyer has none.
        /// </summary>
        static TransakcjaSello Transakcja(string dostawca = "Allegro", string sposob = "Kurier DPD", int idDostawcy = 3, string nip = null)
        {
            return new TransakcjaSello
            {
                Id = 9001, Nazwa = "jan_kowalski", IdDokumentukWstepnego = IdZamowienia, NumerDokumentuWstepnego = "ZK 17/2026",
                DataImportu = DateTime.Today, FormaPlatnosci = TypTransakcjiSello.Zwykla, TypDokumentuKoncowego = TypDokumentuKoncowegoSello.Faktura,
                IdDostawcy = idDostawcy, Dostawca = dostawca, SposobDostawy = sposob,
                TransakcjaAdresDokumentu = new AdresSello { NazwiskoImie = "Jan Kowalski", NIP = nip }
            };
        }

        /// <summary>One transaction through Synchronizator, as the loop passes it Subiekt GT and Sfera for every role.</summary>
        static HistoriaFake Synchronizuj(UstawieniaSynchronizacji ustawienia, TransakcjaSello transakcja, SubiektGtFake subiekt, SferaGtService sfera = null)
        {
            var historia = new HistoriaFake();
            // The Subiekt GT fake fills the custom-field, category and remarks roles; sfera fills
            // three Sfera roles, and the remaining roles are null.
            new Synchronizator(ustawienia).Synchronizuj(transakcja, subiekt, subiekt, historia, historia, subiekt, sfera,
                null, null, null, null, sfera, null, null, sfera);
            return historia;
        }

        /// <summary>Sfera as the synchroniser's window builds it (not held: each payment starts and ends its own Subiekt).</summary>
        static SferaGtService Sfera()
        {
            var konfiguracja = new KonfiguracjaBazySubiektGT { Serwer = "127.0.0.1,1", NazwaBazyDanych = "S2Sgt", Uzytkownik = "sa", Haslo2 = "x" };
            return new SferaGtService(new BazaSybiektGT(konfiguracja), "Szef", "hasło");
        }

        /// <summary>An order in Subiekt GT (the transaction's draft document): 2 pieces at 10,00 net, 12,30 gross.</summary>
        static long Zamowienie(SferaGtService sfera)
        {
            // A new Subiekt session is started, and it is ended after the order is saved; the id
            // is read from the document object after Zakoncz.
            var subiekt = sfera.UruchonNowaWTle();
            var towar = subiekt.TowaryManager.DodajTowar();
            towar.Symbol = "KUB-1";
            towar.Nazwa = "Kubek";
            towar.Zapisz();
            var zamowienie = subiekt.SuDokumentyManager.DodajZK();
            var pozycja = (SuPozycja)zamowienie.Pozycje.Dodaj(towar.Identyfikator);
            pozycja.IloscJm = 2;
            pozycja.CenaNettoPrzedRabatem = 10m;
            pozycja.CenaBruttoPrzedRabatem = 12.30m;
            zamowienie.Zapisz();
            subiekt.Zakoncz();
            return zamowienie.Identyfikator;
        }

        static SuDokument Wczytaj(SferaGtService sfera, long id)
        {
            // The document is loaded and the session is ended before the caller reads its fields.
            var subiekt = sfera.UruchonNowaWTle();
            var dokument = subiekt.Dokumenty.Wczytaj(id);
            subiekt.Zakoncz();
            return dokument;
        }

        /// <summary>The history on a fresh program database; Historia reads dates back in the culture of the Polish Windows the program runs on.</summary>
        static void WBazie(Action<HistoriaS2Sgt> test)
        {
            // The current culture is saved so that the finally block can restore it even when an
            // assert inside the test throws.
            var kultura = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("pl-PL");
            try
            {
                // The database is disposed as soon as the test delegate returns.
                using (var baza = new BazaFirebird())
                {
                    test(new HistoriaS2Sgt(new Historia(baza.Konfiguracja)));
                }
            }
            finally
            {
                CultureInfo.CurrentCulture = kultura;
            }
        }

        [Fact]
        public void SprawdzStanMontuj_KompletZBrakiemRezerwacjiMontowanyWIlosciBraku()
        {
            // stock 2, reserved 5 (with this order's 4): 3 kits are missing and 3 are assembled
            var subiekt = new MagazynFake();
            // The order's only position is kit 10 in quantity 4, marked as a kit by its product
            // kind.
            subiekt.Pozycje.Add(new DorvaTor.SUBIEKT_GT.MODEL.POZYCJE.PozycjaDokumentuSubiektGt { IdPozycji = 1, IdTowaru = 10, SymbolTowaru = "KPL", IloscMagazynowa = 4, IdRodzajuTowaru = (int)RodzajTowaruSubiektGt.Komplet });
            subiekt.Stany.Add(new DorvaTor.SUBIEKT_GT.MODEL.TOWAR.StanTowaruSubiektGt { IdTowaru = 10, IdMagazynu = 1, Stan = 2, Rezerwacja = 5 });
            // Component 20 has 100 in stock, enough for any number of the 3 kits.
            subiekt.Stany.Add(new DorvaTor.SUBIEKT_GT.MODEL.TOWAR.StanTowaruSubiektGt { IdTowaru = 20, IdMagazynu = 1, Stan = 100, Rezerwacja = 0 });
            // Each kit needs one piece of component 20.
            subiekt.Skladniki.Add(new DorvaTor.SUBIEKT_GT.MODEL.TOWAR.SkladnikKommpletuSubiektGt { IdKompletu = 10, IdSkladnika = 20, Ilosc = 1, SymbolTowaru = "SKL" });
            var ustawienia = new SprawdzStanMontujUstawienia { SprawdzStanSkladnikow = true, SprobojZmontowacKomplet = true };
            // The one fake fills every role the action takes: document data, positions,
            // components, remarks, stock and assembly.
            var akcja = new SprawdzStanMontuj(subiekt, ustawienia, subiekt, subiekt, subiekt, subiekt, subiekt);

            var wynik = akcja.Wykonaj(new TransakcjaSello { IdDokumentukWstepnego = IdZamowienia });

            // Kit 10 is assembled once, in the quantity missing.
            Assert.Equal((10L, 3), Assert.Single(subiekt.Zmontowane));
            Assert.Equal((true, "Zmontowano 3 kompletów"), (wynik.CzySukces, wynik.Komunikat));
        }

        /// <summary>Subiekt GT's stock and kits for one order in warehouse 1; Sfera's kit assembly recorded.</summary>
        sealed class MagazynFake : ISubiektGtPobierzDaneDokumentu, ISubiektGtPobieraniePozycji, ISubiektGtPobieranieSkladnikow, ISubiektGtZapisWUwagach, ISubiektGtPobieranieStanow, ISferaGtMontazKompletow
        {
            public readonly List<DorvaTor.SUBIEKT_GT.MODEL.POZYCJE.PozycjaDokumentuSubiektGt> Pozycje = new List<DorvaTor.SUBIEKT_GT.MODEL.POZYCJE.PozycjaDokumentuSubiektGt>();
            public readonly List<DorvaTor.SUBIEKT_GT.MODEL.TOWAR.StanTowaruSubiektGt> Stany = new List<DorvaTor.SUBIEKT_GT.MODEL.TOWAR.StanTowaruSubiektGt>();
            public readonly List<DorvaTor.SUBIEKT_GT.MODEL.TOWAR.SkladnikKommpletuSubiektGt> Skladniki = new List<DorvaTor.SUBIEKT_GT.MODEL.TOWAR.SkladnikKommpletuSubiektGt>();
            public readonly List<(long, int)> Zmontowane = new List<(long, int)>();

            /// <summary>
            /// The order's warehouse is always 1, so only stock rows for warehouse 1 pass the
            /// filter below.
            /// </summary>
            public DorvaTor.SUBIEKT_GT.MODEL.InfoODokumencieSubiektGt PobierzDaneDokumentu(long idDokumentu) => new DorvaTor.SUBIEKT_GT.MODEL.InfoODokumencieSubiektGt { IdMagazynu = 1 };
            public DorvaTor.SUBIEKT_GT.MODEL.DokumentSubiektGT PobierzDokument(long idDokumentu, DorvaTor.Model.COMON.ListaKrajow kraje) => throw new NotSupportedException();
            public List<DorvaTor.SUBIEKT_GT.MODEL.POZYCJE.PozycjaDokumentuSubiektGt> PobierzPozycjeDokumentu(long idDokumentu, bool czyDokHandlowy) => Pozycje;
            public List<DorvaTor.SUBIEKT_GT.MODEL.ZDJECIA.ZdjecieTowaruSubiektGt> PobierzZdjeciaTowarow(List<int> idTowarow) => throw new NotSupportedException();
            public List<DorvaTor.SUBIEKT_GT.MODEL.TOWAR.TowarSubiektGt> PobierzTowary2(List<int> idTowarow) => throw new NotSupportedException();
            public List<DorvaTor.SUBIEKT_GT.MODEL.TOWAR.SkladnikKommpletuSubiektGt> PobierzSkladnikiKompletu(List<int> idKompletow) => Skladniki.Where(x => idKompletow.Contains(x.IdKompletu)).ToList();
            /// <summary>
            /// Stock rows are filtered by both product ids and warehouse.
            /// </summary>
            public List<DorvaTor.SUBIEKT_GT.MODEL.TOWAR.StanTowaruSubiektGt> PobierzStanyMagazynowe(List<int> idTowarow, int idMagazynu) => Stany.Where(x => idTowarow.Contains(x.IdTowaru) && x.IdMagazynu == idMagazynu).ToList();
            public bool ZapiszWartoscWUwagac(string wpis, long idDokumentu) => true;

            /// <summary>
            /// The call is recorded and success is reported with one saved document number.
            /// </summary>
            public bool ZmontujKomplet(long idTowaruDoZmontowania, int liczbaJmDoZmontowania, string uzytkownikWystawiajacy, bool czyCenaPwJakoWartoscRw, out List<string> zapisaneDokumenty)
            {
                Zmontowane.Add((idTowaruDoZmontowania, liczbaJmDoZmontowania));
                zapisaneDokumenty = new List<string> { "PW 1/2024" };
                return true;
            }
        }

        /// <summary>Subiekt GT's database, recording what the actions write.</summary>
        sealed class SubiektGtFake : ISubiektGtAktualizacjaWartosciPolaWlasnego, ISubiektGtAktualizacjaKategorii, ISubiektGtZapisWUwagach
        {
            /// <summary>
            /// Each row holds the column, field type, document type, document id and value, in the
            /// order the interface passes them.
            /// </summary>
            public readonly List<(string, TypPolaWlasnegoSubiektGT, TypDokumentuSubiektGT, long, string)> Pola = new List<(string, TypPolaWlasnegoSubiektGT, TypDokumentuSubiektGT, long, string)>();
            public readonly List<(long, int)> Kategorie = new List<(long, int)>();
            public readonly List<(string, long)> Uwagi = new List<(string, long)>();

            public int AktualizujPoleWlasne(string nazwaKolumny, TypPolaWlasnegoSubiektGT typPola, TypDokumentuSubiektGT typDokumentu, long idDokumentu, string wartoscDoZapisania)
            {
                Pola.Add((nazwaKolumny, typPola, typDokumentu, idDokumentu, wartoscDoZapisania));
                return 1;
            }

            /// <summary>
            /// The overwrite flag is dropped and the call is recorded like the shorter overload.
            /// </summary>
            public int AktualizujPoleWlasne(string nazwaKolumny, TypPolaWlasnegoSubiektGT typPola, TypDokumentuSubiektGT typDokumentu, long idDokumentu, string wartoscDoZapisania, bool czyNadpisac)
            {
                return AktualizujPoleWlasne(nazwaKolumny, typPola, typDokumentu, idDokumentu, wartoscDoZapisania);
            }

            public bool AktualizujKategorie(long idDokumentu, int idKategorii)
            {
                Kategorie.Add((idDokumentu, idKategorii));
                return true;
            }

            public bool ZapiszWartoscWUwagac(string wpis, long idDokumentu)
            {
                Uwagi.Add((wpis, idDokumentu));
                return true;
            }
        }

        /// <summary>
        /// Keeps the last saved transaction and its actions, so each test reads what Synchronizator
        /// recorded.
        /// </summary>
        sealed class HistoriaFake : IHistoriaZapiszTransakcje, IHistoriaZapiszAkcje
        {
            public SynchronizowanaTransakcjaZapis Transakcja;
            public List<AkcjaSynchronizacjiZapis> Akcje;

            public int ZapiszTransakcje(SynchronizowanaTransakcjaZapis transakcja)
            {
                Transakcja = transakcja;
                // The saved transaction always gets id 1, which ZapiszAkcje then expects.
                return 1;
            }

            public bool ZapiszAkcje(long idZapisanejTransakcji, List<AkcjaSynchronizacjiZapis> akcje)
            {
                // Actions must be saved under the id that ZapiszTransakcje returned.
                Assert.Equal(1, idZapisanejTransakcji);
                Akcje = akcje;
                return true;
            }
        }

        /// <summary>
        /// Captures the search parameters and start date that PobierzTransakcjeDoSynchronizacji
        /// passes, and returns no transactions.
        /// </summary>
        sealed class SelloFake : ISelloPobierzTransakcje
        {
            public ParametryWyszukiwaniaTransakcji Parametry;
            public DateTime DataOd;

            public List<TransakcjaSello> PobierzTransakcje(ParametryWyszukiwaniaTransakcji parametry, DateTime dataOd)
            {
                Parametry = parametry;
                DataOd = dataOd;
                return new List<TransakcjaSello>();
            }
        }
    }
}
