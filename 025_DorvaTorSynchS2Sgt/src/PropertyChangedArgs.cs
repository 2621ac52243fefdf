/*
 * Keeps one PropertyChangedEventArgs per property name in static readonly fields. Code raising a
 * PropertyChanged event can pass a shared object, as in handler(this, PropertyChangedArgs.Stan),
 * instead of allocating new args on each change. Each field's PropertyName is the same string as
 * its identifier, so PropertyChangedArgs.Stan carries "Stan". The fields never refer to one
 * another and hold no changing state. All 166 are built together the first time the class is
 * initialized and are only read afterwards.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System;

/// <summary>
/// The class is static and has no access modifier, so it is internal to the assembly and cannot be
/// instantiated. It sits in the global namespace, so callers reach it as PropertyChangedArgs.Name
/// without a using directive. It has no static constructor, so the runtime may run the field
/// initializers at any point before the first field is read.
/// </summary>
static class PropertyChangedArgs
{
  /// <summary>
  /// Every field follows this pattern: one instance whose PropertyName is the literal passed in,
  /// here "AkcjiBlednych". PropertyChangedEventArgs exposes PropertyName only for reading, so one
  /// instance can go to every handler on every raise without being altered.
  /// </summary>
  internal static readonly PropertyChangedEventArgs AkcjiBlednych = new PropertyChangedEventArgs("AkcjiBlednych");
  /// <summary>
  /// The literal must match the raised property's name exactly. WPF bindings compare PropertyName
  /// with their path, so a misspelt "AkcjiDoWykonania" here would leave bound controls showing old
  /// values and throw no error.
  /// </summary>
  internal static readonly PropertyChangedEventArgs AkcjiDoWykonania = new PropertyChangedEventArgs("AkcjiDoWykonania");
  internal static readonly PropertyChangedEventArgs AkcjiPoprawnych = new PropertyChangedEventArgs("AkcjiPoprawnych");
  internal static readonly PropertyChangedEventArgs AkcjiWykonanych = new PropertyChangedEventArgs("AkcjiWykonanych");
  /// <summary>
  /// The names are plain string literals, not nameof expressions. Renaming a property does not
  /// update its literal, and the string must be changed by hand for notifications to keep reaching
  /// listeners.
  /// </summary>
  internal static readonly PropertyChangedEventArgs CzyCenaPwJakoWartoscRw = new PropertyChangedEventArgs("CzyCenaPwJakoWartoscRw");
  internal static readonly PropertyChangedEventArgs CzyDodacDoIstniejacego = new PropertyChangedEventArgs("CzyDodacDoIstniejacego");
  /// <summary>
  /// Matching is case-sensitive, so this entry, whose literal ends in upper-case NIP, would not
  /// refresh a property named CzyJestNip.
  /// </summary>
  internal static readonly PropertyChangedEventArgs CzyJestNIP = new PropertyChangedEventArgs("CzyJestNIP");
  internal static readonly PropertyChangedEventArgs CzyOgraniczacDni = new PropertyChangedEventArgs("CzyOgraniczacDni");
  /// <summary>
  /// To WPF, a null or empty PropertyName means every property changed. No entry here uses that, so
  /// each notification refreshes only bindings to its one named property.
  /// </summary>
  internal static readonly PropertyChangedEventArgs CzySukces = new PropertyChangedEventArgs("CzySukces");
  internal static readonly PropertyChangedEventArgs CzyUruchomione = new PropertyChangedEventArgs("CzyUruchomione");
  /// <summary>
  /// The field is readonly, so the reference cannot be replaced after initialization, and any
  /// assignment to it outside the initializer fails to compile.
  /// </summary>
  internal static readonly PropertyChangedEventArgs DaneTransakcji = new PropertyChangedEventArgs("DaneTransakcji");
  internal static readonly PropertyChangedEventArgs DataImportu = new PropertyChangedEventArgs("DataImportu");
  internal static readonly PropertyChangedEventArgs DataWykonania = new PropertyChangedEventArgs("DataWykonania");
  internal static readonly PropertyChangedEventArgs DataZapisu = new PropertyChangedEventArgs("DataZapisu");
  internal static readonly PropertyChangedEventArgs DefinicjaTresci = new PropertyChangedEventArgs("DefinicjaTresci");
  /// <summary>
  /// DefinicjeAkcji and DefinicjaTresci differ by a few letters. Handlers comparing PropertyName
  /// with string equality treat them as unrelated, so raising one never triggers work keyed on the
  /// other.
  /// </summary>
  internal static readonly PropertyChangedEventArgs DefinicjeAkcji = new PropertyChangedEventArgs("DefinicjeAkcji");
  internal static readonly PropertyChangedEventArgs DodajEnterNaKoncu = new PropertyChangedEventArgs("DodajEnterNaKoncu");
  internal static readonly PropertyChangedEventArgs DodajEnterNaPoczatku = new PropertyChangedEventArgs("DodajEnterNaPoczatku");
  /// <summary>
  /// DodajMapowanie and its two longer variants are three separate strings. A handler testing
  /// StartsWith("DodajMapowanie") would match all three, while an equality test matches exactly
  /// one.
  /// </summary>
  internal static readonly PropertyChangedEventArgs DodajMapowanie = new PropertyChangedEventArgs("DodajMapowanie");
  internal static readonly PropertyChangedEventArgs DodajMapowanieDostawcyNaPozycjeKredytu = new PropertyChangedEventArgs("DodajMapowanieDostawcyNaPozycjeKredytu");
  internal static readonly PropertyChangedEventArgs DodajMapowaniePosrednikaPlatnosciNaPozycjeKredytu = new PropertyChangedEventArgs("DodajMapowaniePosrednikaPlatnosciNaPozycjeKredytu");
  internal static readonly PropertyChangedEventArgs DodajNowaAkcje = new PropertyChangedEventArgs("DodajNowaAkcje");
  internal static readonly PropertyChangedEventArgs DodajZnakiNaKoncu = new PropertyChangedEventArgs("DodajZnakiNaKoncu");
  /// <summary>
  /// Raising DodajZnakiNaKoncu does not notify listeners of DodajZnakiNaKoncuZnaki. Code that
  /// changes both values needs to raise both fields.
  /// </summary>
  internal static readonly PropertyChangedEventArgs DodajZnakiNaKoncuZnaki = new PropertyChangedEventArgs("DodajZnakiNaKoncuZnaki");
  internal static readonly PropertyChangedEventArgs Dostawca = new PropertyChangedEventArgs("Dostawca");
  /// <summary>
  /// The entries from here through DostepniPosrednicyPlatnosci keep the one-name-per-field rule. If
  /// a property's value is a collection, raising its entry reports that the property's value
  /// changed. Items added inside the same collection object are reported separately, for example
  /// through INotifyCollectionChanged.
  /// </summary>
  internal static readonly PropertyChangedEventArgs DostepneKategorie = new PropertyChangedEventArgs("DostepneKategorie");
  internal static readonly PropertyChangedEventArgs DostepneMapowania = new PropertyChangedEventArgs("DostepneMapowania");
  internal static readonly PropertyChangedEventArgs DostepnePola = new PropertyChangedEventArgs("DostepnePola");
  internal static readonly PropertyChangedEventArgs DostepnePolaWlasne = new PropertyChangedEventArgs("DostepnePolaWlasne");
  internal static readonly PropertyChangedEventArgs DostepnePozycjeKarty = new PropertyChangedEventArgs("DostepnePozycjeKarty");
  internal static readonly PropertyChangedEventArgs DostepnePozycjeKredytu = new PropertyChangedEventArgs("DostepnePozycjeKredytu");
  internal static readonly PropertyChangedEventArgs DostepnePozycjeSlownika = new PropertyChangedEventArgs("DostepnePozycjeSlownika");
  internal static readonly PropertyChangedEventArgs DostepneRekordySlownika = new PropertyChangedEventArgs("DostepneRekordySlownika");
  internal static readonly PropertyChangedEventArgs DostepneSposobyDostawy = new PropertyChangedEventArgs("DostepneSposobyDostawy");
  internal static readonly PropertyChangedEventArgs DostepneTypy = new PropertyChangedEventArgs("DostepneTypy");
  internal static readonly PropertyChangedEventArgs DostepneTypyDokumentuKoncowego = new PropertyChangedEventArgs("DostepneTypyDokumentuKoncowego");
  internal static readonly PropertyChangedEventArgs DostepneTypyPlatnosci = new PropertyChangedEventArgs("DostepneTypyPlatnosci");
  internal static readonly PropertyChangedEventArgs DostepneTypySynchronizacji = new PropertyChangedEventArgs("DostepneTypySynchronizacji");
  internal static readonly PropertyChangedEventArgs DostepniDostawcy = new PropertyChangedEventArgs("DostepniDostawcy");
  internal static readonly PropertyChangedEventArgs DostepniPosrednicyPlatnosci = new PropertyChangedEventArgs("DostepniPosrednicyPlatnosci");
  /// <summary>
  /// Inside this class the simple name Guid binds to this field. Any code added here that needs the
  /// System.Guid type must write System.Guid in full. Outside the class the field is reached as
  /// PropertyChangedArgs.Guid, so no clash arises there.
  /// </summary>
  internal static readonly PropertyChangedEventArgs Guid = new PropertyChangedEventArgs("Guid");
  internal static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
  internal static readonly PropertyChangedEventArgs IdDokumentuKoncowego = new PropertyChangedEventArgs("IdDokumentuKoncowego");
  internal static readonly PropertyChangedEventArgs IdTransakcji = new PropertyChangedEventArgs("IdTransakcji");
  internal static readonly PropertyChangedEventArgs IdZamowienia = new PropertyChangedEventArgs("IdZamowienia");
  internal static readonly PropertyChangedEventArgs Interwal = new PropertyChangedEventArgs("Interwal");
  internal static readonly PropertyChangedEventArgs JakoKarta = new PropertyChangedEventArgs("JakoKarta");
  internal static readonly PropertyChangedEventArgs JakoKartaPozycja = new PropertyChangedEventArgs("JakoKartaPozycja");
  /// <summary>
  /// JakoKredyt and its five longer variants are six distinct notifications. A change that affects
  /// several of those properties needs one raise per affected field.
  /// </summary>
  internal static readonly PropertyChangedEventArgs JakoKredyt = new PropertyChangedEventArgs("JakoKredyt");
  internal static readonly PropertyChangedEventArgs JakoKredytKupiecki = new PropertyChangedEventArgs("JakoKredytKupiecki");
  internal static readonly PropertyChangedEventArgs JakoKredytKupieckiTermin = new PropertyChangedEventArgs("JakoKredytKupieckiTermin");
  internal static readonly PropertyChangedEventArgs JakoKredytMapowania = new PropertyChangedEventArgs("JakoKredytMapowania");
  internal static readonly PropertyChangedEventArgs JakoKredytPoPlatnosci = new PropertyChangedEventArgs("JakoKredytPoPlatnosci");
  internal static readonly PropertyChangedEventArgs JakoKredytPoPlatnosciMapowania = new PropertyChangedEventArgs("JakoKredytPoPlatnosciMapowania");
  internal static readonly PropertyChangedEventArgs JakoPrzelew = new PropertyChangedEventArgs("JakoPrzelew");
  internal static readonly PropertyChangedEventArgs Kategoria = new PropertyChangedEventArgs("Kategoria");
  internal static readonly PropertyChangedEventArgs KategoriaBezWiadomosci = new PropertyChangedEventArgs("KategoriaBezWiadomosci");
  internal static readonly PropertyChangedEventArgs KategoriaZWiadomoscia = new PropertyChangedEventArgs("KategoriaZWiadomoscia");
  /// <summary>
  /// Because one instance is shared, handlers receive the same args object on every raise of this
  /// name. A handler that kept the args to tell two raises apart would find them identical, since
  /// no per-raise data is carried.
  /// </summary>
  internal static readonly PropertyChangedEventArgs Komunikat = new PropertyChangedEventArgs("Komunikat");
  internal static readonly PropertyChangedEventArgs KonfiguracjaPol = new PropertyChangedEventArgs("KonfiguracjaPol");
  internal static readonly PropertyChangedEventArgs LiczbaDniWstecz = new PropertyChangedEventArgs("LiczbaDniWstecz");
  internal static readonly PropertyChangedEventArgs LiczbaDodatkowychDni = new PropertyChangedEventArgs("LiczbaDodatkowychDni");
  internal static readonly PropertyChangedEventArgs Mapowania = new PropertyChangedEventArgs("Mapowania");
  internal static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
  internal static readonly PropertyChangedEventArgs Notatki = new PropertyChangedEventArgs("Notatki");
  internal static readonly PropertyChangedEventArgs Numer = new PropertyChangedEventArgs("Numer");
  internal static readonly PropertyChangedEventArgs NumerDokumentuKoncowego = new PropertyChangedEventArgs("NumerDokumentuKoncowego");
  internal static readonly PropertyChangedEventArgs NumerZamowienia = new PropertyChangedEventArgs("NumerZamowienia");
  internal static readonly PropertyChangedEventArgs OgraniczenieDni = new PropertyChangedEventArgs("OgraniczenieDni");
  internal static readonly PropertyChangedEventArgs ParametryImportu = new PropertyChangedEventArgs("ParametryImportu");
  /// <summary>
  /// PolaDoZapisu and PoleDoZapisu differ in one letter. Mixing them up still compiles and raises a
  /// notification, but for the other property, so the intended binding does not refresh.
  /// </summary>
  internal static readonly PropertyChangedEventArgs PolaDoZapisu = new PropertyChangedEventArgs("PolaDoZapisu");
  internal static readonly PropertyChangedEventArgs PoleDoZapisu = new PropertyChangedEventArgs("PoleDoZapisu");
  internal static readonly PropertyChangedEventArgs PoleTekstoweDoZapisuUwag = new PropertyChangedEventArgs("PoleTekstoweDoZapisuUwag");
  internal static readonly PropertyChangedEventArgs Posrednik = new PropertyChangedEventArgs("Posrednik");
  internal static readonly PropertyChangedEventArgs Pozycja = new PropertyChangedEventArgs("Pozycja");
  internal static readonly PropertyChangedEventArgs PozycjaSlownika = new PropertyChangedEventArgs("PozycjaSlownika");
  internal static readonly PropertyChangedEventArgs PrzeniesAkcjeNizej = new PropertyChangedEventArgs("PrzeniesAkcjeNizej");
  internal static readonly PropertyChangedEventArgs PrzeniesAkcjeWyzej = new PropertyChangedEventArgs("PrzeniesAkcjeWyzej");
  internal static readonly PropertyChangedEventArgs PrzenoszeniePlatnosci = new PropertyChangedEventArgs("PrzenoszeniePlatnosci");
  internal static readonly PropertyChangedEventArgs RekordSlownika = new PropertyChangedEventArgs("RekordSlownika");
  internal static readonly PropertyChangedEventArgs SposobDostawy = new PropertyChangedEventArgs("SposobDostawy");
  internal static readonly PropertyChangedEventArgs SprawdzStan = new PropertyChangedEventArgs("SprawdzStan");
  internal static readonly PropertyChangedEventArgs SprawdzStanMontuj = new PropertyChangedEventArgs("SprawdzStanMontuj");
  internal static readonly PropertyChangedEventArgs SprawdzStanSkladnikow = new PropertyChangedEventArgs("SprawdzStanSkladnikow");
  internal static readonly PropertyChangedEventArgs SprobojZmontowacKomplet = new PropertyChangedEventArgs("SprobojZmontowacKomplet");
  /// <summary>
  /// A test such as PropertyName == "Stan" matches only this entry. Contains("Stan") would also
  /// match SprawdzStan and its two longer variants.
  /// </summary>
  internal static readonly PropertyChangedEventArgs Stan = new PropertyChangedEventArgs("Stan");
  internal static readonly PropertyChangedEventArgs Tekst = new PropertyChangedEventArgs("Tekst");
  internal static readonly PropertyChangedEventArgs TerminRealizacji = new PropertyChangedEventArgs("TerminRealizacji");
  internal static readonly PropertyChangedEventArgs TylkoDokumentyNiezrealizowane = new PropertyChangedEventArgs("TylkoDokumentyNiezrealizowane");
  /// <summary>
  /// TylkoDokumentyWKategorii and TylkoDokumentyWKategoriiKategoria are separate notifications, as
  /// are the two Regex variants that follow their shorter names. Each member of a pair needs its
  /// own raise when its value changes.
  /// </summary>
  internal static readonly PropertyChangedEventArgs TylkoDokumentyWKategorii = new PropertyChangedEventArgs("TylkoDokumentyWKategorii");
  internal static readonly PropertyChangedEventArgs TylkoDokumentyWKategoriiKategoria = new PropertyChangedEventArgs("TylkoDokumentyWKategoriiKategoria");
  internal static readonly PropertyChangedEventArgs TylkoSpelniajaceWarunek = new PropertyChangedEventArgs("TylkoSpelniajaceWarunek");
  internal static readonly PropertyChangedEventArgs TylkoSpelniajaceWarunekRegex = new PropertyChangedEventArgs("TylkoSpelniajaceWarunekRegex");
  internal static readonly PropertyChangedEventArgs TylkoZDokumentemKoncowym = new PropertyChangedEventArgs("TylkoZDokumentemKoncowym");
  internal static readonly PropertyChangedEventArgs TylkoZDokumentemWstepnym = new PropertyChangedEventArgs("TylkoZDokumentemWstepnym");
  /// <summary>
  /// Typ is a prefix of the three entries after it, yet each is matched on its own. Raising Typ
  /// tells a WPF binding on TypSello nothing.
  /// </summary>
  internal static readonly PropertyChangedEventArgs Typ = new PropertyChangedEventArgs("Typ");
  internal static readonly PropertyChangedEventArgs TypSello = new PropertyChangedEventArgs("TypSello");
  internal static readonly PropertyChangedEventArgs TypSynchronizacji = new PropertyChangedEventArgs("TypSynchronizacji");
  internal static readonly PropertyChangedEventArgs TypTransakcji = new PropertyChangedEventArgs("TypTransakcji");
  internal static readonly PropertyChangedEventArgs UcinajTekst = new PropertyChangedEventArgs("UcinajTekst");
  /// <summary>
  /// The value behind UcinajTekstLiczbaZnakow needs its own raise. Raising UcinajTekst leaves a
  /// binding on that name unrefreshed.
  /// </summary>
  internal static readonly PropertyChangedEventArgs UcinajTekstLiczbaZnakow = new PropertyChangedEventArgs("UcinajTekstLiczbaZnakow");
  internal static readonly PropertyChangedEventArgs UstalanieSposobuDostawy = new PropertyChangedEventArgs("UstalanieSposobuDostawy");
  internal static readonly PropertyChangedEventArgs Ustawienia = new PropertyChangedEventArgs("Ustawienia");
  /// <summary>
  /// Ustawienia, UstawieniaSynchronizatora and ZapiszUstawieniaSynchronizatora are three unrelated
  /// strings to an equality check.
  /// </summary>
  internal static readonly PropertyChangedEventArgs UstawieniaSynchronizatora = new PropertyChangedEventArgs("UstawieniaSynchronizatora");
  internal static readonly PropertyChangedEventArgs UsunMapowanie = new PropertyChangedEventArgs("UsunMapowanie");
  internal static readonly PropertyChangedEventArgs UsunWybranaAkcje = new PropertyChangedEventArgs("UsunWybranaAkcje");
  internal static readonly PropertyChangedEventArgs UsunWybraneMapowanie = new PropertyChangedEventArgs("UsunWybraneMapowanie");
  internal static readonly PropertyChangedEventArgs UsunWybraneMapowanieDostawcyNaPozycjeKredytu = new PropertyChangedEventArgs("UsunWybraneMapowanieDostawcyNaPozycjeKredytu");
  internal static readonly PropertyChangedEventArgs UsunWybraneMapowaniePlatnosciNaPozycjeKredytu = new PropertyChangedEventArgs("UsunWybraneMapowaniePlatnosciNaPozycjeKredytu");
  internal static readonly PropertyChangedEventArgs WlaczSynchonizacje = new PropertyChangedEventArgs("WlaczSynchonizacje");
  internal static readonly PropertyChangedEventArgs WpisanyNumerZamowienia = new PropertyChangedEventArgs("WpisanyNumerZamowienia");
  /// <summary>
  /// The constructor only stores the string. Nothing checks that a property named WpisanyTekst
  /// exists, so an entry whose property is gone still compiles, and raising it refreshes no
  /// binding.
  /// </summary>
  internal static readonly PropertyChangedEventArgs WpisanyTekst = new PropertyChangedEventArgs("WpisanyTekst");
  /// <summary>
  /// The base name and its Prefix, Separator and Sufix variants are four independent notifications.
  /// A handler watching only the base name misses changes to the other three.
  /// </summary>
  internal static readonly PropertyChangedEventArgs WstawiajNazwyBlednychDoUwag = new PropertyChangedEventArgs("WstawiajNazwyBlednychDoUwag");
  internal static readonly PropertyChangedEventArgs WstawiajNazwyBlednychDoUwagPrefix = new PropertyChangedEventArgs("WstawiajNazwyBlednychDoUwagPrefix");
  internal static readonly PropertyChangedEventArgs WstawiajNazwyBlednychDoUwagSeparator = new PropertyChangedEventArgs("WstawiajNazwyBlednychDoUwagSeparator");
  internal static readonly PropertyChangedEventArgs WstawiajNazwyBlednychDoUwagSufix = new PropertyChangedEventArgs("WstawiajNazwyBlednychDoUwagSufix");
  /// <summary>
  /// WszystkieNotatki and Notatki are distinct names, so raising one does not refresh bindings on
  /// the other.
  /// </summary>
  internal static readonly PropertyChangedEventArgs WszystkieNotatki = new PropertyChangedEventArgs("WszystkieNotatki");
  /// <summary>
  /// Each entry starting with Wybran is its own name. For example, a handler keyed on
  /// WybranyDostawca ignores DostepniDostawcy.
  /// </summary>
  internal static readonly PropertyChangedEventArgs WybranaAkcja = new PropertyChangedEventArgs("WybranaAkcja");
  internal static readonly PropertyChangedEventArgs WybranaPozycjaKredytu = new PropertyChangedEventArgs("WybranaPozycjaKredytu");
  internal static readonly PropertyChangedEventArgs WybranaPozycjaSlownika = new PropertyChangedEventArgs("WybranaPozycjaSlownika");
  internal static readonly PropertyChangedEventArgs WybranaTransakcja = new PropertyChangedEventArgs("WybranaTransakcja");
  internal static readonly PropertyChangedEventArgs WybraneMapowanie = new PropertyChangedEventArgs("WybraneMapowanie");
  internal static readonly PropertyChangedEventArgs WybraneMapowanieDostawcyNaPozycjeKredytu = new PropertyChangedEventArgs("WybraneMapowanieDostawcyNaPozycjeKredytu");
  internal static readonly PropertyChangedEventArgs WybraneMapowaniePlatnosciNaKredyt = new PropertyChangedEventArgs("WybraneMapowaniePlatnosciNaKredyt");
  internal static readonly PropertyChangedEventArgs WybranyDostawca = new PropertyChangedEventArgs("WybranyDostawca");
  internal static readonly PropertyChangedEventArgs WybranyPosrednikPlatnosci = new PropertyChangedEventArgs("WybranyPosrednikPlatnosci");
  internal static readonly PropertyChangedEventArgs WybranyRekordSlownika = new PropertyChangedEventArgs("WybranyRekordSlownika");
  internal static readonly PropertyChangedEventArgs WybranySposobDostawy = new PropertyChangedEventArgs("WybranySposobDostawy");
  internal static readonly PropertyChangedEventArgs WybranyTyp = new PropertyChangedEventArgs("WybranyTyp");
  internal static readonly PropertyChangedEventArgs WybranyTypDokumentuKoncowego = new PropertyChangedEventArgs("WybranyTypDokumentuKoncowego");
  internal static readonly PropertyChangedEventArgs WybranyZastepnik = new PropertyChangedEventArgs("WybranyZastepnik");
  internal static readonly PropertyChangedEventArgs WydrukDokumentu = new PropertyChangedEventArgs("WydrukDokumentu");
  internal static readonly PropertyChangedEventArgs WykluczSpelniajaceWarunek = new PropertyChangedEventArgs("WykluczSpelniajaceWarunek");
  internal static readonly PropertyChangedEventArgs WykluczSpelniajaceWarunekRegex = new PropertyChangedEventArgs("WykluczSpelniajaceWarunekRegex");
  internal static readonly PropertyChangedEventArgs WykonajPonownieWybranaAkcje = new PropertyChangedEventArgs("WykonajPonownieWybranaAkcje");
  internal static readonly PropertyChangedEventArgs WykonajSynchronizacjeDlaZamowienia = new PropertyChangedEventArgs("WykonajSynchronizacjeDlaZamowienia");
  internal static readonly PropertyChangedEventArgs WylaczSynchronizacje = new PropertyChangedEventArgs("WylaczSynchronizacje");
  internal static readonly PropertyChangedEventArgs WyswietlAkcjeDoTransakcji = new PropertyChangedEventArgs("WyswietlAkcjeDoTransakcji");
  /// <summary>
  /// In this stretch the order is alphabetical ignoring case. WyswietlOknoUstawienMapowania
  /// precedes WyswietloneAkcje because 'k' comes before 'n', and WyswietlPozycjeSlownika follows
  /// both because 'o' comes before 'p'. An ordinal sort would put the upper-case 'P' entry before
  /// the 'o' ones.
  /// </summary>
  internal static readonly PropertyChangedEventArgs WyswietlOknoUstawienMapowania = new PropertyChangedEventArgs("WyswietlOknoUstawienMapowania");
  internal static readonly PropertyChangedEventArgs WyswietloneAkcje = new PropertyChangedEventArgs("WyswietloneAkcje");
  internal static readonly PropertyChangedEventArgs WyswietloneMapowania = new PropertyChangedEventArgs("WyswietloneMapowania");
  internal static readonly PropertyChangedEventArgs WyswietloneMapowaniaDostawcyNaKredyt = new PropertyChangedEventArgs("WyswietloneMapowaniaDostawcyNaKredyt");
  internal static readonly PropertyChangedEventArgs WyswietloneMapowaniaPlatnosciNaKredyt = new PropertyChangedEventArgs("WyswietloneMapowaniaPlatnosciNaKredyt");
  internal static readonly PropertyChangedEventArgs WyswietloneTransakcje = new PropertyChangedEventArgs("WyswietloneTransakcje");
  internal static readonly PropertyChangedEventArgs WyswietlPozycjeSlownika = new PropertyChangedEventArgs("WyswietlPozycjeSlownika");
  internal static readonly PropertyChangedEventArgs WyswietlRekordySlownika = new PropertyChangedEventArgs("WyswietlRekordySlownika");
  internal static readonly PropertyChangedEventArgs WyswietlSposobyDostawy = new PropertyChangedEventArgs("WyswietlSposobyDostawy");
  internal static readonly PropertyChangedEventArgs WyswietlUstawieniaAkcji = new PropertyChangedEventArgs("WyswietlUstawieniaAkcji");
  internal static readonly PropertyChangedEventArgs WyswietlUstawieniaImportu = new PropertyChangedEventArgs("WyswietlUstawieniaImportu");
  internal static readonly PropertyChangedEventArgs WyswietlZapisaneTransakcje = new PropertyChangedEventArgs("WyswietlZapisaneTransakcje");
  /// <summary>
  /// WyznaczanieDokKoncowego and WyznaczanieDokKoncowegoTekst are raised separately, so a change to
  /// one is not seen by bindings on the other.
  /// </summary>
  internal static readonly PropertyChangedEventArgs WyznaczanieDokKoncowego = new PropertyChangedEventArgs("WyznaczanieDokKoncowego");
  internal static readonly PropertyChangedEventArgs WyznaczanieDokKoncowegoTekst = new PropertyChangedEventArgs("WyznaczanieDokKoncowegoTekst");
  internal static readonly PropertyChangedEventArgs ZamieniajTekst = new PropertyChangedEventArgs("ZamieniajTekst");
  internal static readonly PropertyChangedEventArgs ZamieniajTekstWartosci = new PropertyChangedEventArgs("ZamieniajTekstWartosci");
  /// <summary>
  /// ZapiszBrakWUwagach and its Prefix and Sufix variants are three strings that an equality check
  /// never confuses.
  /// </summary>
  internal static readonly PropertyChangedEventArgs ZapiszBrakWUwagach = new PropertyChangedEventArgs("ZapiszBrakWUwagach");
  internal static readonly PropertyChangedEventArgs ZapiszBrakWUwagachPrefix = new PropertyChangedEventArgs("ZapiszBrakWUwagachPrefix");
  internal static readonly PropertyChangedEventArgs ZapiszBrakWUwagachSufix = new PropertyChangedEventArgs("ZapiszBrakWUwagachSufix");
  internal static readonly PropertyChangedEventArgs ZapiszDoPolaTekstowego = new PropertyChangedEventArgs("ZapiszDoPolaTekstowego");
  internal static readonly PropertyChangedEventArgs ZapiszUstawieniaSynchronizatora = new PropertyChangedEventArgs("ZapiszUstawieniaSynchronizatora");
  /// <summary>
  /// ZapiszWPodtytule, ZapiszWPoluTekstowym and ZapiszWUwagach share a prefix with
  /// ZapiszDoPolaTekstowego and ZapiszBrakWUwagach above, but match none of them by equality.
  /// </summary>
  internal static readonly PropertyChangedEventArgs ZapiszWPodtytule = new PropertyChangedEventArgs("ZapiszWPodtytule");
  internal static readonly PropertyChangedEventArgs ZapiszWPoluTekstowym = new PropertyChangedEventArgs("ZapiszWPoluTekstowym");
  internal static readonly PropertyChangedEventArgs ZapiszWUwagach = new PropertyChangedEventArgs("ZapiszWUwagach");
  internal static readonly PropertyChangedEventArgs ZastepnikiTresci = new PropertyChangedEventArgs("ZastepnikiTresci");
  internal static readonly PropertyChangedEventArgs ZmianaKategoriiDlaWiadomosci = new PropertyChangedEventArgs("ZmianaKategoriiDlaWiadomosci");
  internal static readonly PropertyChangedEventArgs ZmianaKategoriiValrelioBlad = new PropertyChangedEventArgs("ZmianaKategoriiValrelioBlad");
  /// <summary>
  /// A new entry can go anywhere in the class. Field order changes only the order in which the
  /// initializers run, and none of them reads another field, so placement has no effect on
  /// behaviour.
  /// </summary>
  internal static readonly PropertyChangedEventArgs ZmianyKategorii = new PropertyChangedEventArgs("ZmianyKategorii");
}
