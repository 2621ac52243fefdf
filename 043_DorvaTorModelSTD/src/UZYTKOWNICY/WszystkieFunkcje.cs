/*
 * Builds an in-memory catalogue of application permissions and answers lookups against it. The
 * constructor fills one private list by calling Utworz, which creates one Funkcja per permission
 * from a FunkcjaAplikacji value followed by three strings: a module label, a short label and a
 * description that may be empty. Each Get overload then reads that same list. One hands back the
 * list itself, one filters it by a set of integer ids, and two return the first entry whose Id
 * matches a single value. No state is shared between instances, and no code in the class changes
 * the list after construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.COMMON.ENUMS;


namespace DorvaTor.ModelSTD.UZYTKOWNICY
{
    /// <summary>
    /// Each instance owns its own catalogue. Nothing is static, so two instances hold separate
    /// lists of separate Funkcja objects, each built by its own constructor run. Every lookup is a
    /// linear scan in insertion order. The position at which Utworz adds an entry therefore decides
    /// both the order callers see and which entry wins if two entries ever share an Id.
    /// </summary>
    public class WszystkieFunkcje
    {
        /// <summary>
        /// This field is the only state of the class. It is assigned once, inside Utworz, which
        /// runs from the constructor, so any Get call on a constructed instance sees a non-null
        /// list. If a Funkcja constructor threw partway through filling it, the exception would
        /// leave the constructor and no instance would be returned. A half-filled catalogue is
        /// therefore never reachable through this class.
        /// </summary>
        private List<Funkcja> _wszystkie;

        /// <summary>
        /// Construction does all the work. Every new instance rebuilds the full catalogue,
        /// allocating a fresh list and a fresh Funkcja per entry. Code that creates this class
        /// repeatedly pays that cost each time. The objects it gets back are not reference-equal to
        /// those of another instance, even for the same permission.
        /// </summary>
        public WszystkieFunkcje()
        {
            // This call must stay in the constructor, ahead of any use of the Get overloads. Every
            // overload dereferences _wszystkie, which is null until Utworz assigns it, so removing
            // or deferring this call would turn each lookup into a NullReferenceException.
            Utworz();
        }

        /// <summary>
        /// Fills the catalogue by appending one entry per permission, with the same argument layout
        /// on every call. First comes the FunkcjaAplikacji value that later lookups match on, then
        /// a module label, a short label and a description. Only the first argument takes part in
        /// lookups; the strings simply travel with the returned Funkcja objects. Entries for one
        /// module are not kept together: DPD, for example, appears in several separate places. A
        /// caller that needs grouping must therefore group or sort the results itself rather than
        /// rely on the order here.
        /// </summary>
        private void Utworz()
        {
            // Assigns a new list rather than clearing an old one. The method is private and called
            // only from the constructor, so there is never an earlier list to replace. The list
            // grows as entries are appended, and its final order is exactly the order of the Add
            // calls that follow.
            _wszystkie = new List<Funkcja>();

            // This is the first entry added, so it heads the list returned by Get() and is the
            // first entry tested by every lookup. No other entry uses its module label "Ogólne".
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PrzygotowanieListu, "Ogólne", "Przygotowanie listu przewozowego", "Ogólne uprawnienie pozwalające na przygotowanie jakiegokolwiek listu przewozowego"));

            // Six entries share the module label "Zlecenia", and four of them pass an empty string
            // as the description. Code that shows or sorts by description must cope with empty
            // text rather than assume every entry has some.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.ZleceniaDostepnosc, "Zlecenia", "dostępność modułu", ""));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.ZleceniaDodanieNowegoZlecenia, "Zlecenia", "dodawanie nowego zamówienia", ""));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.ZleceniaPrzygotowanieListu, "Zlecenia", "przygotowanie listu", "Pozwana na przygotowanie listu na podstawie zlecenia"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.ZleceniaEdycjaZamowienia, "Zlecenia", "edycja zlecenia", ""));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.ZleceniaUsuwanieZamowienia, "Zlecenia", "usuwanie zlecenia", ""));
            // Configuring export methods sits under the same label as the order actions but is its
            // own value, so it can be granted to a role that cannot add, edit or delete orders.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.ZleceniaKonfiguracjaMetod, "Zlecenia", "konfiguracja metod", "Pozwala na konfigurację dostępności metod eksportu"));

            // From here the module label is the singular "Zlecenie", a different string from
            // "Zlecenia" above. Any exact comparison of labels therefore treats these seven
            // entries as a separate module. The priority change comes first, followed by two
            // triads for remarks and statuses.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.ZlecenieZmianaPriorytetu, "Zlecenie", "zmiana priorytetu", "Pozwala na zmianę priorytetu zlecenia"));

            // Remarks on an order come as three entries (add, edit and remove), each with its own
            // enum value. A role can hold any subset of them, and checking one says nothing about
            // the other two.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.ZlecenieDodajUwage, "Zlecenie", "dodanie uwagi", "Pozwala na dodane nowej uwagi do zlecenia"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.ZlecenieEdytujUwage, "Zlecenie", "edycja uwagi", "Pozwala na edycję uwagi"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.ZlecenieUsunUwage, "Zlecenie", "usuwanie uwagi", "Pozwala na usuwanie uwagi ze zlecenia"));

            // Statuses on an order follow the same add, edit and remove triad as the remarks
            // above, again as three independent enum values.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.ZlecenieDodajStatus, "Zlecenie", "dodawanie statusu", "Pozwala na dodawanie nowego statusu do zlecenia"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.ZlecenieEdytujStatus, "Zlecenie", "edycja statusu", "Pozwala na edycję istniejącego statusu zlecenia"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.ZlecenieUsunStatus, "Zlecenie", "usuwanie statusu", "Pozwala na usuwanie statusu zlecenia"));

            // The label "Historia" begins here, and more entries with it are added later in the
            // method. Some later history entries use the uppercase label "HISTORIA" instead, which
            // is a different string. Exact label matching therefore splits them into two groups.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.HistoriaDostepnosc, "Historia", "dostępność", "Pozwala na dostępność do modułu historii"));


            // Deleting a shipment letter from history is a separate entry from the availability
            // one above. Holding availability alone does not imply this one, since each is looked
            // up by its own Id.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.HistoriaUsuwanieListu, "Historia", "usuwanie listu", "Pozwala na usunięcie listu z historii"));

            // Only the Subiekt GT availability entry is added here, with an empty description. The
            // other six entries with this label, such as settings and table layout, are appended
            // much later, so they sit far apart in the list returned by Get().
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektGtDostepnosc, "Subiekt GT", "dostępność modułu", ""));

            // Seven entries for Subiekt nexo follow. Their module label is written with three
            // different letter cases across the block, so only a case-insensitive comparison of
            // labels collects all seven together. Lookups by Id are unaffected.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoDostepnosc, "Subiekt nexo", "Dostępność modułu", "Uprawienie pozwalające na dostęp do modułu SUBIEKT NEXO"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoUstawienia, "Subiekt Nexo", "Ustawienia", "Uprawienie pozwalające na dostęp do zakładki zmiany ustawień"));
            // Saving the table layout and saving it to the database are two separate values, so a
            // role may keep a layout without being allowed to store it in the program's database.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoZapisywanieWygladuTabeli, "Subiekt Nexo", "Zapis wyglądu tabeli", "Uprawienie pozwalające na zapisywanie wyglądu tabeli z dokumentami"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoZapisywanieWygladuTabeliDoBazy, "Subiekt Nexo", "Zapis wyglądu tabeli (do bazy)", "Uprawienie pozwalające na zapisywanie wyglądu tabeli z dokumentami do bazy danych ProstejPaczki"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoUkrywaniePokazywanieKolumnWTabeli, "Subiekt Nexo", "Ustawienia kolumn", "Uprawienie pozwalające na dodawanie kolumn do zestawienia dokumentów"));
            // Sending a notification for one document and for many at once are separate values.
            // The collective one is its own enum member, not a variant of the single one.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoPowiadomienieDoDokumentu, "Subiekt NEXO", "Wysłanie powiadomienia", "Uprawnienie pozwalające na wysłanie powiadomienia do dokumentu"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoPowiadomienieDoDokumentuZbiorcze, "Subiekt NEXO", "Wysłanie powiadomienia zbiorczo", "Uprawnienie pozwalające na wysłanie powiadomienia do wielu dokumentów jednocześnie"));


            // Four Sello entries: availability with an empty description, then settings,
            // table-layout saving and column hiding. No other entry in the method uses the Sello
            // label.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SelloDostepnosc, "Sello", "dostępność modułu", ""));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SelloUstawienia, "Sello", "Ustawienia", "Dostęp do ustawień zakładki"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SelloZapisywanieWygladuTabeli, "Sello", "Zapis wygladu tabeli", "Pozwala na zapisanie wyglądu tabeli z pobranymi paczkami"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SelloUkrywaniePokazywanieKolumnWTabeli, "Sello", "Ukrywanie kolumn", "Pozwala na ukrywanie kolumn tabeli z paczkamiz pobranymi paczkami"));


            // The Wf-Mag availability entry has an empty description. The one other entry for this
            // module, about installing extra operations, is added much later and writes the label
            // as "WF-Mag", a different string.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WfMagDostepnosc, "Wf-Mag", "dostępność modułu", ""));


            // DPD availability. Four more DPD entries are added elsewhere in the method, covering
            // manual letters, letter deletion and the account and print settings. That makes five
            // entries in all, none of them adjacent.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.DpdDostepnosc, "DPD", "dostępność modułu", ""));


            // Patron Service availability, the first of five entries with this label. The
            // deletion, manual-letter and both settings entries are added later.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PatronServiceDostepnosc, "Patron Service", "dostępność modułu", ""));

            // InPost Kurier availability, the first of six entries with this label. The other
            // five, including a separate manual e-commerce letter, are added further down.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.InPostKurierDostepnosc, "InPost Kurier", "dostępność modułu", ""));

            // InPost Paczkomaty availability, the first of five entries with this label spread
            // through the method.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.InPostPaczkomatyDostepnosc, "InPost Paczkomaty", "dostępność modułu", ""));

            // The postal availability entry uses the label "Poczta", as do the later
            // manual-letter, letter-deletion and batch-deletion entries. Branch download, the
            // settings pair and batch closing use "Poczta Polska" instead, so one module appears
            // under two label strings.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PocztaDostepnosc, "Poczta", "dostępność modułu", ""));

            // GLS availability and letter deletion are added together here. The GLS manual-letter
            // entry and the two GLS settings entries follow at other points, five in all. The GLS
            // CZ, DE, Hungary, Romania and Slovakia entries have their own enum values and labels
            // and are never matched by these.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GlsDostepnosc, "GLS", "dostępność modułu", ""));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GlsUsuniecieListu, "GLS", "usunwanie listu", "Uprawnienie pozwalające na usuwanie listu z poziomu zakładki GLS"));

            // SUUS availability, the first of five SUUS entries. Deletion and the manual letter
            // come a little later, and the settings pair comes near the end.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SuusDostepnosc, "SUUS", "dostępność modułu", ""));

            // This is the only entry with the label "Inne źródło", and its description is empty.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.InneZrodloDostepnosc, "Inne źródło", "dostępność modułu", ""));

            // TBA availability. The only other TBA entries are the account and print settings pair
            // added near the end, three in all.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.TbaDostepnosc, "TBA", "dostępność modułu", ""));

            // FedEx availability, the first of five FedEx entries. Deletion, the manual letter and
            // the settings pair follow elsewhere.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.FedExDostepnosc, "FedEx", "dostępność modułu", ""));

            // Administration has four entries, all in this area: availability with an empty
            // description, then three entries about stored settings.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.AdministracjaDostepnosc, "Administracja", "dostępność modułu", ""));

            // Viewing archived settings, deleting a current setting and permanently deleting an
            // archived one are three separate values. Granting one gives nothing of the others
            // through this catalogue.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.AdministracjaUstawieniaArchiwalne, "Administracja", "Ustawienia archiwalne", "Uprawnienie pozwaljące na wyświetlenie archiwalnych ustawień zapisanych w bazie programu"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.AdministracjaUstawieniaUsuwanie, "Administracja", "Usuwanie ustawienia", "Uprawnienie pozwaljące na usunięcie ustawienia"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.AdministracjaUstawieniaUsuwanieArchiwalnego, "Administracja", "Usuwanie ustawienia archiwalnego", "Uprawnienie pozwaljące na trwałe usunięcie ustawienia archiwalnego "));

            // Kontrahenci and Asortyment each get a single availability entry with an empty
            // description. No further entries exist for either label.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KontrahenciDostepnosc, "Kontrahenci", "dostępność modułu", ""));

            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.AsortymentDostepnosc, "Asortyment", "dostępność modułu", ""));

            // Five entries under "Dostawy", all with empty descriptions: availability, add,
            // import, edit and delete. Delivery statuses are added further down under the singular
            // label "Dostawa", which is a separate string.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.DostawyDostepnosc, "Dostawy", "dostępność modułu", ""));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.DostawyDodanieNowej, "Dostawy", "dodawanie nowej dostawy", ""));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.DostawyImportNowej, "Dostawy", "Import dostawy", ""));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.DostawyEdycja, "Dostawy", "edycja istniejącej dostawy", ""));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.DostawyUsuwanie, "Dostawy", "usuwanie dostawy", ""));



            // The DPD manual-letter entry sits apart from DPD availability. Its position affects
            // only the order returned by Get(), not the lookups.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.DpdDodanieRecznego, "DPD", "dodanie listu ręcznego", "Uprawnienie pozwalające na uruchomienie formularza dodawania listu nie powiązanego z dokumentem"));


            // SUUS deletion and the SUUS manual letter come next. Blank lines separate them in the
            // source, but they are adjacent in the list.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SuusUsuwanieListu, "SUUS", "usuwanie listu", "Uprawnienie pozwalające na usunięcie listu przewozowego"));

            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SuusDodanieRecznego, "SUUS", "dodawanie listu ręcznego", "Uprawnienie pozwalające na dodawanie listu nie powiązanego z żadnym dokumentem"));


            // The GLS manual-letter entry, a separate value from the GLS availability and deletion
            // entries added earlier.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GlsDodanieRecznego, "GLS", "dodawanie listu ręcznego", "Uprawnienie pozwalające na uruchomienie okna dodawania listu nie powiązanego z żadnym dokumentem"));


            // Rhenus has only two entries, availability and manual letter. No deletion or settings
            // entries exist for this label.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.RhenusDostepnosc, "Rhenus", "dostępność", "Uprawnienie pozwalające na dostęp do modułu kureira RHENUS"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.RhenusDodanieRecznego, "Rhenus", "dodawanie list ręcznego", "Uprawnienie pozwalające na uruchomienie okna dodawania listu nie powiązanego z żadnym dokumentem"));



            // Manual letters for InPost Paczkomaty and for the postal module, each under the label
            // string its module's availability entry uses.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.InPostPaczkomatyDodanieRecznego, "InPost Paczkomaty", "dodawanie listu ręcznego", "Uprawnienie pozwalające na dodanie listu nie powiązanego z żadnym dokumentem"));

            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PocztaDodanieRecznego, "Poczta", "dodawanie listu ręcznego", "Uprawnienie pozwalające na dodanie listu przewozowego nie powiązanego z dokumentem"));

            // Two more "Historia" entries: adding a remark to the linked order and adding a status
            // to the shipment letter. They are distinct from the "Zlecenie" remark and status
            // values, so each screen is gated by its own value even where the action is similar.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.HistoriaDodanieUwagiDoZlecenia, "Historia", "dodawanie uwagi do zlecenia", "Uprawnienie pozwalające na dodanie uwagi do powiązanego z listem zlecenia"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.HistoriaDodanieStatusu, "Historia", "dodanie statusu", "Uprawnienie pozwalające na dodanie statusu do listu przewozowego"));


            // Delivery statuses use the singular label "Dostawa" and the same add, edit and delete
            // triad as order statuses. None of the three share an enum member with the "Dostawy"
            // entries.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.DostawaDodanieStatusu, "Dostawa", "dodanie statusu", "Uprawnienie pozwalające na dodanie nowego statusu do dostawy"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.DostawaEdycjaStatusu, "Dostawa", "edycja statusu", "Uprawnienie pozwalające na edycję istniejącego statusu"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.DostawaUsuniecieStatusu, "Dostawa", "usuwanie statusu", "Uprawnienie pozwalające na usunięcie istniejącego statusu"));


            // Six DHL24 entries are added together: availability, deletion, manual letter, and
            // settings for accounts, printing and returns. It is the only label in the catalogue
            // with a returns-settings entry.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.Dhl24Dostepnosc, "DHL24", "Dostępność", "Uprawnienie pozwalające na dostęp do zakładki DHL24"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.Dhl24UsuwanieListu, "DHL24", "Usunwanie listu", "Uprawnienie pozwalające na usuwanie listu z poziomu zakładki DHL24"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.Dhl24DodawanieRecznego, "DHL24", "Dodanie ręcznego", "Uprawnienie pozwalające na dodanie listu nie związanego z dokumentem"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.Dhl24UstawieniaKonta, "DHL24", "Ustawienia kont", "Uprawnienie pozwalające na dostęp do ustawień kont dostępowych"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.Dhl24UstawieniaWydruku, "DHL24", "Ustawienia wydruku", "Uprawnienie pozwalające na edycję ustawień wydruku"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.Dhl24UstawieniaZwrotu, "DHL24", "Ustawienia zwrotu", "Uprawnienie pozwalające na edycję ustawień zwrotu"));

            // Three GLS CZ entries are added here. Its two settings entries come later under the
            // label "GLS Czechy", a different string from "GLS CZ".
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GlsCzDostepnosc, "GLS CZ", "dostępność", "Uprawnienie pozwalające na dostęp do zakładki GLS CZ"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GlsCzUsuniecieListu, "GLS CZ", "usunwanie listu", "Uprawnienie pozwalające na usuwanie listu z poziomu zakładki GLS CZ"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GlsCzDodanieRecznego, "GLS CZ", "Dodanie ręcznego", "Uprawnienie pozwalające na dodawanie listu nie związanego z żadnym dokumentem dla kuriera GLS CZ"));

            // POLKURIER has five entries, all in this block: availability, deletion, manual
            // letter, account settings and print settings.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PolkurierDostepnosc, "POLKURIER", "dostępność", "Uprawnienie pozwalające na uruchomienie modulu Polkurier"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PolkurierUsuwanieListu, "POLKURIER", "Usuwanie listu", "Uprawnienie pozwalające na usunięcie listu w module Polkurier"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PolkurierDodanieRecznego, "POLKURIER", "Dodanie listu ręcznego", "Uprawnienie pozwalające na dodanie listu ręcznego w module Polkurier"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PolkurierUstawieniaKonta, "POLKURIER", "Ustawienia kont", "Uprawnienie pozwalające na edycję kont dostępowych w module Polkurier"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PolkurierUstawieniaWydruku, "POLKURIER", "Ustawienia wydruku", "Uprawnienie pozwalające na edycję ustawień wydruku w module Polkurier"));

            // Raben follows the same five-entry pattern as POLKURIER, in the same order.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.RabenDostepnosc, "Raben", "dostępność", "Uprawnienie pozwalające na uruchomienie modulu Raben"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.RabenUsuwanieListu, "Raben", "Usuwanie listu", "Uprawnienie pozwalające na usunięcie listu w module Raben"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.RabenDodanieRecznego, "Raben", "Dodanie listu ręcznego", "Uprawnienie pozwalające na dodanie listu ręcznego w module Raben"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.RabenUstawieniaKonta, "Raben", "Ustawienia kont", "Uprawnienie pozwalające na edycję kont dostępowych w module Raben"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.RabenUstawieniaWydruku, "Raben", "Ustawienia wydruku", "Uprawnienie pozwalające na edycję ustawień wydruku w module Raben"));

            // Five "Powiadomienia" entries. Two more with the same label, for editing and
            // previewing a message, are added later, and one more uses the uppercase
            // "POWIADOMIENIA".
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PowiadomieniaDostepnosc, "Powiadomienia", "dostępność", "Uprawnienie pozwalające na uruchomienie modulu powiadomień"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PowiadomieniaUsuwanie, "Powiadomienia", "usuwanie", "Uprawnienie pozwalające na usunięcie wygenerowanego powiadomienia"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PowiadomieniaKonfiguracja, "Powiadomienia", "konfiguracja", "Uprawnienie pozwalające nakonfigurację powiadomień"));
            // Single and collective sending are separate values here too. They are also distinct
            // from the per-document and collective notification entries of the Subiekt modules,
            // which have enum members of their own.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PowiadomieniaWyslanieReczne, "Powiadomienia", "wysyłka ręczna", "Uprawnienie pozwalające na wysłanie pojedynczego powiadomienia"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PowiadomieniaWyslanieZbiorcze, "Powiadomienia", "wysyłka zbiorcza", "Uprawnienie pozwalające na zbiorcze wysłanie powiadomień"));



            // Ten "Biblioteka" entries: availability, then add, edit and delete triads for
            // templates, documents and links, in that order.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.BibliotekaDostepnosc, "Biblioteka", "dostępność", "Uprawnienie pozwalajace na dostęp do bilbioteki dokumentów"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.BibliotekaDodanieWzorca, "Biblioteka", "dodanie wzorca", "Uprawnienie pozwalające na dodanie nowego wzorca"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.BibliotekaEdycjaWzorca, "Biblioteka", "edycja wzorca", "Uprawnienie pozwalające na edytowanie wzorców"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.BibliotekaUsuniecieWzorca, "Biblioteka", "usunięcie wzorca", "Uprawnienie pozwalające na usuwanie wzorców"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.BibliotekaDodanieDokumentu, "Biblioteka", "dodanie dokumentu", "Uprawnienie pozwalające na dodanie nowego dokumentu"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.BibliotekaEdycjaDokumentu, "Biblioteka", "edycja dokumentu", "Uprawnienie pozwalające na edycję dokumentów"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.BibliotekaUsuniecieDokumentu, "Biblioteka", "usunięcie dokumentu", "Uprawnienie pozwalające na usunięcie dokumentu"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.BibliotekaDodaniePowiazania, "Biblioteka", "dodanie powiązania", "Uprawnienie pozwalające na dodanie powiązania"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.BibliotekaEdycjaPowiazania, "Biblioteka", "edycja powiązania", "Uprawnienie pozwalające na edycję powiązania"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.BibliotekaUsunieciePowiazania, "Biblioteka", "usuwanie powiązania", "Uprawnienie pozwalające na usunięcie powiązania"));

            // Omnisell has four entries here: availability, deletion, manual letter and shipment
            // cancellation. Its account and print settings are added near the end under a
            // different module label. Lookups use only the enum value, so the label text never
            // affects which entry Get returns.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.OmnisellDostepnosc, "Omnisell", "dostępność", "Uprawnienie pozwalające na dostęp do modułu Omnisell"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.OmnisellUsuniecieListu, "Omnisell", "usuwanie listu", "Uprawnienie pozwalające na usunięcie listu z poziomu modułu Omnisell"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.OmnisellDodanieRecznego, "Omnisell", "dodanie ręcznego", "Uprawnienie pozwalające na dodanie listu w module Omnisell nie związanego z żadnym dokumentem"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.OmnisellAnulowaniePrzesylki, "Omnisell", "anulowanie przesyłki", "Uprawnienie pozwalające na anulowanie przesyłki w module Omnisell"));

            // Fourteen "KOMPLETACJA" entries follow, all in this block. Several come in pairs that
            // differ only in whether the item has a barcode, and each member of a pair is its own
            // enum value.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjeDostepnosc, "KOMPLETACJA", "dostępność", "Uprawnienie pozwalające na dostęp do okna kompletacji"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjeUsuwanieNadmiaru, "KOMPLETACJA", "usuwanie", "Uprawnienie pozwalające na usuwanie pozycji nadmiarowej kompletacji"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjeUsun1Nadmiar, "KOMPLETACJA", "usuwanie 1 nadmiaru", "Uprawnienie pozwalające na usunięcie jednej jednostki pozycji nadmiarowej"));
            // Saving the layout and editing the visible columns are separate values, so a role can
            // rearrange columns without being allowed to keep the result.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjeZapiszLayout, "KOMPLETACJA", "Zapisywanie wyglądu", "Uprawnienie pozwalające na zapisanie wyglądu zestawienia"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjeEdycjaKolumn, "KOMPLETACJA", "Edycja kolumn", "Uprawnienie pozwalające na edycję wyświetlanych kolumn na zestawieniu"));
            // Marking a whole item complete and adding one unit are each split into a
            // without-barcode entry and a with-barcode entry. A role may therefore be allowed the
            // button for one kind of item but not the other.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjeSkompletujGrupeBezEan, "KOMPLETACJA", "Mam wszystko - bez kodu kreskowego", "Uprawnienie pozwalające na oznaczenie całej pozycji, nie posiadającej kodu kreskowego, jako skompletowana za pomocą przycisku"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjeSkompletujGrupeZEan, "KOMPLETACJA", "Mam wszystko - z kodem kreskowym", "Uprawnienie pozwalające na oznaczenie całej pozycji, posiadającej kod kreskowy, jako skompletowana za pomocą przycisku"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjeDodaj1BezEan, "KOMPLETACJA", "Dodaj 1 - bez kodu kreskowego", "Uprawnienie pozwalające na dodanie jednej jednostki do pozycji nie posiadającej kodu kreskowego za pomocą przycisku"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjeDodaj1ZEan, "KOMPLETACJA", "Dodaj 1 - z kodem kreskowym", "Uprawnienie pozwalające na dodanie jednej jednostki do pozycji posiadającej kod kreskowy za pomocą przycisku"));
            // Changing the scanned quantity and completing everything at once are independent of
            // the per-item buttons above.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjeZmienIloscSkanowania, "KOMPLETACJA", "Zmień ilość skanowanych produktów", "Uprawnienie pozwalające na zmianę ilości skanowanych produktów "));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjeSkompletujWszystko, "KOMPLETACJA", "Skompletuj wszystko", "Uprawnienie pozwalające na skompletowanie wszystkich produktó na raz"));
            // Interrupting, abandoning and resetting the completeness check are three separate
            // values.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjePrzerwijj, "KOMPLETACJA", "Przerwij kompletację", "Uprawnienie pozwalające na przerwanie weryfikacji kompletności"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjePorzuc, "KOMPLETACJA", "Porzuć kompletację", "Uprawnienie pozwalające na porzucenie weryfikacji kompletności"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjeResetuj, "KOMPLETACJA", "Resetuj kompletację", "Uprawnienie pozwalające na reset weryfikacji kompletności"));

            // The second Wf-Mag entry, labelled "WF-Mag", added far from the availability entry.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WfMagInstalacjaOperacji, "WF-Mag", "instalacja operacji", "Uprawnienie pozwalające na zainstalowanie operacji dodatkowych do WAPRO Maga"));

            // Three more InPost Kurier entries: deletion, manual letter and manual e-commerce
            // letter. The last has its own value, so it can be granted without the general manual
            // letter.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.InPostKurierUsuwanieListu, "InPost Kurier", "usuwanie listu", "Uprawnienie pozwalające na usuwanie listu z poziomu zakładki INPOST"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.InPostKurierDodanieRecznego, "InPost Kurier", "dodawanie listu ręcznego", "Dodawanie listu nie powiązanego z dokumentem dla usług kurierskich InPost"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.InPostKurierDodanieECommerce, "InPost Kurier", "dodawanie ręcznego e-Commerce", "Uprawnienie pozwalające na dodanie nowego listu e-comerce"));

            // InPost Paczkomaty deletion, followed by Patron Service deletion and manual letter.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.InPostPaczkomatyUsuwanieListu, "InPost Paczkomaty", "usuwanie listu", "Uprawnienie pozwalające na usunięcie listu"));

            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PatronServiceUsuwanieListu, "Patron Service", "usuwanie list", "Uprawnienie pozwalające na usunięcie listu z zakładki PATRON SERVICE"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PatronServiceDodanieRecznego, "Patron Service", "dodanie ręcznego", "Uprawnienie pozwalające na dodanie nowego listu nie związanego z dokumentem"));


            // Postal letter deletion, still under the label "Poczta".
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PocztaUsuwanieListu, "Poczta", "usuwanie listu", "Uprawnienie pozwalające na usuwanie listu z zakładki POCZTA POLSKA"));


            // Reports get an availability entry plus nine level entries. Each level is a separate
            // enum value, numbered from 1 to 9 in both the enum names and the short labels.
            // Nothing in this class orders or nests them, so granting a higher level does not
            // grant a lower one through these lookups.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.RaportyDostep, "Raporty", "dostępność", "Uprawnienie pozwalające na otwieranie zakładki RAPORTY"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.RaportyPoziom01, "Raporty", "Poziom 1", "Uprawnienie pozwalające na uruchamianie raportów poziomu 1"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.RaportyPoziom02, "Raporty", "Poziom 2", "Uprawnienie pozwalające na uruchamianie raportów poziomu 2"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.RaportyPoziom03, "Raporty", "Poziom 3", "Uprawnienie pozwalające na uruchamianie raportów poziomu 3"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.RaportyPoziom04, "Raporty", "Poziom 4", "Uprawnienie pozwalające na uruchamianie raportów poziomu 4"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.RaportyPoziom05, "Raporty", "Poziom 5", "Uprawnienie pozwalające na uruchamianie raportów poziomu 5"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.RaportyPoziom06, "Raporty", "Poziom 6", "Uprawnienie pozwalające na uruchamianie raportów poziomu 6"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.RaportyPoziom07, "Raporty", "Poziom 7", "Uprawnienie pozwalające na uruchamianie raportów poziomu 7"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.RaportyPoziom08, "Raporty", "Poziom 8", "Uprawnienie pozwalające na uruchamianie raportów poziomu 8"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.RaportyPoziom09, "Raporty", "Poziom 9", "Uprawnienie pozwalające na uruchamianie raportów poziomu 9"));


            // DPD deletion, appended after the report levels.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.DpdUsuwanieListu, "DPD", "usuwanie listu", "Uprawnienie pozwalające na usunięcie listu z zakładki DPD"));


            // Deleting a postal batch is a separate value from deleting a single postal letter.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PocztaUsuwanieZbioru, "Poczta", "usuwanie zbioru", "Uprawnienie pozwalające na usunięcie zbioru w zakładce POCZTA POLSKA"));

            // FedEx deletion and manual letter.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.FedExUsuwanieListu, "FedEx", "usuwanie listu", "Uprawnienie pozwalające na usunięcie listu z zakładki FedEx"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.FedExDodanieRecznego, "FedEx", "dodanie ręcznego", "Uprawnienie pozwalające na dodanie listu nie związanego z dokumentem"));


            // Three more "Raporty" entries, for editing, deleting and defining a report. They are
            // appended after other modules rather than next to the report levels.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.RaportyEdycjaRaportu, "Raporty", "edycja raportu", "Uprawnienie pozwalające na edytowanie raportu"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.RaportyUsuwanieRaportu, "Raporty", "usuwanie raportu", "Uprawnienie pozwalające na usuwanie raportu"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.RaportyDodanieNowego, "Raporty", "dodanie nowego", "Uprawnienie pozwalające na zdefiniowanie nowego raportu"));

            // PEKAES gets availability, manual letter and deletion here. Its settings pair is
            // added near the end under the label "Pekaes", a different string.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PekaesDostepnosc, "PEKAES", "dostępność", "Uprawnienie pozwalające na dostęp do modułu kuriera PEKAES"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PekaesDodanieRecznego, "PEKAES", "dodanie ręcznego", "Uprawnienie pozwalające na dodanie listu ręcznego (nie związanego z dokumentem) dla kuriera PEKAES"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PekaesUsuwanieListu, "PEKAES", "usuwanie listu", "Uprawnienie pozwalające na na usuwanie listu przewozowego z poziomu modułu PEKAES"));

            // Apaczka has five entries in one block, including its account and print settings.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.ApaczkaDostepnosc, "Apaczka", "Dostępność modułu", "Uprawnienie pozwaaljace na dostęp do modułu brokera APACZKA"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.ApaczkaUsuwanieListu, "Apaczka", "usuwanie listu", "Uprawnienie pozwalające na usuwanie listu z poziomu modulu APACZKA"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.ApaczkaDodanieRecznego, "Apaczka", "Dodanie ręcznego", "Uprawnienie pozwalajace na dodanie listu ręcznego dla brokera APACZKA"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.ApaczkaUstawieniaKonta, "Apaczka", "Ustawienia kont", "Uprawnienie pozwalające na edycję kont dostępowych"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.ApaczkaUstawieniaWydruku, "Apaczka", "Ustawienia wydruku", "Uprawnienie pozwalające na edycję ustawień wydruku"));

            // GEIS gets three entries here, and its settings pair comes later.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GeisDostepnosc, "GEIS", "Dostępność modułu", "Uprawnienie pozwaaljace na dostęp do modułu brokera GEIS"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GeisUsuwanieListu, "GEIS", "usuwanie listu", "Uprawnienie pozwalające na usuwanie listu z poziomu modulu GEIS"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GeisDodanieRecznego, "GEIS", "dodanie ręczengo", "Uprawnienie pozwalajace na dodanie listu ręcznego dla brokera GEIS"));

            // Delta Kurier has three entries and no settings entries.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.DeltaKurierDostepnosc, "Delta Kurier", "Dostępność modułu", "Uprawnienie pozwaaljace na dostęp do modułu DELTA KURIER"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.DeltaKurierUsuwanieListu, "Delta Kurier", "usuwanie listu", "Uprawnienie pozwalające na usuwanie listu z poziomu modulu DELTA KURIER"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.DeltaKurierDodanieRecznego, "Delta Kurier", "dodanie ręczengo", "Uprawnienie pozwalajace na dodanie listu ręcznego dla brokera DELTA KURIER"));

            // Inny przewoźnik has four entries. Besides availability, deletion and manual letter,
            // it has an entry for editing a saved letter, which no other label in the catalogue
            // has.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.InnyPrzewoznikDostepnosc, "Inny przewoźnik", "Dostępność modułu", "Uprawnienie pozwaaljace na dostęp do modułu INNY PRZEWOŹNIK"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.InnyPrzewoznikUsuwanieListu, "Inny przewoźnik", "usuwanie listu", "Uprawnienie pozwalające na usuwanie listu z poziomu modulu INNY PRZEWOŹNIK"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.InnyPrzewoznikDodanieRecznego, "Inny przewoźnik", "dodanie ręczengo", "Uprawnienie pozwalajace na dodanie listu ręcznego w module INNY PRZEWOŹNIK"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.InnyPrzewoznikEdycjaListu, "Inny przewoźnik", "edycja listu", "Uprawnienie pozwalające na edycję zapisanego listu w module INNY PRZEWOŹNIK"));

            // Editing a message before sending and previewing a message are added to the
            // "Powiadomienia" label long after its first five entries.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PowiadomieniaEdycja, "Powiadomienia", "edycja", "Uprawnienie pozwalające na edycję wiadomości powiadomienia przed jego wysłaniem"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PowiadomieniaPodglad, "Powiadomienia", "podgląd", "Uprawnienie pozwalające na podgląd wiadomości powiadomienia"));


            // Five entries under "Pobrania" for settling cash-on-delivery payments: availability,
            // file import, browsing, manual payment and deletion. A collective-deletion entry with
            // the same label is added later.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.RozliczaniePobranDostepnosc, "Pobrania", "dostępność", "Uprawnienie do modułu rozliczania pobrań"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.RozliczaniaPobranImportPliku, "Pobrania", "import pliku", "Uprawnienie pozwalające na import pliku z wpłatami zwrotu pobrania w module rozliczania pobrań"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.RozliczeniaPobranPrzegladanieWplat, "Pobrania", "przeglądanie wpłat", "Uprawnienie pozwalające na przeglądanie listy zarejestrowanych wpłat"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.RozliczeniaPobranRecznaWplata, "Pobrania", "wpłata ręczna", "Uprawnienie pozwalające na ręczne zarejestrowanie wpłaty ze zwrotem pobrania"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.RozliczeniaPobranUsuwanieWplaty, "Pobrania", "usuwanie wpłaty", "Uprawnienie pozwalające na usunięcie zarejestrowanej wpłaty"));
            // Manual payment registration from history carries the label "Historia" although it
            // sits in the payments block. It is a distinct value from the manual-payment entry
            // just above.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.HistoriaRecznaRejestracjiWplatyPobrania, "Historia", "dodanie wpłaty", "Uprawnienie pozwalające na ręczne dodanie wpłaty ze zwrotem pobrania do wybranego listu przewozowego"));

            // Świat Przesyłek gets availability, manual letter and deletion here. The label is
            // uppercase on the first two entries and mixed case on the third, and the later
            // settings pair uses mixed case.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SwiatPrzesylekDostepnosc, "ŚWIAT PRZESYŁEK", "dostępność", "Uprawnienie do modułu pośrednika - Świat Przesyłek"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SwiatPrzesylekListReczny, "ŚWIAT PRZESYŁEK", "list ręczny", "Uprawnienie pozwalające na wprowadzenie listu nie związanego z żadnym dokumentem"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SwiatPrzesylekUsuwanieListu, "Świat Przesyłek", "usuwanie listu", "Uprawnienie pozwalające na usunięcie listu z poziomu modulu ŚWIAT PRZESYŁEK"));
            // A notifications entry with the uppercase label "POWIADOMIENIA", placed between
            // carrier blocks. It covers adding and editing the custom fields used in
            // notifications.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PowiadomieniaEdycjaPolWlasnych, "POWIADOMIENIA", "zarządzanie polami własnymi", "Uprawnienie pozwala na dodawanie i edycję pól własnych używanych w powiadomieniach"));

            // Five DHL ParcelShop entries. The two settings entries write the label as "DHL Parcel
            // Shop", with a space.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.DhlParcelShopDostepnosc, "DHL ParcelShop", "Dostępność", "Uprawnienie pozwalające na dostęp do modułu DHL PARCELSHOP"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.DhlParcelShopDUsuwanieListu, "DHL ParcelShop", "Usuwanie listu", "Uprawnienie pozwalające na usunięcie listu z poziomu modulu DHL PARCELSHOP"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.DhlParcelShopDDodawanieRecznego, "DHL ParcelShop", "List ręczny", "Uprawnienie pozwalające na dodawanie listu ręcznego w module DHL PARCELSHOP"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.DhlParcelShopUstawieniaWydruku, "DHL Parcel Shop", "Ustawienia wydruku", "Uprawnienie pozwalające na edycję ustawień wydruku"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.DhlParcelShopUstawieniaKonta, "DHL Parcel Shop", "Ustawienia kont", "Uprawnienie pozwalające na edycję kont dostępowych"));

            // Seven ALLEGRO entries: availability, single and collective transaction deletion,
            // synchronisation, passing letter numbers, and single and collective order-status
            // changes. Three more entries for the transfer log are added later under the
            // mixed-case label "Allegro".
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.AllegroTransakcjeDostepnosc, "ALLEGRO", "dostępność", "Uprawnienie pozwalające na dostęp do modułu ALLEGRO"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.AllegroUsuwanieTransakcji, "ALLEGRO", "usuwanie transakcji", "Uprawnienie pozwalające na usunięcie zapisanej transakcji allegro"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.AllegroZbiorczeUsuwanieTransakcji, "ALLEGRO", "Zbiorcze usuwanie transakcji", "Uprawnienie pozwalające na zbiorcze usunięcie zapisanych transakcji"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.AllegroSynchronizacjaTransakcji, "ALLEGRO", "synchronizacja transakcji", "Uprawnienie pozwalające na pobieranie nowych zdarzeń i transakcji z serwisu Allegro.pl"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.AllegroPrzekazanieLpDoAllegro, "ALLEGRO", "przekazanie numeru listu", "Uprawnienie pozwalające na ręczne uruchomienie przekazywania numerów przygotowanych listów do serwisu Allegro.pl"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.AllegroZmianaStatusuZamowienia, "ALLEGRO", "Zmiana statusu wybranego zamówienia", "Uprawnienie pozwalające na zmianę statusu wybranego zamówienia"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.AllegroZbiorczaZmianaStatusuZamowien, "ALLEGRO", "Zmiana statusu wybranych zamówień", "Uprawnienie pozwalające na zbiorczą zmianę statusów zamówień"));

            // Three entries under "INPOST SHPX". The settings pair later uses "InPost ShipX"
            // instead.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.InPostShipXDostepnosc, "INPOST SHPX", "dostępność", "Uprawnienie pozwalające na dostęp do modułu InPost ShipX"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.InPostShipXUsuwanieListu, "INPOST SHPX", "usunięcie listu", "Uprawienie pozwalające na usunięcie listu w module InPost ShipX"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.InPostShipXDodanieRecznego, "INPOST SHPX", "dodanie ręcznego", "Uprawnienie pozwalające na dodanie listu ręcznego nie powiązanego z dokumentem w module InPost ShipX"));

            // Six more Subiekt GT entries join the availability entry added near the start, giving
            // seven for this label.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektGtUstawienia, "Subiekt GT", "ustawienia", "Uprawnienie pozwalające na dostęp do panelu ustawień w module dla Subiekta GT"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektGtZapisywanieWygladuTabeli, "Subiekt GT", "zapisywanie wyglądu tabeli", "Uprawnienie pozwalające na zapisanie wyglądu tabeli z dokumentami pobranymi z Subiekta GT"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektGtUkrywaniePokazywanieKolumnWTabeli, "Subiekt GT", "pokazywanie kolumn", "Uprawnienie pozwalające na pokazywanie i ukrywanie kolumn w tabeli z dokumentami pobranymi z Subiekta GT"));
            // Collective processing and the two notification entries for Subiekt GT are distinct
            // from the similarly named Subiekt nexo entries, since each has its own enum member.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektGtRealizacjaZbiorcza, "Subiekt GT", "Realizacja zbiorcza", "Uprawnienie pozwalające na uruchomienie realizacji wielu dokumentów za jednym razem"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektGtPowiadomienieDoDokumentu, "Subiekt GT", "Wysłanie powiadomienia", "Uprawnienie pozwalające na wysłanie powiadomienia do dokumentu"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektGtPowiadomienieDoDokumentuZbiorcze, "Subiekt GT", "Wysłanie powiadomienia zbiorczo", "Uprawnienie pozwalające na wysłanie powiadomienia do wielu dokumentów jednocześnie"));

            // Sky Logistic gets three entries here, and its settings pair comes later.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SkyLogisticDostepnosc, "Sky Logistic", "dostępność", "Uprawnienie pozwalające na dostęp do modułu SKY LOGISTIC"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SkyLogisticUsuwanieListu, "Sky Logistic", "usuwanie listu", "Uprawnienie pozwalające na usunięcie listu z poziomu zakładki SKY LOGISTIC"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SkyLogisticDodawanieRecznego, "Sky Logistic", "list ręczny", "Uprawnienie pozwalające na dodanie listu ręcznego w zakładce SKY LOGISTIC"));

            // These are the first thirteen "Subiekt GT Magazyn" entries, whose enum names start
            // with KompletacjaZMagazynu. Three later blocks add more under this label, some with
            // enum names starting SubiektGtMagazyn. The label is what they share, and in all it
            // covers thirty-one entries.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjaZMagazynuDostepnosc, "Subiekt GT Magazyn", "Dostępność", "Uprawnienie pozwalające na dostęp do modułu kompletacji z magazynu"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjaZMagazynuPrzygotowanieRaportu, "Subiekt GT Magazyn", "Przygotowanie raportu", "Uprawnienie pozwalające na przygotowanie raportu kompletacji z magazynu w module MAGAZYN"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjaZMagazynuZapisLayoutu, "Subiekt GT Magazyn", "zapis wyglądu zestawień", "Uprawnienie pozwalające na zapisanie wyglądu tabel z dokumentami/pozycjami"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjaZMagazynuPobranieDokumentow, "Subiekt GT Magazyn", "Pobranie dokumentów", "Uprawnienie pozwalające na pobranie dokumentów do kompletacji w module MAGAZYN"));
            // Assigning an operator to a position is its own value, separate from fetching
            // documents and preparing the report, so each step of the warehouse flow can be
            // granted separately.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjaZMagazynuPrzypisanieUzytkownika, "Subiekt GT Magazyn", "Przypisanie operatora", "Uprawnienie pozwalające na przypisanie operatora do kompletowanej pozycji w module MAGAZYN"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjaZMagazynuUstawieniaWydrukuListyMagazynowej, "Subiekt GT Magazyn", "Ustawienia wydruku listy magazynowej", "Uprawienie pozwalające na edycję ustawień wydruku listy magazynowej"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjaZMagazynuUstawieniaPodjecia, "Subiekt GT Magazyn", "Ustawienia podjęcia", "uprawnienie pozwalające na edycję ustawień podejmowania dokumentów"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjaZMagazynuPodjecieDokumentow, "Subiekt GT Magazyn", "Podjęcie dokumentów", "Uprawnienie pozwalające na podejmowanie zbiorcze dokumentów"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjaZMagazynuWydrukRaportuWlasnegoZPanelu, "Subiekt GT Magazyn", "Wydruk testowego raportu własnego", "Uprawnienie pozwalające na wydruk testowego raportu własnego z panelu głównego modułu"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjaZMagazynuUstawieniaOperacji, "Subiekt GT Magazyn", "Ustawienia operacji", "Ustawienie pozwalające na edycję ustawień operacji wykonywanych po zmianie stanu dokumentu"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjaZMagazynuUstawieniaAkcjiPoSkanowaniu, "Subiekt GT Magazyn", "Ustawienia akcji po skanowaniu", "Uprawnienie pozwalające na edycję ustawień akcji po skanowaniu nuermu dokumentu lub numeru listy magazynowej"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjaZMagazynuUstawieniaWidocznosci, "Subiekt GT Magazyn", "Ustawienia widoczności", "Uprawnienie pozwalające na edycję ustawień widoczności w module magazynu"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjaZMagazynuUstawieniaMiejsca, "Subiekt GT Magazyn", "Ustawienia miejsca magazynowego", "Uprawnienie pozwalające na dostęp do konfiguracji pobierania miejsca magazynowego"));

            // Five "SUBIEKT GT POBRANIA" entries: availability, then four ways of settling
            // receivables: fully settled, partly settled, not settled, and collectively.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektGtPobraniaDostepneosc, "SUBIEKT GT POBRANIA", "dostępność modułu", "Uprawnienie pozwaljące na dostęp do modułu rozliczania pobrań w Subiekcie GT"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektGtPobraniaRozliczenieRozliczonejCalkowicie, "SUBIEKT GT POBRANIA", "rozliczanie rozliczonych", "Uprawnienie pozwalające na rozliczanie rozrachunków dla których rozliczono pobranie w PP2 na pełną kwotę"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektGtPobraniaRozliczenieRozliczonejCzesciowo, "SUBIEKT GT POBRANIA", "rozliczanie częściowe", "Uprawnienie pozwalające na rozliczanie rozrachunków dla których dla których istnieje rozliczenie w PP2 ale na niepełną kwotę"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektGtPobraniaRozliczenieNieRozliczonej, "SUBIEKT GT POBRANIA", "rozliczanie nie rozliczonych", "Uprawnienie pozwalające na rozliczanie rozrachunków dla których dla których nie ma listu lub rozliczenia pobrania w PP2"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektGtPobraniaRozliczenieZbiorcze, "SUBIEKT GT POBRANIA", "rozliczanie nie zbiorcze", "Uprawnienie pozwalające na zbiorcze rozliczanie rozrachunków"));

            // Settling a payment from history, under the uppercase label "HISTORIA".
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.RozliczeniaPobranZHistorii, "HISTORIA", "rozliczenie pobrania", "Uprawnienie pozwalające na rozliczenie pobrania z poziomu zakładki HISTORIA"));

            // Downloading postal branches, under the label "Poczta Polska".
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PocztaPobieraniePlacowek, "Poczta Polska", "pobieranie placówek pocztowych", "Uprawnienie pozwalające na pobranie placówek pocztowych Poczty Polskiej"));

            // Three Allegro entries for the transfer log: viewing it, resending one number, and
            // resending many.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.AllegroWyswietlenieLoguPrzekazanychListow, "Allegro", "log przekazanych listów", "Uprawnienie pozwalające na wyświetlenie logu przekazanych numerów listów do serwisu Allegro.pl"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.AllegroPonownePrzekazanieListu, "Allegro", "ponowne przekazanie nuemru listu z logu", "Uprawnienie pozwalające na ponowne przekazanie numeru listu z poziomu logu przekazanych numerów"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.AllegroPonownePrzekazanieListuZbiorczo, "Allegro", "zbiorcze ponowne przekazanie nuemru listu z logu", "Uprawnienie pozwalające na ponowne przekazanie wielu numerów listów z poziomu logu przekazanych numerów"));

            // EUROHERMES gets three entries here. The settings pair later uses "Eurohermes".
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.EurohermesDostepnosc, "EUROHERMES", "dostępność", "Uprawnienie pozwalające na dostęp do modułu EUROHERMES"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.EurohermesUsuwanieListu, "EUROHERMES", "usuwanie listu", "Uprawnienie pozwalające na usuwanie listu w module EUROHERMES"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.EurohermesDodawanieRecznego, "EUROHERMES", "list ręczny", "Uprawnienie pozwalające na dodawanie listu ręcznego w module EUROHERMES"));

            // Collective deletion of payments joins the "Pobrania" label. It is followed by an
            // uppercase "HISTORIA" entry for the settings that control saving labels and logs.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.RozliczeniaPobranZbiorczeUsuwanieWplat, "Pobrania", "zbiorcze usuwanie wpłat", "Uprawnienie pozwalające na zbiorcze usuwanie zaznaczonych wpłat w module rozliczania pobrań"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.HistoriaEdycjaZapisywaniaPlikow, "HISTORIA", "Zmiana ustawień zapisywania etykiet i logu", "Uprawnienie pozwalające na zmianę ustawień zapisywania pliku etykiet w bazie PP, oraz pliku z logiem tworzenia listu w bazie PP"));

            // Six more "Subiekt GT Magazyn" entries. They cover deleting and changing completion
            // states for documents and positions, singly and collectively, plus access to
            // settings.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjaZMagazynuUsuwanieStanuDokumentu, "Subiekt GT Magazyn", "usuwanie stanu dokumentu", "Uprawnienie pozwalające na usunięcie stanu kompletacji wybranego dokumentu w module MAGAZYN"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjaZMagazynuUsuwanieStanuDokumentow, "Subiekt GT Magazyn", "ziorcze usuwanie stanu dokumentów", "Uprawnienie pozwalające na usunięcie stanu kompletacji wielu wybranych dokumentu w module MAGAZYN"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjaZMagazynuZmianaStanuDokumentu, "Subiekt GT Magazyn", "zmiana stanu dokumentu", "Uprawnienie pozwalające na zmianę stanu kompletacji wybranego dokumentu w module MAGAZYN"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjaZMagazynuZmianaStanuPozycji, "Subiekt GT Magazyn", "zmiana stanu pozycji", "Uprawnienie pozwalające na zmianę stanu kompletacji wybranej pozycji dokumentu w module MAGAZYN"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjaZMagazynuZbiorczaZmianaStanu, "Subiekt GT Magazyn", "zbiorcza zmiana stanu dokumentów", "Uprawnienie pozwalające na zmianę stanu kompletacji wielu wybranych dokumentów w module MAGAZYN"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjaZMagazynuDostepnoscUstawien, "Subiekt GT Magazyn", "dostęp do ustawień", "Uprawnienie pozwalające na ustawień w module MAGAZYN"));

            // Four "HISTORIA" entries for viewing and deleting saved labels and logs. Viewing and
            // deleting are separate values, so a role may see a log without being able to remove
            // it.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.HistoriaPodlagZapisanychEtykiet, "HISTORIA", "Podgląd zapisanych etykiet", "Uprawnienie pozwalające na podgląd zapisanych w bazie PP etykiet do danego listu"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.HistoriaPodlagLogu, "HISTORIA", "Podgląd logu", "Uprawnienie pozwalające na podgląd logu tworzenia listu zapisanego w PP"));

            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.HistoriaUsuwanieLogu, "HISTORIA", "ręczne usuwanie logu", "Uprawnienie pozwalające na ręczne usunięcie logu zapisanego do wybranego listu"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.HistoriaUsuwanieEtykiety, "HISTORIA", "ręczne usuwanie zapisanej etykiety", "Uprawnienie pozwalające na ręczne usunięcie etykiety zapisanej do wybranego listu"));

            // Five "Subiekt GT Magazyn" entries for print definitions: access, import, deletion,
            // export and replacement.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjaZMagazynuRaporty, "Subiekt GT Magazyn", "dostęp do definicji wydruków", "Uprawnienie pozwalające na dostęp do ustawień definicji wydruków list magazynowych"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjaZMagazynuRaportyImport, "Subiekt GT Magazyn", "import definicji wydruku", "Uprawnienie pozwalające na import nowej definicji wydruku"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjaZMagazynuRaportyUsuniecie, "Subiekt GT Magazyn", "usunięcie definicji wydruku", "Uprawnienie pozwalające na usunięcie istneijącej definicji raportu"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjaZMagazynuRaportyEksport, "Subiekt GT Magazyn", "eksport definicji wydruku", "Uprawnienie pozwalające na eksport istneijącej definicji raportu"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.KompletacjaZMagazynuRaportyEkZastapienie, "Subiekt GT Magazyn", "zastąpienie definicji wydruku", "Uprawnienie pozwalające na zastąpienie istneijącej definicji raportu"));

            // Seven settings entries for "Subiekt GT Magazyn" whose enum names start with
            // SubiektGtMagazyn. They cover connection, Sfera, fetched documents and goods,
            // prioritisation, actions after a state change, and taken documents.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektGtMagazynUstawieniaPolaczenia, "Subiekt GT Magazyn", "Ustawienia połączenia", "Uprawnienie pozwalające na modyfikację połączenia do bazy Subietka GT w module Magazynu"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektGtMagazynUstawieniaSfery, "Subiekt GT Magazyn", "Ustawienia Sfery", "Uprawienie pozwalające na edycję danych dostępowych do Sfery w module Magazynu"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektGtMagazynUstawieniaPobieranychDokumentow, "Subiekt GT Magazyn", "Ustawienia pobieranych dokumentów", "Uprawnienie pozwalające na edycję ustawień pobierania dokumentów do modułu Magazynu"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektGtMagazynUstawieniaPobieranychTowarow, "Subiekt GT Magazyn", "Ustawienia pobierania towarów", "Uprawnienie pozwalające na edycję ustawień pobierania towarów do modułu Magazynu"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektGtMagazynUstawieniaPriorytetyzacji, "Subiekt GT Magazyn", "Ustawienia priorytetyzacji", "Uprawnienie pozwalające na edycję ustawień priorytetyzacji dokumentów pobieranych w module Magazynu"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektGtMagazynUstawieniaAkcjiPoZmianieStanu, "Subiekt GT Magazyn", "Ustawienia akcji po zmianie stanu", "Uprawnienie pozwalające na edycję akcji wykonywanych na dokumencie po zmianie stanu dokumentu w moduel Magazynu"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektGtMagazynUstawieniaPodejmowanychDokumentow, "Subiekt GT Magazyn", "Ustawienia podejmowanych dokumentów", "Uprawnienie pozwalające na edycję ustawień podejmowanych dokumentów"));

            // From here a run of settings pairs is appended for carriers introduced earlier. In
            // each pair the account entry comes first and the print entry second, so those modules
            // have entries split between their first block and this run.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.DpdUstawieniaKonta, "DPD", "Ustawienia kont", "Uprawnienie pozwalające na edycję kont dostępowych"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.DpdUstawieniaWydruku, "DPD", "Ustawienia wydruku", "Uprawnienie pozwalające na edycję ustawień wydruku"));

            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PatronServiceUstawieniaKonta, "Patron Service", "Ustawienia kont", "Uprawnienie pozwalające na edycję kont dostępowych"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PatronServiceUstawieniaWydruku, "Patron Service", "Ustawienia wydruku", "Uprawnienie pozwalające na edycję ustawień wydruku"));

            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.InPostKurierUstawieniaKonta, "InPost Kurier", "Ustawienia kont", "Uprawnienie pozwalające na edycję kont dostępowych"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.InPostKurierUstawieniaWydruku, "InPost Kurier", "Ustawienia wydruku", "Uprawnienie pozwalające na edycję ustawień wydruku"));

            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.InPostPaczkomatyUstawieniaKonta, "InPost Paczkomaty", "Ustawienia kont", "Uprawnienie pozwalające na edycję kont dostępowych"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.InPostPaczkomatyUstawieniaWydruku, "InPost Paczkomaty", "Ustawienia wydruku", "Uprawnienie pozwalające na edycję ustawień wydruku"));


            // The postal settings pair is followed by batch closing, the third "Poczta Polska"
            // entry in this group.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PocztaUstawieniaKonta, "Poczta Polska", "Ustawienia kont", "Uprawnienie pozwalające na edycję kont dostępowych"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PocztaUstawieniaWydruku, "Poczta Polska", "Ustawienia wydruku", "Uprawnienie pozwalające na edycję ustawień wydruku"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PocztaZamykanieZbioru, "Poczta Polska", "Zamykanie zbioru", "Uprawnienie pozwalające na zamknięcie zbioru"));


            // Paczka w RUCH has six entries in one block: availability, deletion, manual letter,
            // both settings and location download. The label is written "Paczka w RUCH" on the
            // first three and "Paczka w Ruch" on the rest.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PWRDostepnosc, "Paczka w RUCH", "dostępność modułu", ""));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PWRUsuwanieListu, "Paczka w RUCH", "usuwanie listu", "Uprawnienie pozwalające na usunięcie listu z poziomu zakładki PACZKA W RUCH"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PWRDodanieRecznego, "Paczka w RUCH", "dodanie ręcznego", "Uprawnienie pozwalające na dodawanie listu ręcznego nie związanego z dokumentem"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PWRUstawieniaKonta, "Paczka w Ruch", "Ustawienia kont", "Uprawnienie pozwalające na edycję kont dostępowych"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PWRUstawieniaWydruku, "Paczka w Ruch", "Ustawienia wydruku", "Uprawnienie pozwalające na edycję ustawień wydruku"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PWRPobieranieLokalizacji, "Paczka w Ruch", "Pobieranie lokalizacji", "Uprawnienie pozwalające na pobranie lokalizacji RUCH"));


            // Settings pairs for GLS, SUUS, TBA and FedEx, each under the label its earlier
            // entries use.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GlsUstawieniaKonta, "GLS", "Ustawienia kont", "Uprawnienie pozwalające na edycję kont dostępowych"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GlsUstawieniaWydruku, "GLS", "Ustawienia wydruku", "Uprawnienie pozwalające na edycję ustawień wydruku"));

            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SuusUstawieniaKonta, "SUUS", "Ustawienia kont", "Uprawnienie pozwalające na edycję kont dostępowych"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SuusUstawieniaWydruku, "SUUS", "Ustawienia wydruku", "Uprawnienie pozwalające na edycję ustawień wydruku"));

            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.TbaUstawieniaKonta, "TBA", "Ustawienia kont", "Uprawnienie pozwalające na edycję kont dostępowych"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.TbaUstawieniaWydruku, "TBA", "Ustawienia wydruku", "Uprawnienie pozwalające na edycję ustawień wydruku"));

            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.FedExUstawieniaKonta, "FedEx", "Ustawienia kont", "Uprawnienie pozwalające na edycję kont dostępowych"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.FedExUstawieniaWydruku, "FedEx", "Ustawienia wydruku", "Uprawnienie pozwalające na edycję ustawień wydruku"));

            // The GLS CZ settings pair, labelled "GLS Czechy".
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GlsCzUstawieniaKonta, "GLS Czechy", "Ustawienia kont", "Uprawnienie pozwalające na edycję kont dostępowych"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GlsCzUstawieniaWydruku, "GLS Czechy", "Ustawienia wydruku", "Uprawnienie pozwalające na edycję ustawień wydruku"));

            // The Omnisell account and print settings pair carries the label "Paketo 24". Because
            // Get matches only on Id, these entries are still returned when asked for by their
            // Omnisell enum values.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.OmnisellUstawieniaKonta, "Paketo 24", "Ustawienia kont", "Uprawnienie pozwalające na edycję kont dostępowych"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.OmnisellUstawieniaWydruku, "Paketo 24", "Ustawienia wydruku", "Uprawnienie pozwalające na edycję ustawień wydruku"));

            // The Pekaes settings pair.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PekaesUstawieniaKonta, "Pekaes", "Ustawienia kont", "Uprawnienie pozwalające na edycję kont dostępowych"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PekaesUstawieniaWydruku, "Pekaes", "Ustawienia wydruku", "Uprawnienie pozwalające na edycję ustawień wydruku"));

            // UPS has six entries in one block: availability, deletion, manual letter, both
            // settings, and the services allowed on an access account. That last entry is the only
            // one of its kind in the catalogue.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.UpsDostepnosc, "UPS", "Dostępność modułu", "Uprawnienie pozwaaljace na dostęp do modułu kuriera UPS"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.UpsUsuwanieListu, "UPS", "usuwanie listu", "Uprawnienie pozwalające na usuwanie listu z poziomu modulu UPS"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.UpsDodanieRecznego, "UPS", "dodanie ręczengo", "Uprawnienie pozwalajace na dodanie listu ręcznego dla kureira UPS"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.UpsUstawieniaKonta, "UPS", "Ustawienia kont", "Uprawnienie pozwalające na edycję kont dostępowych"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.UpsUstawieniaWydruku, "UPS", "Ustawienia wydruku", "Uprawnienie pozwalające na edycję ustawień wydruku"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.UpsUstawieniaDozwolonychUslug, "UPS", "Dozwolone usługi", "Uprawnienie pozwalające na edycję dozwolonych uslug w ramach konta dostępowego"));

            // Settings pairs for GEIS and Świat Przesyłek follow one after another.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GeisUstawieniaKonta, "GEIS", "Ustawienia kont", "Uprawnienie pozwalające na edycję kont dostępowych"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GeisUstawieniaWydruku, "GEIS", "Ustawienia wydruku", "Uprawnienie pozwalające na edycję ustawień wydruku"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SwiatPrzesylekUstawieniaKonta, "Świat Przesyłek", "Ustawienia kont", "Uprawnienie pozwalające na edycję kont dostępowych"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SwiatPrzesylekUstawieniaWydruku, "Świat Przesyłek", "Ustawienia wydruku", "Uprawnienie pozwalające na edycję ustawień wydruku"));


            // Settings pairs for InPost ShipX, Sky Logistic and Eurohermes close the run.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.InPostShipXUstawieniaKonta, "InPost ShipX", "Ustawienia kont", "Uprawnienie pozwalające na edycję kont dostępowych"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.InPostShipXUstawieniaWydruku, "InPost ShipX", "Ustawienia wydruku", "Uprawnienie pozwalające na edycję ustawień wydruku"));

            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SkyLogisticUstawieniaKonta, "Sky Logistic", "Ustawienia kont", "Uprawnienie pozwalające na edycję kont dostępowych"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SkyLogisticUstawieniaWydruku, "Sky Logistic", "Ustawienia wydruku", "Uprawnienie pozwalające na edycję ustawień wydruku"));

            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.EurohermesUstawieniaKonta, "Eurohermes", "Ustawienia kont", "Uprawnienie pozwalające na edycję kont dostępowych"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.EurohermesUstawieniaWydruku, "Eurohermes", "Ustawienia wydruku", "Uprawnienie pozwalające na edycję ustawień wydruku"));

            // JAS FBG has five entries in one block, with its settings pair kept alongside the
            // other entries instead of in the earlier run.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.JasDostepnosc, "JAS FBG", "Dostępność", "Uprawnienie pozwalające na dostęp do modułu JAS FGB"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.JasUsuwanieListu, "JAS FBG", "Usuwanie listu", "Uprawnienie pozwalające na usunięcie listu z poziomu modułu JAS FBG"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.JasDodawanieRecznego, "JAS FBG", "Dodanie listu ręcznego", "Uprawnienie pozwalające na dodanie nowego listu bezpośrednio z poziomu modułu JAS FBG"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.JasUstawieniaKonta, "JAS FBG", "Ustawienia kont", "Uprawnienie pozwalające na zarządzanie kontami dostępowymi w module JAS FBG"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.JasUstawieniaWydruku, "JAS FBG", "Ustawienia wydruku", "Uprawnienie pozwalające na dostęp do ustawień wydruku"));

            // DSV has five entries in one block, in this order: availability, print settings,
            // account settings, deletion and manual letter. The order matters only for Get().
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.DsvDostepnosc, "DSV", "Dostęp do modułu", "Uprawnienie pozwalające na dostęp do modułu"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.DsvUstawieniaWydruku, "DSV", "Ustawienia wydruku", "Uprawnienie pozwalające na edycję ustawień wydruku"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.DsvUstawieniaKont, "DSV", "Ustawienia kont dostępowych", "Uprawnienie pozwalające na edycję ustawień kont dostępowych do API DSV"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.DsvUsuwanieListu, "DSV", "Usuwanie listu", "Uprawnienie pozwalające na usunięcie listu z poziomu modułu DSV"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.DsvDodanieListuRecznego, "DSV", "List ręczny", "Uprawnienie pozwalające na dodanie listu nie powiązanego z dokumentem"));

            // The "Subiekt NEXO Magazyn" entries start here: seven settings entries, then
            // twenty-four more, thirty-one in all, the same count as "Subiekt GT Magazyn". Their
            // enum names all start with SubiektNexoMagazyn and are separate members from the
            // Subiekt GT Magazyn ones.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoMagazynDostepnosc, "Subiekt NEXO Magazyn", "Dostępność", "Uprawnienie pozwalające na dostęp do modułu magazynu dla Subiekta nexo"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoMagazynUstawieniaPolaczenia, "Subiekt NEXO Magazyn", "Ustawienia połączenia", "Uprawnienie pozwalające na modyfikację połączenia do bazy Subietka nexo w module Magazynu"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoMagazynUstawieniaSfery, "Subiekt NEXO Magazyn", "Ustawienia Sfery", "Uprawienie pozwalające na edycję danych dostępowych do Sfery w module Magazynu dla Subiekta nexo"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoMagazynUstawieniaPobieranychDokumentow, "Subiekt NEXO Magazyn", "Ustawienia pobieranych dokumentów", "Uprawnienie pozwalające na edycję ustawień pobierania dokumentów z Subiekta nexo do modułu Magazynu"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoMagazynUstawieniaPobieranychTowarow, "Subiekt NEXO Magazyn", "Ustawienia pobierania towarów", "Uprawnienie pozwalające na edycję ustawień pobierania towarów z Subiekta nexo do modułu Magazynu"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoMagazynUstawieniaPriorytetyzacji, "Subiekt NEXO Magazyn", "Ustawienia priorytetyzacji", "Uprawnienie pozwalające na edycję ustawień priorytetyzacji dokumentów z Subiekta nexo pobieranych w module Magazynu"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoMagazynUstawieniaAkcjiPoZmianieStanu, "Subiekt NEXO Magazyn", "Ustawienia akcji po zmianie stanu", "Uprawnienie pozwalające na edycję akcji wykonywanych na dokumencie Subiekta nexo po zmianie stanu dokumentu w moduel Magazynu"));

            // Twenty-four more "Subiekt NEXO Magazyn" entries in one block. They cover lists,
            // layouts, fetching, user assignment, deleting and changing states, print definitions
            // and further settings.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoMagazynPrzygotowanieRaportu, "Subiekt NEXO Magazyn", "Przygotowanie listy magazynowej", "Uprawnienie pozwalające na przygotowanie listy magazynowej w module Subiekt nexo Magazyn"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoMagazynZapisLayoutu, "Subiekt NEXO Magazyn", "Zapis wyglądu", "Uprawnienie pozwaljące na zapis wyglądu tabel z dokumentami i towarami w module Subiekt nexo Magazyn"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoMagazynPobranieDokumentow, "Subiekt NEXO Magazyn", "Pobranie dokumentów", "Uprawnienie pozwalające na pobranie dokumentów w module Subiekt nexo Magazyn"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoMagazynPrzypisanieUzytkownika, "Subiekt NEXO Magazyn", "Przypisanie użytkownika", "Uprawnienie pozwalające na przypisanie użytkownika w module Subiekt nexo Magazyn"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoMagazynUsuwanieStanuDokumentu, "Subiekt NEXO Magazyn", "Usuwanie stanu", "Uprawnienie pozwalające na usunięcie stanu kompletacji dokumentu w module Subiekt nexo Magazyn"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoMagazynUsuwanieStanuDokumentow, "Subiekt NEXO Magazyn", "Zbiorcze usuwanie stanu", "Uprawnienie pozwalające na usunięcie stanu kompletacji wielu dokumentów w module Subiekt nexo Magazyn"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoMagazynZmianaStanuDokumentu, "Subiekt NEXO Magazyn", "Zmiana stanu dokumentu", "Uprawnienie pozwalające na zmianę stanu kompletacji dokumentu w module Subiekt nexo Magazyn"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoMagazynZmianaStanuPozycji, "Subiekt NEXO Magazyn", "Zmiana stanu pozycji", "Uprawnienie pozwalające na zmianę stanu kompletacji pozycji dokumentu w module Subiekt nexo Magazyn"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoMagazynZbiorczaZmianaStanu, "Subiekt NEXO Magazyn", "Zbiorcza zmiana stanu dokumentów", "Uprawnienie pozwalające na zmianę stanu kompletacji wielu dokumentów w module Subiekt nexo Magazyn"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoMagazynDostepnoscUstawien, "Subiekt NEXO Magazyn", "Dostępnosć ustawień", "Uprawnienie pozwalające na dostęp do ustawień w module Subiekt nexo Magazyn"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoMagazynRaporty, "Subiekt NEXO Magazyn", "Wydruki własne", "Uprawnienie pozwalające na dostęp do ustawień wydruków własnych w module Subiekt nexo Magazyn"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoMagazynRaportyImport, "Subiekt NEXO Magazyn", "Import wydruku własnego", "Uprawnienie pozwalające na import wydruku własnego wydruków własnych w module Subiekt nexo Magazyn"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoMagazynRaportyUsuniecie, "Subiekt NEXO Magazyn", "Usunięcie wydruku własnego", "Uprawnienie pozwalające na usunięcie wydruku własnego wydruków własnych w module Subiekt nexo Magazyn"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoMagazynRaportyEksport, "Subiekt NEXO Magazyn", "Eksport wydruku własnego", "Uprawnienie pozwalające na eksport wydruku własnego wydruków własnych w module Subiekt nexo Magazyn"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoMagazynRaportyEkZastapienie, "Subiekt NEXO Magazyn", "Zastąpienie wydruku własnego", "Uprawnienie pozwalające na zastąpienie wydruku własnego wydruków własnych w module Subiekt nexo Magazyn"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoMagazynUstawieniaWydrukuListyMagazynowej, "Subiekt NEXO Magazyn", "Ustawienia wydruku listy magazynowej", "Uprawnienie pozwalające na dostęp do ustawień wydruku listy magazynowejw module Subiekt nexo Magazyn"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoMagazynUstawieniaPodjecia, "Subiekt NEXO Magazyn", "Ustawienia podjęcia", "Uprawnienie pozwalające na dostęp do ustawień podjęcia w module Subiekt nexo Magazyn"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoMagazynPodjecieDokumentow, "Subiekt NEXO Magazyn", "Podjęcie dokumentów", "Uprawnienie pozwalające na podejmowanie dokumentów w module Subiekt nexo Magazyn"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoMagazynWydrukRaportuWlasnegoZPanelu, "Subiekt NEXO Magazyn", "Wydruk własny z panelu", "Uprawnienie pozwalające na wydruk dokumentu z wzorów własnych module Subiekt nexo Magazyn"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoMagazynUstawieniaOperacji, "Subiekt NEXO Magazyn", "Ustawienia operacji", "Uprawnienie pozwalające na dostęp do ustawień operacji w module Subiekt nexo Magazyn"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoMagazynUstawieniaAkcjiPoSkanowaniu, "Subiekt NEXO Magazyn", "Ustawienia akcji po skanowaniu", "Uprawnienie pozwalające na dostęp do ustawień akcji po skanowaniu numeru dokumentu lub numeru listy magazynowej w module Subiekt nexo Magazyn"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoMagazynUstawieniaWidocznosci, "Subiekt NEXO Magazyn", "Ustawienia widoczności", "Uprawnienie pozwalające na dostęp do ustawień widoczności w module Subiekt nexo Magazyn"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoMagazynUstawieniaMiejsca, "Subiekt NEXO Magazyn", "Ustawienia miejsca magazynowego", "Uprawnienie pozwalające na dostęp do ustawień pobierania miejsca magazynowego w module Subiekt nexo Magazyn"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SubiektNexoMagazynUstawieniaPodejmowaniaDokumentow, "Subiekt NEXO Magazyn", "Ustawienia miejsca podejmowania dokumentów", "Uprawnienie pozwalające na dostęp do ustawień pobierania dokumentów do podjęcia"));

            // GLS DE gets five entries in this order: availability, manual letter, deletion,
            // account settings and print settings. GLS Hungary, GLS Romania and GLS Slovakia
            // repeat the same order in their own blocks below.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GlsDeDostepnosc, "GLS DE", "Dostępność", "Uprawnienie pozwalające na dostęp do modułu listów GLS DE"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GlsDeDodanieRecznego, "GLS DE", "List ręczny", "Uprawnienie pozwalające na przygotowanie listu ręcznego dla GLS DE"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GlsDeUsuniecieListu, "GLS DE", "Usunięcie listu", "Uprawnienie pozwalające na usunięcie listu z poziomu modułu przewoźnika GLS DE"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GlsDeUstawieniaKonta, "GLS DE", "Ustawienia konta", "Uprawnienie pozwalające na dostęp do konfiguracji kont dostępowych przewoźnika GLS DE"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GlsDeUstawieniaWydruku, "GLS DE", "Ustawienia wydruku", "Uprawnienie pozwalające na dostęp do ustawień wydruku przewoźnika GLS DE"));

            // WzA follows the same five-entry order as GLS DE.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WzaDostepnosc, "WzA", "Dostępność", "Uprawnienie pozwalające na dostęp do modułu listów Wysyłam z Allegro"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WzaDodanieRecznego, "WzA", "List ręczny", "Uprawnienie pozwalające na przygotowanie listu ręcznego dla Wysyłam z Allegro"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WzaUsuniecieListu, "WzA", "Usunięcie listu", "Uprawnienie pozwalające na usunięcie listu z poziomu modułu przewoźnika Wysyłam z AllegroE"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WzaUstawieniaKonta, "WzA", "Ustawienia konta", "Uprawnienie pozwalające na dostęp do konfiguracji kont dostępowych przewoźnika Wysyłam z Allegro"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WzaUstawieniaWydruku, "WzA", "Ustawienia wydruku", "Uprawnienie pozwalające na dostęp do ustawień wydruku przewoźnika Wysyłam z Allegro"));

            // DB Schenker uses the same five entries plus one for downloading a packaging
            // dictionary, six in all.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SchenkerDostepnosc, "DB Schenker", "Dostępność", "Uprawnienie pozwalające na dostęp do modułu listów DB Schenker"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SchenkerDodanieRecznego, "DB Schenker", "List ręczny", "Uprawnienie pozwalające na przygotowanie listu ręcznego dla DB Schenker"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SchenkerUsuniecieListu, "DB Schenker", "Usunięcie listu", "Uprawnienie pozwalające na usunięcie listu z poziomu modułu przewoźnika DB Schenker"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SchenkerUstawieniaKonta, "DB Schenker", "Ustawienia konta", "Uprawnienie pozwalające na dostęp do konfiguracji kont dostępowych przewoźnika DB Schenker"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SchenkerUstawieniaWydruku, "DB Schenker", "Ustawienia wydruku", "Uprawnienie pozwalające na dostęp do ustawień wydruku przewoźnika DB Schenker"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.SchenkerPobranieSlownikaOpakowan, "DB Schenker", "Pobranie słownika opakowań", "Uprawnienie pozwalające na pobranie słownika opakowań z serwera DB Schenker"));

            // GLS Hungary, in the same five-entry order.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GlsHuDostepnosc, "GLS Hungary", "Dostępność", "Uprawnienie pozwalające na dostęp do modułu listów GLS Hungary"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GlsHuDodanieRecznego, "GLS Hungary", "List ręczny", "Uprawnienie pozwalające na przygotowanie listu ręcznego dla GLS Hungary"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GlsHuUsuniecieListu, "GLS Hungary", "Usunięcie listu", "Uprawnienie pozwalające na usunięcie listu z poziomu modułu przewoźnika GLS Hungary"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GlsHuUstawieniaKonta, "GLS Hungary", "Ustawienia konta", "Uprawnienie pozwalające na dostęp do konfiguracji kont dostępowych przewoźnika GLS Hungary"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GlsHuUstawieniaWydruku, "GLS Hungary", "Ustawienia wydruku", "Uprawnienie pozwalające na dostęp do ustawień wydruku przewoźnika GLS Hungary"));

            // GLS Romania, in the same five-entry order.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GlsRoDostepnosc, "GLS Romania", "Dostępność", "Uprawnienie pozwalające na dostęp do modułu listów GLS Romania"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GlsRoDodanieRecznego, "GLS Romania", "List ręczny", "Uprawnienie pozwalające na przygotowanie listu ręcznego dla GLS Romania "));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GlsRoUsuniecieListu, "GLS Romania", "Usunięcie listu", "Uprawnienie pozwalające na usunięcie listu z poziomu modułu przewoźnika GLS Romania"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GlsRoUstawieniaKonta, "GLS Romania", "Ustawienia konta", "Uprawnienie pozwalające na dostęp do konfiguracji kont dostępowych przewoźnika GLS Romania"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GlsRoUstawieniaWydruku, "GLS Romania", "Ustawienia wydruku", "Uprawnienie pozwalające na dostęp do ustawień wydruku przewoźnika GLS Romania "));

            // GLS Slovakia, in the same five-entry order.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GlsSkDostepnosc, "GLS Slovakia", "Dostępność", "Uprawnienie pozwalające na dostęp do modułu listów GLS Slovakia"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GlsSkDodanieRecznego, "GLS Slovakia", "List ręczny", "Uprawnienie pozwalające na przygotowanie listu ręcznego dla GLS Slovakia "));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GlsSkUsuniecieListu, "GLS Slovakia", "Usunięcie listu", "Uprawnienie pozwalające na usunięcie listu z poziomu modułu przewoźnika GLS Slovakia"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GlsSkUstawieniaKonta, "GLS Slovakia", "Ustawienia konta", "Uprawnienie pozwalające na dostęp do konfiguracji kont dostępowych przewoźnika GLS Slovakia"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.GlsSkUstawieniaWydruku, "GLS Slovakia", "Ustawienia wydruku", "Uprawnienie pozwalające na dostęp do ustawień wydruku przewoźnika GLS Slovakia"));

            // Post International, in the same five-entry order.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PostIntDostepnosc, "Post International", "Dostępność", "Uprawnienie pozwalające na dostęp do modułu listów Post International"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PostIntDodanieRecznego, "Post International", "List ręczny", "Uprawnienie pozwalające na przygotowanie listu ręcznego dla Post International"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PostIntUsuniecieListu, "Post Internationa", "Usunięcie listu", "Uprawnienie pozwalające na usunięcie listu z poziomu modułu przewoźnika Post International"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PostIntUstawieniaKonta, "Post International", "Ustawienia konta", "Uprawnienie pozwalające na dostęp do konfiguracji kont dostępowych przewoźnika Post International"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PostIntUstawieniaWydruku, "Post International", "Ustawienia wydruku", "Uprawnienie pozwalające na dostęp do ustawień wydruku przewoźnika Post International"));

            // Six entries labelled "PAXY", whose enum names start with CzechLogistic: the usual
            // five plus delivery-method settings.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.CzechLogisticDostepnosc, "PAXY", "Dostępność", "Uprawnienie pozwalające na dostęp do modułu listów"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.CzechLogisticDodanieRecznego, "PAXY", "List ręczny", "Uprawnienie pozwalające na przygotowanie listu ręcznego dla"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.CzechLogisticUsuniecieListu, "PAXY", "Usunięcie listu", "Uprawnienie pozwalające na usunięcie listu z poziomu modułu przewoźnika"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.CzechLogisticUstawieniaKonta, "PAXY", "Ustawienia konta", "Uprawnienie pozwalające na dostęp do konfiguracji kont dostępowych przewoźnika"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.CzechLogisticUstawieniaWydruku, "PAXY", "Ustawienia wydruku", "Uprawnienie pozwalające na dostęp do ustawień wydruku przewoźnika"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.CzechLogisticUstawieniaSposobowDostawy, "PAXY", "Ustawienia sposobów dostawy", "Uprawnienie pozwalające na dostęp do ustawień sposobów dostawy"));

            // PACKETA has five entries, with print settings before account settings and the manual
            // letter last.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PacketaDostepnosc, "PACKETA", "Dostępność", "Uprawnienie pozwalające na dostęp do modułu listów"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PacketaUstawieniaWydruku, "PACKETA", "Ustawienia wydruku", "Uprawnienie pozwalające na dostęp do ustawień wydruku w module przewoźnika"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PacketaUstawieniaKonta, "PACKETA", "Ustawienia kont", "Uprawnienie pozwalające na dostęp do ustawień kont dostępowych  w module przewoźnika"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PacketaUsuniecieListu, "PACKETA", "Usunięcie listu", "Uprawnienie pozwalające na usuwanie listu w module przewoźnika"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PacketaDodanieRecznego, "PACKETA", "List ręczny", "Uprawnienie pozwalające na dodawanie listu ręcznego w module przewoźnika"));

            // Thirty "WYDANIA" entries, all in this block. They cover issuing documents, managing
            // carriers, state changes, configuration screens and print definitions.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WydaniaDostepnosc, "WYDANIA", "Dostępność", "Uprawnienie pozwalające na dostęp do modułu wydań"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WydaniaZapisLayoutu, "WYDANIA", "Zapis layoutu", "Uprawnienie pozwalające na zapisanie wyglądu zestawień dokumentów i pozycji"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WydaniaUsuwanieDokumentu, "WYDANIA", "Usuwanie dokumentu", "Uprawnienie pozwalające na usunięcie zapisanego stanu dokumentu"));
            // Issuing one document and issuing many are separate values. The same split applies to
            // the single and collective refresh entries, and to single and collective deletion,
            // further down.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WydaniaWydaniePojedynczego, "WYDANIA", "Wydanie dokumentu", "Uprawnienie pozwalające na wydanie pojedynczego dokumentu na operatora"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WydaniaWydanieZbiorcze, "WYDANIA", "Wydanie zbiorcze dokumentów", "Uprawnienie pozwalające na wydanie wielu dokumentów na operatora"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WydaniaPobieranieNowych, "WYDANIA", "Pobieranie nowych", "Uprawnienie pozwalające na pobieranie nowych dokumentów do wydania ze źródła"));
            // Configuring carrier types, managing carriers and clearing a carrier are three
            // separate values, so a role may manage carriers without being allowed to empty one.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WydaniaKonfiguracjaTypuNosnika, "WYDANIA", "Ustawienia typów nośnika", "Uprawnienie pozwalające na konfigurację typów nośników"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WydaniaZarzadzanieNosnikami, "WYDANIA", "Zarządzanie nośnikaminośnika", "Uprawnienie pozwalające na zarządzanie nośnikami"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WydaniaUstawieniaWidocznosci, "WYDANIA", "Ustawienia widoczności", "Uprawnienie pozwalające na konfigurację widocznych elementów modułu"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WydaniaKonfiguracjaZrodel, "WYDANIA", "Konfiguracja źródeł", "Uprawnienie pozwalające na konfigurację źródeł z których pobierane są wydania"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WydaniaUsuwanieZbiorcze, "WYDANIA", "Usuwanie zbiorcze", "Uprawnienie pozwalające na usuwanie wielu stanów wydania jednocześnie"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WydaniaOdswiezanieDokumentowZbiorcze, "WYDANIA", "Odświeżanie zbiorcze", "Uprawnienie pozwalające na zbiorcze odświeżenie wielu dokumentów"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WydanieOdswiezanieDokumentu, "WYDANIA", "Odświeżanie POJEDYNCZE", "Uprawnienie pozwalające na odświeżenie POJEDYNCZEGO DOKUMENTU"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WydaniaZmianaStanu, "WYDANIA", "Zmiana stanu", "Uprawnienie pozwalające na zmianę stanu POJEDYNCZEGO DOKUMENTU"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WydaniaUstawieniaWydaniaNaOperatora, "WYDANIA", "Ustawienia wydania na operatora", "Uprawnienie pozwalające na dostęp do ustawień wydawania dokumentów na operatora"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WydaniaCzyszczenieNosnika, "WYDANIA", "Czyszczenie nośnika", "Uprawnienie pozwalające na wyczyszczenie zawartości nośnika"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WydaniaUstawDoSynchronizacji, "WYDANIA", "Ustaw do synchronizacji", "Uprawnienie pozwalające na ręczne ustawienie statusu dokumentu do synchronizacji"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WydaniaStanyTowarow, "WYDANIA", "Stany towarów", "Uprawnienie pozwalające na dostęp do okna zarządzania stanami towaru w lokalizacji"));
            // The API parameters, collector parameters and group settings entries each open a
            // different settings area, and none implies another.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WydaniaParametryApi, "WYDANIA", "Parametry API", "Uprawnienie pozwalające na dostęp do ustawień parametrów API"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WydaniaParametryKolektora, "WYDANIA", "Parametry kolektora", "Uprawnienie pozwalające na dostęp do ustawień parametrów kolektora"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WydaniaUstawieniaDlaGrup, "WYDANIA", "Ustawienia dla grup", "Uprawnienie pozwalające na dostęp do ustawień parametrów dla zdefiniowanych grup dokumentów"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WydaniaScenariuszeUzytkownika, "WYDANIA", "Scenariusze użytkownika", "Uprawnienie pozwalające na dostęp do ustawień scenariuszy użytkownika"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WydaniaMapowanieScenariuszy, "WYDANIA", "Mapowanie scenariuszy", "Uprawnienie pozwalające na dostęp do ustawień mapowania grup dokumentów na scenariusz kompletacjiużytkownika"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WydaniaKonfiguracjaGrupDokumentow, "WYDANIA", "Grupy dokumentów", "Uprawnienie pozwalające na dostęp do konfiguracji grup dokumentów"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WydaniaUstawieniaWydruku, "WYDANIA", "Ustawienia wydruku", "Uprawnienie pozwalające na dostęp do ustawień wydruku"));
            // Print definitions come as access plus import, deletion, export and replacement, the
            // same split as the print-definition entries of both Magazyn modules.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WydaniaDefinicjeWydrukow, "WYDANIA", "Definicje wydruków", "Uprawnienie pozwalające na dostęp do konfiguracji definicji wydruków"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WydaniaRaportyImport, "WYDANIA", "Definicje wydruków- import", "Uprawnienie pozwalające na dostęp do importu definicji wydruków"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WydaniaRaportyUsuniecie, "WYDANIA", "Definicje wydruków - usuwanie", "Uprawnienie pozwalające na usunięcie definicji wydruków"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WydaniaRaportyEksport, "WYDANIA", "Definicje wydruków - eksport", "Uprawnienie pozwalające na eksport definicji wydruków"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.WydaniaRaportyZastapienie, "WYDANIA", "Definicje wydruków - zastąpienie", "Uprawnienie pozwalające na zastąpienie definicji wydruków"));

            // Sixteen "PRZYJĘCIA" entries. Their enum names, after the module prefix, follow the
            // same sequence as the first sixteen WYDANIA entries, yet each is its own member, so
            // the two modules are gated independently even where the actions match.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PrzyjeciaDostepnosc, "PRZYJĘCIA", "Dostępność", "Uprawnienie pozwalające na dostęp do modułu przyjęć"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PrzyjeciaZapisLayoutu, "PRZYJĘCIA", "Zapis layoutu", "Uprawnienie pozwalające na zapisanie wyglądu zestawień dokumentów i pozycji"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PrzyjeciaUsuwanieDokumentu, "PRZYJĘCIA", "Usuwanie dokumentu", "Uprawnienie pozwalające na usunięcie zapisanego stanu dokumentu"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PrzyjeciaWydaniePojedynczego, "PRZYJĘCIA", "Wydanie dokumentu", "Uprawnienie pozwalające na wydanie pojedynczego dokumentu na operatora"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PrzyjeciaWydanieZbiorcze, "PRZYJĘCIA", "Wydanie zbiorcze dokumentów", "Uprawnienie pozwalające na wydanie wielu dokumentów na operatora"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PrzyjeciaPobieranieNowych, "PRZYJĘCIA", "Pobieranie nowych", "Uprawnienie pozwalające na pobieranie nowych dokumentów do wydania ze źródła"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PrzyjeciaKonfiguracjaTypuNosnika, "PRZYJĘCIA", "Ustawienia typów nośnika", "Uprawnienie pozwalające na konfigurację typów nośników"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PrzyjeciaZarzadzanieNosnikami, "PRZYJĘCIA", "Zarządzanie nośnikami", "Uprawnienie pozwalające na zarządzanie nośnikami"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PrzyjeciaUstawieniaWidocznosci, "PRZYJĘCIA", "Ustawienia widoczności", "Uprawnienie pozwalające na konfigurację widocznych elementów modułu"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PrzyjeciaKonfiguracjaZrodel, "PRZYJĘCIA", "Konfiguracja źródeł", "Uprawnienie pozwalające na konfigurację źródeł z których pobierane są przyjęcia"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PrzyjeciaUsuwanieZbiorcze, "PRZYJĘCIA", "Usuwanie zbiorcze", "Uprawnienie pozwalające na usuwanie wielu stanów przyjęcia jednocześnie"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PrzyjeciaOdswiezanieDokumentowZbiorcze, "PRZYJĘCIA", "Odświeżanie zbiorcze", "Uprawnienie pozwalające na zbiorcze odświeżenie wielu dokumentów"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PrzyjeciaOdswiezanieDokumentu, "PRZYJĘCIA", "Odświeżanie POJEDYNCZE", "Uprawnienie pozwalające na odświeżenie POJEDYNCZEGO DOKUMENTU"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PrzyjeciaZmianaStanu, "PRZYJĘCIA", "Zmiana stanu", "Uprawnienie pozwalające na zmianę stanu POJEDYNCZEGO DOKUMENTU"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PrzyjeciaUstawieniaWydaniaNaOperatora, "PRZYJĘCIA", "Ustawienia wydania na operatora", "Uprawnienie pozwalające na dostęp do ustawień wydawania dokumentów na operatora"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PrzyjeciaCzyszczenieNosnika, "PRZYJĘCIA", "Czyszczenie nośnika", "Uprawnienie pozwalające na wyczyszczenie zawartości nośnika"));

            // PHARMALINK has four entries and no manual-letter entry.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PharmalinkDostepnosc, "PHARMALINK", "Dostępność", "Uprawnienie pozwalające na dostęp do zakładki przewoźnika"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PharmalinkUstawieniaWydruku, "PHARMALINK", "Ustawienia wydruku", "Uprawnienie pozwalające na dostęp do ustawień wydruku"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PharmalinkUstawieniaKonta, "PHARMALINK", "Ustawienia kont", "Uprawnienie pozwalające na dostęp do ustawień kont dostępowych"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.PharmalinkUsuwanieListu, "PHARMALINK", "Usuwanie listu", "Uprawnienie pozwalające na usuwanie listu z poziomu zakładki przewoźnika"));

            // OLZA LOGISTIC has six entries: the usual five plus editing the delivery-method
            // dictionary.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.OlzaLogisticDostepnosc, "OLZA LOGISTIC", "Dostępność", "Uprawnienie pozwalające na dostęp do zakładki przewoźnika"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.OlzaLogisticUstawieniaWydruku, "OLZA LOGISTIC", "Ustawienia wydruku", "Uprawnienie pozwalające na dostęp do ustawień wydruku"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.OlzaLogisticUstawieniaKonta, "OLZA LOGISTIC", "Ustawienia kont", "Uprawnienie pozwalające na dostęp do ustawień kont dostępowych"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.OlzaLogisticUsuwanieListu, "OLZA LOGISTIC", "Usuwanie listu", "Uprawnienie pozwalające na usuwanie listu z poziomu zakładki przewoźnika"));
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.OlzaLogisticDodawanieRecznego, "OLZA LOGISTIC", "Dodawanie listu ręcznego", "Uprawnienie pozwalające na tworzenie listu z poziomu zakładki przewoźnika nie powiązanego z żadnym dokumentem"));
            // This is the last entry. Once it is added the catalogue is complete, and no code in
            // this class adds, removes or reorders entries afterwards.
            _wszystkie.Add(new Funkcja(FunkcjaAplikacji.OlzaLogisticUstawieniaSposobowDostawy, "OLZA LOGISTIC", "Sposoby dosdtawy", "Uprawnienie pozwalające na edycję słownika sposobów dostawy"));
        }

        /// <summary>
        /// Returns the list held in the field, not a copy. Anything a caller does to it, such as
        /// adding, removing or clearing, changes what every later Get call on this instance sees,
        /// because all overloads read the same list.
        /// </summary>
        public List<Funkcja> Get()
        {
            return _wszystkie;
        }

        /// <summary>
        /// Returns, as a new list, the entries whose Id converted to int appears in identyfikatory.
        /// The result follows catalogue order, not the order of identifiers. For example, passing
        /// the int values of OlzaLogisticDostepnosc and then PrzygotowanieListu yields the
        /// PrzygotowanieListu entry first, because it was added first. An id given twice still
        /// yields its entry once, ids with no entry are skipped, and an empty id list yields an
        /// empty result.
        /// </summary>
        public List<Funkcja> Get(List<int> identyfikatory)
        {
            // Contains scans identyfikatory for every catalogue entry, so the work grows with the
            // product of the two lengths. Where only runs when ToList enumerates it, so a null
            // identyfikatory throws a NullReferenceException here, at the first entry tested. The
            // new list holds the same Funkcja objects as the catalogue, not copies.
            return _wszystkie.Where(x => identyfikatory.Contains((int)x.Id)).ToList();
        }

        /// <summary>
        /// Looks up one entry by its numeric id. An int argument, including a literal 0, binds to
        /// this overload as an exact match, even though a constant 0 would also convert implicitly
        /// to the enum overload.
        /// </summary>
        public Funkcja Get(int id)
        {
            // Casting an int to an enum does not check that the value is a defined member, so any
            // id passes this line, and an id with no member simply finds no entry. The filter
            // overload converts in the opposite direction, casting each Id to int; for int-backed
            // values both match the same entries.
            FunkcjaAplikacji szukanaFunkcja = (FunkcjaAplikacji)id;
            // Returns the first entry with that Id in insertion order, or default(Funkcja) when
            // none matches, so callers must handle the no-match case. If two entries ever shared
            // an Id, only the earlier-added one could be returned here.
            return _wszystkie.FirstOrDefault(x => x.Id == szukanaFunkcja);
        }

        /// <summary>
        /// Performs the same lookup as the int overload, without the cast, for callers that already
        /// hold the enum value. An undefined enum value, such as one produced by casting an
        /// arbitrary number, finds nothing and returns default(Funkcja).
        /// </summary>
        public Funkcja Get(FunkcjaAplikacji szukanaFunkcja)
        {
            return _wszystkie.FirstOrDefault(x => x.Id == szukanaFunkcja);
        }

    }

}
