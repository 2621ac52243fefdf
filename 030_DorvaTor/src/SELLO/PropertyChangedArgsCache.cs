/*
 * Holds prebuilt PropertyChangedEventArgs as static readonly fields in four static classes, each
 * field's name equal to the text its args carry. A class raising PropertyChanged can then pass a
 * shared instance instead of allocating one per change. PropertyNameProvider instead derives a
 * name from a lambda such as () => Symbol and builds args on demand. The fields are initialised
 * once, no later than the first read of a field of their class, and never replaced. A raiser must
 * use the field whose text equals its property's name exactly, since a listener matching on that
 * text ignores any other name.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace DorvaTor.SELLO
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name (the field name is the
    /// property name), as the classes of this part raise them.
    /// </summary>
    internal static class PropertyChangedArgsCache
    {
        /// <summary>
        /// Every field in this class is a static readonly args built from the same text as the
        /// field's own name. PropertyName has no setter, so one instance can go to every handler of
        /// every raise without a handler altering what the next one sees. Adding a property means
        /// adding a field whose name and string match letter for letter.
        /// </summary>
        internal static readonly PropertyChangedEventArgs CzyMoznaNadacZwrot = new PropertyChangedEventArgs("CzyMoznaNadacZwrot");
        internal static readonly PropertyChangedEventArgs CzyUbezpieczenie = new PropertyChangedEventArgs("CzyUbezpieczenie");
        internal static readonly PropertyChangedEventArgs CzyUstawieniaPunktuWidoczne = new PropertyChangedEventArgs("CzyUstawieniaPunktuWidoczne");
        internal static readonly PropertyChangedEventArgs DanePodpaczekZDefinicji = new PropertyChangedEventArgs("DanePodpaczekZDefinicji");
        /// <summary>
        /// The Dodaj… entries from here down end in suffixes such as Komentarza, Mpk, NrZewn,
        /// Opisu, OpisuZawartosci, Uwag, Ref or Referencji. The suffix is part of the string, so
        /// two entries differing only in suffix announce two unrelated names.
        /// </summary>
        internal static readonly PropertyChangedEventArgs DodajNazweAukcjiDoOpisu = new PropertyChangedEventArgs("DodajNazweAukcjiDoOpisu");
        internal static readonly PropertyChangedEventArgs DodajNickDoKomentarza = new PropertyChangedEventArgs("DodajNickDoKomentarza");
        /// <summary>
        /// DodajNickDoMpk and DodajNickDoMpkReferencji share a prefix but are distinct strings. A
        /// listener matching exact names does not treat the shorter as covering the longer, so
        /// raising one leaves bindings to the other untouched.
        /// </summary>
        internal static readonly PropertyChangedEventArgs DodajNickDoMpk = new PropertyChangedEventArgs("DodajNickDoMpk");
        internal static readonly PropertyChangedEventArgs DodajNickDoMpkReferencji = new PropertyChangedEventArgs("DodajNickDoMpkReferencji");
        internal static readonly PropertyChangedEventArgs DodajNickDoOpisuZawartosci = new PropertyChangedEventArgs("DodajNickDoOpisuZawartosci");
        /// <summary>
        /// DodajNickKupujacegoDoMpk is a separate name from DodajNickDoMpk above. Which of them a
        /// class raises has to follow the property it actually declares.
        /// </summary>
        internal static readonly PropertyChangedEventArgs DodajNickKupujacegoDoMpk = new PropertyChangedEventArgs("DodajNickKupujacegoDoMpk");
        internal static readonly PropertyChangedEventArgs DodajNickKupujacegoDoNrZewn = new PropertyChangedEventArgs("DodajNickKupujacegoDoNrZewn");
        internal static readonly PropertyChangedEventArgs DodajNickKupujacegoDoOpisu = new PropertyChangedEventArgs("DodajNickKupujacegoDoOpisu");
        internal static readonly PropertyChangedEventArgs DodajNickKupujacegoDoOpisuZawartosci = new PropertyChangedEventArgs("DodajNickKupujacegoDoOpisuZawartosci");
        internal static readonly PropertyChangedEventArgs DodajNickKupujacegoDoUwag = new PropertyChangedEventArgs("DodajNickKupujacegoDoUwag");
        /// <summary>
        /// DodajNrParagonu… (Nr) and DodajNumerParagonu… (Numer, further down) are two sets of
        /// names with overlapping suffixes such as Mpk and OpisuZawartosci. Taking the instance
        /// from the other set gives a PropertyName other than the property's own.
        /// </summary>
        internal static readonly PropertyChangedEventArgs DodajNrParagonuDoMpk = new PropertyChangedEventArgs("DodajNrParagonuDoMpk");
        internal static readonly PropertyChangedEventArgs DodajNrParagonuDoNrZewn = new PropertyChangedEventArgs("DodajNrParagonuDoNrZewn");
        internal static readonly PropertyChangedEventArgs DodajNrParagonuDoOpisuZawartosci = new PropertyChangedEventArgs("DodajNrParagonuDoOpisuZawartosci");
        internal static readonly PropertyChangedEventArgs DodajNrParagonuDoUwag = new PropertyChangedEventArgs("DodajNrParagonuDoUwag");
        internal static readonly PropertyChangedEventArgs DodajNumerAukcjiDoKomentarza = new PropertyChangedEventArgs("DodajNumerAukcjiDoKomentarza");
        internal static readonly PropertyChangedEventArgs DodajNumerAukcjiDoMpk = new PropertyChangedEventArgs("DodajNumerAukcjiDoMpk");
        internal static readonly PropertyChangedEventArgs DodajNumerAukcjiDoNrZewn = new PropertyChangedEventArgs("DodajNumerAukcjiDoNrZewn");
        internal static readonly PropertyChangedEventArgs DodajNumerAukcjiDoOpisu = new PropertyChangedEventArgs("DodajNumerAukcjiDoOpisu");
        internal static readonly PropertyChangedEventArgs DodajNumerAukcjiDoOpisuZawartosci = new PropertyChangedEventArgs("DodajNumerAukcjiDoOpisuZawartosci");
        /// <summary>
        /// DodajNumerAukcjiDoRef ends in Ref, while DodajNumerPaczkiDoReferencji and
        /// DodajNumerParagonuDoReferencji end in Referencji. Each text has to stay identical to the
        /// name of the property that raises it.
        /// </summary>
        internal static readonly PropertyChangedEventArgs DodajNumerAukcjiDoRef = new PropertyChangedEventArgs("DodajNumerAukcjiDoRef");
        internal static readonly PropertyChangedEventArgs DodajNumerAukcjiDoUwag = new PropertyChangedEventArgs("DodajNumerAukcjiDoUwag");
        internal static readonly PropertyChangedEventArgs DodajNumerKoncowyDoOpisu = new PropertyChangedEventArgs("DodajNumerKoncowyDoOpisu");
        internal static readonly PropertyChangedEventArgs DodajNumerPaczkiDoKomentarza = new PropertyChangedEventArgs("DodajNumerPaczkiDoKomentarza");
        internal static readonly PropertyChangedEventArgs DodajNumerPaczkiDoMpk = new PropertyChangedEventArgs("DodajNumerPaczkiDoMpk");
        internal static readonly PropertyChangedEventArgs DodajNumerPaczkiDoOpisuZawartosci = new PropertyChangedEventArgs("DodajNumerPaczkiDoOpisuZawartosci");
        internal static readonly PropertyChangedEventArgs DodajNumerPaczkiDoReferencji = new PropertyChangedEventArgs("DodajNumerPaczkiDoReferencji");
        internal static readonly PropertyChangedEventArgs DodajNumerParagonuDoKomentarza = new PropertyChangedEventArgs("DodajNumerParagonuDoKomentarza");
        internal static readonly PropertyChangedEventArgs DodajNumerParagonuDoMpk = new PropertyChangedEventArgs("DodajNumerParagonuDoMpk");
        internal static readonly PropertyChangedEventArgs DodajNumerParagonuDoOpisu = new PropertyChangedEventArgs("DodajNumerParagonuDoOpisu");
        internal static readonly PropertyChangedEventArgs DodajNumerParagonuDoOpisuZawartosci = new PropertyChangedEventArgs("DodajNumerParagonuDoOpisuZawartosci");
        /// <summary>
        /// DodajNumerParagonuDoRef and DodajNumerParagonuDoReferencji both exist, one after the
        /// other. They are different names, and a raise of one is not a raise of the other.
        /// </summary>
        internal static readonly PropertyChangedEventArgs DodajNumerParagonuDoRef = new PropertyChangedEventArgs("DodajNumerParagonuDoRef");
        internal static readonly PropertyChangedEventArgs DodajNumerParagonuDoReferencji = new PropertyChangedEventArgs("DodajNumerParagonuDoReferencji");
        /// <summary>
        /// The four DodajSybolPaczki… strings are spelled with Sybol, and the two
        /// DodajSymbolPaczki… entries that follow with Symbol. Each must equal, letter for letter,
        /// the property it announces. The text is only a string, so renaming one side alone breaks
        /// the match without any compile error.
        /// </summary>
        internal static readonly PropertyChangedEventArgs DodajSybolPaczkiDoMpk = new PropertyChangedEventArgs("DodajSybolPaczkiDoMpk");
        internal static readonly PropertyChangedEventArgs DodajSybolPaczkiDoNrZewn = new PropertyChangedEventArgs("DodajSybolPaczkiDoNrZewn");
        internal static readonly PropertyChangedEventArgs DodajSybolPaczkiDoOpisuZawartosci = new PropertyChangedEventArgs("DodajSybolPaczkiDoOpisuZawartosci");
        internal static readonly PropertyChangedEventArgs DodajSybolPaczkiDoUwag = new PropertyChangedEventArgs("DodajSybolPaczkiDoUwag");
        internal static readonly PropertyChangedEventArgs DodajSymbolPaczkiDoOpisu = new PropertyChangedEventArgs("DodajSymbolPaczkiDoOpisu");
        internal static readonly PropertyChangedEventArgs DodajSymbolPaczkiDoRef = new PropertyChangedEventArgs("DodajSymbolPaczkiDoRef");
        /// <summary>
        /// DodajSymboleTowarow has no suffix, unlike the three entries after it. It also appears in
        /// PWlasnosci with the same text.
        /// </summary>
        internal static readonly PropertyChangedEventArgs DodajSymboleTowarow = new PropertyChangedEventArgs("DodajSymboleTowarow");
        internal static readonly PropertyChangedEventArgs DodajSymboleTowarowDoKomentarza = new PropertyChangedEventArgs("DodajSymboleTowarowDoKomentarza");
        internal static readonly PropertyChangedEventArgs DodajSymboleTowarowDoOpisu = new PropertyChangedEventArgs("DodajSymboleTowarowDoOpisu");
        internal static readonly PropertyChangedEventArgs DodajSymboleTowarowDoZawartosci = new PropertyChangedEventArgs("DodajSymboleTowarowDoZawartosci");
        internal static readonly PropertyChangedEventArgs DodajTytulAukcjiDoKomentarza = new PropertyChangedEventArgs("DodajTytulAukcjiDoKomentarza");
        internal static readonly PropertyChangedEventArgs DodajTytulAukcjiDoMpk = new PropertyChangedEventArgs("DodajTytulAukcjiDoMpk");
        internal static readonly PropertyChangedEventArgs DodajTytulAukcjiDoNrZewn = new PropertyChangedEventArgs("DodajTytulAukcjiDoNrZewn");
        /// <summary>
        /// DodajTytulAukcjiDoOpisuZawartosc and the next entry differ only by the final i. Nothing
        /// but the string ties an instance to a property, so each serves only a property spelled
        /// its way.
        /// </summary>
        internal static readonly PropertyChangedEventArgs DodajTytulAukcjiDoOpisuZawartosc = new PropertyChangedEventArgs("DodajTytulAukcjiDoOpisuZawartosc");
        internal static readonly PropertyChangedEventArgs DodajTytulAukcjiDoOpisuZawartosci = new PropertyChangedEventArgs("DodajTytulAukcjiDoOpisuZawartosci");
        internal static readonly PropertyChangedEventArgs DodajTytulAukcjiDoUwag = new PropertyChangedEventArgs("DodajTytulAukcjiDoUwag");
        /// <summary>
        /// The Domysln… entries start here. DomyslnaDlugosc, DomyslnaSzerokosc, DomyslnaWaga,
        /// DomyslnaWysokosc and DomyslnyKodKraju are declared again in
        /// SelloDoGeisUstawieniaProperty with equal text, and either instance gives a listener the
        /// same PropertyName.
        /// </summary>
        internal static readonly PropertyChangedEventArgs DomyslnaDlugosc = new PropertyChangedEventArgs("DomyslnaDlugosc");
        internal static readonly PropertyChangedEventArgs DomyslnaKategoria = new PropertyChangedEventArgs("DomyslnaKategoria");
        /// <summary>
        /// DomyslnaKwotaUbezpieczenia ends in a, whereas SelloDoGeisUstawieniaProperty has
        /// DomyslnaKwotaUbezpieczenie ending in e. The two are different names and not
        /// interchangeable.
        /// </summary>
        internal static readonly PropertyChangedEventArgs DomyslnaKwotaUbezpieczenia = new PropertyChangedEventArgs("DomyslnaKwotaUbezpieczenia");
        internal static readonly PropertyChangedEventArgs DomyslnaLiczbaOpakowan = new PropertyChangedEventArgs("DomyslnaLiczbaOpakowan");
        internal static readonly PropertyChangedEventArgs DomyslnaSzerokosc = new PropertyChangedEventArgs("DomyslnaSzerokosc");
        internal static readonly PropertyChangedEventArgs DomyslnaWaga = new PropertyChangedEventArgs("DomyslnaWaga");
        internal static readonly PropertyChangedEventArgs DomyslnaWagaPaczki = new PropertyChangedEventArgs("DomyslnaWagaPaczki");
        internal static readonly PropertyChangedEventArgs DomyslnaWalutaPobrania = new PropertyChangedEventArgs("DomyslnaWalutaPobrania");
        internal static readonly PropertyChangedEventArgs DomyslnaWysokosc = new PropertyChangedEventArgs("DomyslnaWysokosc");
        internal static readonly PropertyChangedEventArgs DomyslneMpk = new PropertyChangedEventArgs("DomyslneMpk");
        internal static readonly PropertyChangedEventArgs DomyslneUbezpieczenie = new PropertyChangedEventArgs("DomyslneUbezpieczenie");
        internal static readonly PropertyChangedEventArgs DomyslnyAdresDoZwrotu = new PropertyChangedEventArgs("DomyslnyAdresDoZwrotu");
        internal static readonly PropertyChangedEventArgs DomyslnyFormat = new PropertyChangedEventArgs("DomyslnyFormat");
        internal static readonly PropertyChangedEventArgs DomyslnyGabaryt = new PropertyChangedEventArgs("DomyslnyGabaryt");
        internal static readonly PropertyChangedEventArgs DomyslnyKodKraju = new PropertyChangedEventArgs("DomyslnyKodKraju");
        internal static readonly PropertyChangedEventArgs DomyslnyNiestandard = new PropertyChangedEventArgs("DomyslnyNiestandard");
        internal static readonly PropertyChangedEventArgs DomyslnyNumerDomu = new PropertyChangedEventArgs("DomyslnyNumerDomu");
        internal static readonly PropertyChangedEventArgs DomyslnyRodzajPaczki = new PropertyChangedEventArgs("DomyslnyRodzajPaczki");
        internal static readonly PropertyChangedEventArgs DomyslnyTypPaczki = new PropertyChangedEventArgs("DomyslnyTypPaczki");
        internal static readonly PropertyChangedEventArgs DomyslnyTypUslugi = new PropertyChangedEventArgs("DomyslnyTypUslugi");
        internal static readonly PropertyChangedEventArgs DoreczenieWSobote = new PropertyChangedEventArgs("DoreczenieWSobote");
        /// <summary>
        /// DostepneRodzajePaczki, DostepneTypyPaczek and DostepneTypyPaczki are three distinct
        /// strings. The last two differ only in their ending, and each serves only a property
        /// spelled exactly that way.
        /// </summary>
        internal static readonly PropertyChangedEventArgs DostepneRodzajePaczki = new PropertyChangedEventArgs("DostepneRodzajePaczki");
        internal static readonly PropertyChangedEventArgs DostepneTypyPaczek = new PropertyChangedEventArgs("DostepneTypyPaczek");
        internal static readonly PropertyChangedEventArgs DostepneTypyPaczki = new PropertyChangedEventArgs("DostepneTypyPaczki");
        internal static readonly PropertyChangedEventArgs Ekspres = new PropertyChangedEventArgs("Ekspres");
        /// <summary>
        /// Short names such as Email, Id, Nazwa and Telefon let any class announce its own member
        /// of that name. The args carry no sender, because PropertyChanged passes the sender
        /// separately.
        /// </summary>
        internal static readonly PropertyChangedEventArgs Email = new PropertyChangedEventArgs("Email");
        /// <summary>
        /// Id also exists in Names with the same text, and Names adds ID in capitals. The two
        /// casings are different strings under ordinal comparison.
        /// </summary>
        internal static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        internal static readonly PropertyChangedEventArgs IdentyfikatorNotatki = new PropertyChangedEventArgs("IdentyfikatorNotatki");
        internal static readonly PropertyChangedEventArgs InformacjaPrzedDoreczeniem = new PropertyChangedEventArgs("InformacjaPrzedDoreczeniem");
        internal static readonly PropertyChangedEventArgs KodPocztowy = new PropertyChangedEventArgs("KodPocztowy");
        internal static readonly PropertyChangedEventArgs KonfiguracjaMapowania = new PropertyChangedEventArgs("KonfiguracjaMapowania");
        internal static readonly PropertyChangedEventArgs KonfigurujUstawieniaPrzetwarzania = new PropertyChangedEventArgs("KonfigurujUstawieniaPrzetwarzania");
        /// <summary>
        /// KoniecZakresuOdbioru and PoczatekZakresuOdbioru are separate entries, so raising one
        /// tells a listener nothing about the other.
        /// </summary>
        internal static readonly PropertyChangedEventArgs KoniecZakresuOdbioru = new PropertyChangedEventArgs("KoniecZakresuOdbioru");
        internal static readonly PropertyChangedEventArgs MaksymalnaWagaDlaUslugiMini = new PropertyChangedEventArgs("MaksymalnaWagaDlaUslugiMini");
        internal static readonly PropertyChangedEventArgs Miejscowosc = new PropertyChangedEventArgs("Miejscowosc");
        internal static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
        internal static readonly PropertyChangedEventArgs Nick = new PropertyChangedEventArgs("Nick");
        /// <summary>
        /// NieUstawiajWartosci and NieWstawiajMasy are plain names like the rest. The args carry
        /// only the name and never the new value, so a listener must read the property itself to
        /// learn its state.
        /// </summary>
        internal static readonly PropertyChangedEventArgs NieUstawiajWartosci = new PropertyChangedEventArgs("NieUstawiajWartosci");
        internal static readonly PropertyChangedEventArgs NieWstawiajMasy = new PropertyChangedEventArgs("NieWstawiajMasy");
        internal static readonly PropertyChangedEventArgs NumerRachunkuBankowego = new PropertyChangedEventArgs("NumerRachunkuBankowego");
        internal static readonly PropertyChangedEventArgs Operator = new PropertyChangedEventArgs("Operator");
        internal static readonly PropertyChangedEventArgs PoczatekZakresuOdbioru = new PropertyChangedEventArgs("PoczatekZakresuOdbioru");
        internal static readonly PropertyChangedEventArgs PotwierdzeniePrzyDoreczeniu = new PropertyChangedEventArgs("PotwierdzeniePrzyDoreczeniu");
        internal static readonly PropertyChangedEventArgs Preawizacja = new PropertyChangedEventArgs("Preawizacja");
        /// <summary>
        /// StaleMpk and StaleUwagi use the stem Stale, while StalyKomentarz and StalyOpisZawartosci
        /// use Staly. Each string must match its property, so the four cannot be brought to one
        /// form here without renaming those properties too.
        /// </summary>
        internal static readonly PropertyChangedEventArgs StaleMpk = new PropertyChangedEventArgs("StaleMpk");
        internal static readonly PropertyChangedEventArgs StaleUwagi = new PropertyChangedEventArgs("StaleUwagi");
        internal static readonly PropertyChangedEventArgs StalyKomentarz = new PropertyChangedEventArgs("StalyKomentarz");
        internal static readonly PropertyChangedEventArgs StalyOpisZawartosci = new PropertyChangedEventArgs("StalyOpisZawartosci");
        internal static readonly PropertyChangedEventArgs SzablonOpisu = new PropertyChangedEventArgs("SzablonOpisu");
        internal static readonly PropertyChangedEventArgs Telefon = new PropertyChangedEventArgs("Telefon");
        /// <summary>
        /// UbezpieczenieZSello and WagaZSello recur in SelloDoGeisUstawieniaProperty with equal
        /// text. The duplicates are separate objects, so code comparing args by reference rather
        /// than by PropertyName would see them as different.
        /// </summary>
        internal static readonly PropertyChangedEventArgs UbezpieczenieZSello = new PropertyChangedEventArgs("UbezpieczenieZSello");
        internal static readonly PropertyChangedEventArgs UstawiajDomyslnyTypPaczki = new PropertyChangedEventArgs("UstawiajDomyslnyTypPaczki");
        internal static readonly PropertyChangedEventArgs UstawiajTypPaczkiNaPodstawieWagi = new PropertyChangedEventArgs("UstawiajTypPaczkiNaPodstawieWagi");
        internal static readonly PropertyChangedEventArgs UstawiajWageDomyslna = new PropertyChangedEventArgs("UstawiajWageDomyslna");
        /// <summary>
        /// Ustawienia and the Ustawienia… entries after it are distinct. Raising Ustawienia does
        /// not by itself tell listeners that UstawieniaWagi or any other Ustawienia… name changed.
        /// </summary>
        internal static readonly PropertyChangedEventArgs Ustawienia = new PropertyChangedEventArgs("Ustawienia");
        internal static readonly PropertyChangedEventArgs UstawieniaLiczbyPaczek = new PropertyChangedEventArgs("UstawieniaLiczbyPaczek");
        internal static readonly PropertyChangedEventArgs UstawieniaOpisu = new PropertyChangedEventArgs("UstawieniaOpisu");
        internal static readonly PropertyChangedEventArgs UstawieniaReferencji = new PropertyChangedEventArgs("UstawieniaReferencji");
        internal static readonly PropertyChangedEventArgs UstawieniaWagi = new PropertyChangedEventArgs("UstawieniaWagi");
        internal static readonly PropertyChangedEventArgs UstawieniaWalutyWartosciPaczki = new PropertyChangedEventArgs("UstawieniaWalutyWartosciPaczki");
        internal static readonly PropertyChangedEventArgs UstawieniaWartosciPaczki = new PropertyChangedEventArgs("UstawieniaWartosciPaczki");
        internal static readonly PropertyChangedEventArgs UstawieniaWymiarow = new PropertyChangedEventArgs("UstawieniaWymiarow");
        internal static readonly PropertyChangedEventArgs WagaZSello = new PropertyChangedEventArgs("WagaZSello");
        internal static readonly PropertyChangedEventArgs WartoscZTransakcji = new PropertyChangedEventArgs("WartoscZTransakcji");
        internal static readonly PropertyChangedEventArgs WartoscZUbezpieczenia = new PropertyChangedEventArgs("WartoscZUbezpieczenia");
        /// <summary>
        /// WstawiajMaseDomyslna, WstawiajWageDomyslna, WstawiajWageZSello and WstawmaseZSello are
        /// all distinct strings. WstawmaseZSello has a lower-case m after Wstaw, so it does not
        /// match a property spelled WstawMaseZSello.
        /// </summary>
        internal static readonly PropertyChangedEventArgs WstawiajMaseDomyslna = new PropertyChangedEventArgs("WstawiajMaseDomyslna");
        internal static readonly PropertyChangedEventArgs WstawiajUbezpieczenieDomyslne = new PropertyChangedEventArgs("WstawiajUbezpieczenieDomyslne");
        internal static readonly PropertyChangedEventArgs WstawiajWageDomyslna = new PropertyChangedEventArgs("WstawiajWageDomyslna");
        internal static readonly PropertyChangedEventArgs WstawiajWageZSello = new PropertyChangedEventArgs("WstawiajWageZSello");
        internal static readonly PropertyChangedEventArgs WstawmaseZSello = new PropertyChangedEventArgs("WstawmaseZSello");
        /// <summary>
        /// The Z… entries from here to ZZamowieniemWiekszymOd are separate names. A change touching
        /// several of them needs one raise per name, because no entry stands for the group.
        /// </summary>
        internal static readonly PropertyChangedEventArgs ZDokumentamiWstepnymiOId = new PropertyChangedEventArgs("ZDokumentamiWstepnymiOId");
        internal static readonly PropertyChangedEventArgs ZDokumentemKoncowym = new PropertyChangedEventArgs("ZDokumentemKoncowym");
        internal static readonly PropertyChangedEventArgs ZDokumentemKoncowymONumerze = new PropertyChangedEventArgs("ZDokumentemKoncowymONumerze");
        internal static readonly PropertyChangedEventArgs ZDokumentemKoncowymWiekszymOd = new PropertyChangedEventArgs("ZDokumentemKoncowymWiekszymOd");
        internal static readonly PropertyChangedEventArgs ZDokumentemWstepnym = new PropertyChangedEventArgs("ZDokumentemWstepnym");
        internal static readonly PropertyChangedEventArgs ZTransakcjaOId = new PropertyChangedEventArgs("ZTransakcjaOId");
        internal static readonly PropertyChangedEventArgs ZZamowieniemONumerze = new PropertyChangedEventArgs("ZZamowieniemONumerze");
        internal static readonly PropertyChangedEventArgs ZZamowieniemWiekszymOd = new PropertyChangedEventArgs("ZZamowieniemWiekszymOd");
        internal static readonly PropertyChangedEventArgs Zapisz = new PropertyChangedEventArgs("Zapisz");
        internal static readonly PropertyChangedEventArgs ZaznaczDlaOciemnialych = new PropertyChangedEventArgs("ZaznaczDlaOciemnialych");
        internal static readonly PropertyChangedEventArgs ZaznaczEgzemplarzBiblioteczny = new PropertyChangedEventArgs("ZaznaczEgzemplarzBiblioteczny");
        internal static readonly PropertyChangedEventArgs ZaznaczPosteRestante = new PropertyChangedEventArgs("ZaznaczPosteRestante");
        /// <summary>
        /// ZaznaczajDorDo10 and ZaznaczajDorDo12 differ only in their digits. The digits are part
        /// of the string, so each notifies only its own property.
        /// </summary>
        internal static readonly PropertyChangedEventArgs ZaznaczajDorDo10 = new PropertyChangedEventArgs("ZaznaczajDorDo10");
        internal static readonly PropertyChangedEventArgs ZaznaczajDorDo12 = new PropertyChangedEventArgs("ZaznaczajDorDo12");
        internal static readonly PropertyChangedEventArgs ZaznaczajDoreczenieDoSieciHandlowych = new PropertyChangedEventArgs("ZaznaczajDoreczenieDoSieciHandlowych");
        internal static readonly PropertyChangedEventArgs ZaznaczajDoreczenieNaAdresPrywatny = new PropertyChangedEventArgs("ZaznaczajDoreczenieNaAdresPrywatny");
        internal static readonly PropertyChangedEventArgs ZaznaczajDostWSobote = new PropertyChangedEventArgs("ZaznaczajDostWSobote");
        internal static readonly PropertyChangedEventArgs ZaznaczajKsztalt = new PropertyChangedEventArgs("ZaznaczajKsztalt");
        internal static readonly PropertyChangedEventArgs ZaznaczajPosteRestante = new PropertyChangedEventArgs("ZaznaczajPosteRestante");
        /// <summary>
        /// ZaznaczajPotwierdzeneiNadNaEmail is spelled with nei and
        /// ZaznaczajPotwierdzenieDorNaEmail with nie. Each string has to stay as the property it
        /// announces is spelled.
        /// </summary>
        internal static readonly PropertyChangedEventArgs ZaznaczajPotwierdzeneiNadNaEmail = new PropertyChangedEventArgs("ZaznaczajPotwierdzeneiNadNaEmail");
        internal static readonly PropertyChangedEventArgs ZaznaczajPotwierdzenieDorNaEmail = new PropertyChangedEventArgs("ZaznaczajPotwierdzenieDorNaEmail");
        internal static readonly PropertyChangedEventArgs ZaznaczajZwrotDokumentow = new PropertyChangedEventArgs("ZaznaczajZwrotDokumentow");
        internal static readonly PropertyChangedEventArgs ZaznaczajZwrotKopiiListu = new PropertyChangedEventArgs("ZaznaczajZwrotKopiiListu");
        /// <summary>
        /// ZwiekszajUbezpieczenieDoKwotyPobrania closes the class. Nothing here reads the fields by
        /// position, so a new entry can go anywhere in the list.
        /// </summary>
        internal static readonly PropertyChangedEventArgs ZwiekszajUbezpieczenieDoKwotyPobrania = new PropertyChangedEventArgs("ZwiekszajUbezpieczenieDoKwotyPobrania");
    }

    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name (the field name is the
    /// property name), as the classes of this part raise them.
    /// </summary>
    internal static class SelloDoGeisUstawieniaProperty
    {
        /// <summary>
        /// SelloDoGeisUstawieniaProperty repeats the pattern for its own 34 names. A name also
        /// present in PropertyChangedArgsCache gets a second object with equal text, which a
        /// listener reading PropertyName cannot tell apart from the first.
        /// </summary>
        internal static readonly PropertyChangedEventArgs DodajNickDoNrRef = new PropertyChangedEventArgs("DodajNickDoNrRef");
        internal static readonly PropertyChangedEventArgs DodajNickDoNrZewn = new PropertyChangedEventArgs("DodajNickDoNrZewn");
        internal static readonly PropertyChangedEventArgs DodajNumerAukcjiDoNrRef = new PropertyChangedEventArgs("DodajNumerAukcjiDoNrRef");
        internal static readonly PropertyChangedEventArgs DodajNumerAukcjiDoNrZewn = new PropertyChangedEventArgs("DodajNumerAukcjiDoNrZewn");
        internal static readonly PropertyChangedEventArgs DodajNumerKoncowyDoNrRef = new PropertyChangedEventArgs("DodajNumerKoncowyDoNrRef");
        internal static readonly PropertyChangedEventArgs DodajNumerKoncowyDoNrZewn = new PropertyChangedEventArgs("DodajNumerKoncowyDoNrZewn");
        /// <summary>
        /// The …DoNrRef and …DoNrZewn entries come as two names per item, so announcing a change to
        /// both targets takes two raises.
        /// </summary>
        internal static readonly PropertyChangedEventArgs DodajSymbolPaczkiDoNrRef = new PropertyChangedEventArgs("DodajSymbolPaczkiDoNrRef");
        internal static readonly PropertyChangedEventArgs DodajSymbolPaczkiDoNrZewn = new PropertyChangedEventArgs("DodajSymbolPaczkiDoNrZewn");
        internal static readonly PropertyChangedEventArgs DodajSymboleTowarowDoNrRef = new PropertyChangedEventArgs("DodajSymboleTowarowDoNrRef");
        internal static readonly PropertyChangedEventArgs DodajSymboleTowarowDoNrZewn = new PropertyChangedEventArgs("DodajSymboleTowarowDoNrZewn");
        internal static readonly PropertyChangedEventArgs DodajTytulAukcjiDoNrRef = new PropertyChangedEventArgs("DodajTytulAukcjiDoNrRef");
        internal static readonly PropertyChangedEventArgs DodajTytulAukcjiDoNrZewn = new PropertyChangedEventArgs("DodajTytulAukcjiDoNrZewn");
        internal static readonly PropertyChangedEventArgs DomyslnaDlugosc = new PropertyChangedEventArgs("DomyslnaDlugosc");
        /// <summary>
        /// DomyslnaKwotaUbezpieczenie ends in e here, unlike DomyslnaKwotaUbezpieczenia in
        /// PropertyChangedArgsCache. A class must use the instance whose text matches its own
        /// property.
        /// </summary>
        internal static readonly PropertyChangedEventArgs DomyslnaKwotaUbezpieczenie = new PropertyChangedEventArgs("DomyslnaKwotaUbezpieczenie");
        /// <summary>
        /// DomyslnaObjetosc and DomyslnaWaluta have no entry with the same text in
        /// PropertyChangedArgsCache, which has DomyslnaWalutaPobrania instead.
        /// </summary>
        internal static readonly PropertyChangedEventArgs DomyslnaObjetosc = new PropertyChangedEventArgs("DomyslnaObjetosc");
        internal static readonly PropertyChangedEventArgs DomyslnaSzerokosc = new PropertyChangedEventArgs("DomyslnaSzerokosc");
        internal static readonly PropertyChangedEventArgs DomyslnaWaga = new PropertyChangedEventArgs("DomyslnaWaga");
        internal static readonly PropertyChangedEventArgs DomyslnaWaluta = new PropertyChangedEventArgs("DomyslnaWaluta");
        internal static readonly PropertyChangedEventArgs DomyslnaWysokosc = new PropertyChangedEventArgs("DomyslnaWysokosc");
        internal static readonly PropertyChangedEventArgs DomyslneUwagiDlaOdbiorcy = new PropertyChangedEventArgs("DomyslneUwagiDlaOdbiorcy");
        internal static readonly PropertyChangedEventArgs DomyslnyKodJednManipulacyjnej = new PropertyChangedEventArgs("DomyslnyKodJednManipulacyjnej");
        internal static readonly PropertyChangedEventArgs DomyslnyKodKraju = new PropertyChangedEventArgs("DomyslnyKodKraju");
        internal static readonly PropertyChangedEventArgs NumerRachunkuBankowego = new PropertyChangedEventArgs("NumerRachunkuBankowego");
        internal static readonly PropertyChangedEventArgs UbezpieczenieZSello = new PropertyChangedEventArgs("UbezpieczenieZSello");
        internal static readonly PropertyChangedEventArgs UstawiajPobranieExpress = new PropertyChangedEventArgs("UstawiajPobranieExpress");
        /// <summary>
        /// UzywajBiezacejDatyJakoDataNadania, UzywajWybranejDatyJakoDataNadania and
        /// WybranaDataNadania are three names. A change that alters more than one of them needs one
        /// raise per name.
        /// </summary>
        internal static readonly PropertyChangedEventArgs UzywajBiezacejDatyJakoDataNadania = new PropertyChangedEventArgs("UzywajBiezacejDatyJakoDataNadania");
        internal static readonly PropertyChangedEventArgs UzywajWybranejDatyJakoDataNadania = new PropertyChangedEventArgs("UzywajWybranejDatyJakoDataNadania");
        internal static readonly PropertyChangedEventArgs WagaZSello = new PropertyChangedEventArgs("WagaZSello");
        /// <summary>
        /// WsatwiajDomyslnaWage keeps its letters as they stand, and WstawiajDomyslneUBezpieczenie
        /// has a capital B. Changing the text here without changing the property would announce a
        /// name that no property has.
        /// </summary>
        internal static readonly PropertyChangedEventArgs WsatwiajDomyslnaWage = new PropertyChangedEventArgs("WsatwiajDomyslnaWage");
        internal static readonly PropertyChangedEventArgs WstawiajDomyslneUBezpieczenie = new PropertyChangedEventArgs("WstawiajDomyslneUBezpieczenie");
        internal static readonly PropertyChangedEventArgs WybranaDataNadania = new PropertyChangedEventArgs("WybranaDataNadania");
        /// <summary>
        /// ZaznaczAdresPrywatnyB2C, ZaznaczAwizacjaSmsDostawy and ZaznaczNiestandard have no entry
        /// with the same text in PropertyChangedArgsCache.
        /// </summary>
        internal static readonly PropertyChangedEventArgs ZaznaczAdresPrywatnyB2C = new PropertyChangedEventArgs("ZaznaczAdresPrywatnyB2C");
        internal static readonly PropertyChangedEventArgs ZaznaczAwizacjaSmsDostawy = new PropertyChangedEventArgs("ZaznaczAwizacjaSmsDostawy");
        internal static readonly PropertyChangedEventArgs ZaznaczNiestandard = new PropertyChangedEventArgs("ZaznaczNiestandard");
    }

    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name (the field name is the
    /// property name), as the classes of this part raise them.
    /// </summary>
    internal static class Names
    {
        /// <summary>
        /// Names holds 21 entries with short, general names such as CzyWybrany, Symbol and
        /// Zawartosc. Id is also in PropertyChangedArgsCache with equal text. Symbol equals the
        /// text that ReferencjaPaczkiSello builds with nameof(Symbol) for its own raise.
        /// </summary>
        internal static readonly PropertyChangedEventArgs CzyWybrany = new PropertyChangedEventArgs("CzyWybrany");
        internal static readonly PropertyChangedEventArgs DataUtworzenia = new PropertyChangedEventArgs("DataUtworzenia");
        internal static readonly PropertyChangedEventArgs DataWysylki = new PropertyChangedEventArgs("DataWysylki");
        internal static readonly PropertyChangedEventArgs Dostawca = new PropertyChangedEventArgs("Dostawca");
        internal static readonly PropertyChangedEventArgs DostepnaDlaDokumentow = new PropertyChangedEventArgs("DostepnaDlaDokumentow");
        internal static readonly PropertyChangedEventArgs DostepnaNaWydruki = new PropertyChangedEventArgs("DostepnaNaWydruki");
        /// <summary>
        /// ID and Id differ only in letter case. Ordinal string comparison treats them as two
        /// names, so a class must raise the one matching its property's exact casing.
        /// </summary>
        internal static readonly PropertyChangedEventArgs ID = new PropertyChangedEventArgs("ID");
        internal static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        internal static readonly PropertyChangedEventArgs IdDostawcy = new PropertyChangedEventArgs("IdDostawcy");
        internal static readonly PropertyChangedEventArgs IdUzytkownika = new PropertyChangedEventArgs("IdUzytkownika");
        internal static readonly PropertyChangedEventArgs IdWlasciciela = new PropertyChangedEventArgs("IdWlasciciela");
        internal static readonly PropertyChangedEventArgs IloscPaczek = new PropertyChangedEventArgs("IloscPaczek");
        internal static readonly PropertyChangedEventArgs Metoda = new PropertyChangedEventArgs("Metoda");
        internal static readonly PropertyChangedEventArgs NazwaDostawcy = new PropertyChangedEventArgs("NazwaDostawcy");
        internal static readonly PropertyChangedEventArgs NazwaUzytkownika = new PropertyChangedEventArgs("NazwaUzytkownika");
        internal static readonly PropertyChangedEventArgs RodzajWlasciciela = new PropertyChangedEventArgs("RodzajWlasciciela");
        internal static readonly PropertyChangedEventArgs SposobDostawy = new PropertyChangedEventArgs("SposobDostawy");
        internal static readonly PropertyChangedEventArgs Symbol = new PropertyChangedEventArgs("Symbol");
        internal static readonly PropertyChangedEventArgs Wazna = new PropertyChangedEventArgs("Wazna");
        internal static readonly PropertyChangedEventArgs Zawartosc = new PropertyChangedEventArgs("Zawartosc");
        /// <summary>
        /// Zrobione is the last entry. The class holds only args and no logic, so adding a name
        /// means adding one more field of this form.
        /// </summary>
        internal static readonly PropertyChangedEventArgs Zrobione = new PropertyChangedEventArgs("Zrobione");
    }

    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name (the field name is the
    /// property name), as the classes of this part raise them.
    /// </summary>
    internal static class PWlasnosci
    {
        /// <summary>
        /// PWlasnosci holds 18 names, and each one also appears with equal text in
        /// PropertyChangedArgsCache. Both instances for a name carry the same PropertyName, so a
        /// listener treats a raise with either the same way.
        /// </summary>
        internal static readonly PropertyChangedEventArgs DodajNazweAukcjiDoOpisu = new PropertyChangedEventArgs("DodajNazweAukcjiDoOpisu");
        internal static readonly PropertyChangedEventArgs DodajNickKupujacegoDoOpisu = new PropertyChangedEventArgs("DodajNickKupujacegoDoOpisu");
        internal static readonly PropertyChangedEventArgs DodajNumerAukcjiDoOpisu = new PropertyChangedEventArgs("DodajNumerAukcjiDoOpisu");
        internal static readonly PropertyChangedEventArgs DodajNumerKoncowyDoOpisu = new PropertyChangedEventArgs("DodajNumerKoncowyDoOpisu");
        internal static readonly PropertyChangedEventArgs DodajNumerParagonuDoOpisu = new PropertyChangedEventArgs("DodajNumerParagonuDoOpisu");
        internal static readonly PropertyChangedEventArgs DodajSymbolPaczkiDoOpisu = new PropertyChangedEventArgs("DodajSymbolPaczkiDoOpisu");
        internal static readonly PropertyChangedEventArgs DodajSymboleTowarow = new PropertyChangedEventArgs("DodajSymboleTowarow");
        internal static readonly PropertyChangedEventArgs DomyslnaKategoria = new PropertyChangedEventArgs("DomyslnaKategoria");
        internal static readonly PropertyChangedEventArgs DomyslnaWaga = new PropertyChangedEventArgs("DomyslnaWaga");
        internal static readonly PropertyChangedEventArgs DomyslnaWagaPaczki = new PropertyChangedEventArgs("DomyslnaWagaPaczki");
        internal static readonly PropertyChangedEventArgs DomyslnyFormat = new PropertyChangedEventArgs("DomyslnyFormat");
        /// <summary>
        /// NieWstawiajMasy, WstawiajMaseDomyslna and WstawmaseZSello appear here as they do in
        /// PropertyChangedArgsCache, with the lower-case m in WstawmaseZSello kept.
        /// </summary>
        internal static readonly PropertyChangedEventArgs NieWstawiajMasy = new PropertyChangedEventArgs("NieWstawiajMasy");
        internal static readonly PropertyChangedEventArgs StalyOpisZawartosci = new PropertyChangedEventArgs("StalyOpisZawartosci");
        internal static readonly PropertyChangedEventArgs UstawiajWageDomyslna = new PropertyChangedEventArgs("UstawiajWageDomyslna");
        internal static readonly PropertyChangedEventArgs WstawiajMaseDomyslna = new PropertyChangedEventArgs("WstawiajMaseDomyslna");
        internal static readonly PropertyChangedEventArgs WstawiajWageZSello = new PropertyChangedEventArgs("WstawiajWageZSello");
        internal static readonly PropertyChangedEventArgs WstawmaseZSello = new PropertyChangedEventArgs("WstawmaseZSello");
        /// <summary>
        /// ZaznaczajPosteRestante is also in PropertyChangedArgsCache, next to ZaznaczPosteRestante
        /// without the aj. Those two are different names.
        /// </summary>
        internal static readonly PropertyChangedEventArgs ZaznaczajPosteRestante = new PropertyChangedEventArgs("ZaznaczajPosteRestante");
    }

    /// <summary>
    /// Property names taken from an expression (() => Wlasciwosc) and the change arguments for them.
    /// </summary>
    internal static class PropertyNameProvider
    {
        /// <summary>
        /// Get reads the member name from an expression tree: () =&gt; Symbol gives "Symbol", and
        /// the lambda only compiles if the member exists. The body must be a member access. ()
        /// =&gt; a.B.C gives "C", the last member, while a method call such as () =&gt;
        /// x.ToString() is not a MemberExpression and the cast throws InvalidCastException. When T
        /// is given as object for a value-type property, the compiler wraps the access in a
        /// conversion node and the cast fails the same way.
        /// </summary>
        internal static string Get<T>(Expression<Func<T>> wlasciwosc)
        {
            // A null wlasciwosc throws NullReferenceException when Body is read, before the cast.
            return ((MemberExpression)wlasciwosc.Body).Member.Name;
        }

        /// <summary>
        /// PropertyEventArgs builds a new args object on each call, so unlike the cached fields it
        /// allocates per raise. The name is passed on without a check, and an empty or null name
        /// follows the INotifyPropertyChanged convention that all properties changed.
        /// </summary>
        internal static PropertyChangedEventArgs PropertyEventArgs(object nadawca, string nazwaWlasciwosci)
        {
            return new PropertyChangedEventArgs(nazwaWlasciwosci);
        }
    }
}
