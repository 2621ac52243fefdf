/*
 * Holds prebuilt PropertyChangedEventArgs in five static classes, plus one helper that builds an
 * argument from a lambda. Each entry is created once, before its class is first used, from a
 * string equal to the field's own name. A class raising a change can pass a shared instance
 * instead of allocating one per event, and because PropertyChangedEventArgs exposes only a
 * read-only PropertyName, a handler cannot alter a shared instance. Several names appear in more
 * than one class as separate objects with equal text, so handlers must match on PropertyName
 * rather than on reference.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace DorvaTor.WFMAG
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name (the field name is the
    /// property name), as the classes of this part raise them.
    /// </summary>
    internal static class PropertyChangedArgsCache
    {
        /// <summary>
        /// Handlers match PropertyName as text, so each string must equal the name of the raised
        /// property exactly, including spelling and case, or a bound view will not refresh.
        /// Renaming a property means renaming both the field and its string.
        /// </summary>
        internal static readonly PropertyChangedEventArgs AwizacjaDostawy = new PropertyChangedEventArgs("AwizacjaDostawy");
        /// <summary>
        /// CzyDomyslnaWagaPaczki and DomyslnaWagaPaczki are two different names, and each needs its
        /// own raise.
        /// </summary>
        internal static readonly PropertyChangedEventArgs CzyDomyslnaWagaPaczki = new PropertyChangedEventArgs("CzyDomyslnaWagaPaczki");
        internal static readonly PropertyChangedEventArgs CzyKonfiguracjaPunktu = new PropertyChangedEventArgs("CzyKonfiguracjaPunktu");
        internal static readonly PropertyChangedEventArgs CzyWartoscZAtrybutow = new PropertyChangedEventArgs("CzyWartoscZAtrybutow");
        internal static readonly PropertyChangedEventArgs DataOdbioru = new PropertyChangedEventArgs("DataOdbioru");
        internal static readonly PropertyChangedEventArgs Dlugosc = new PropertyChangedEventArgs("Dlugosc");
        internal static readonly PropertyChangedEventArgs DniNaDostawe = new PropertyChangedEventArgs("DniNaDostawe");
        /// <summary>
        /// DodajNrDokumentuDoOpisu is a different string from DodajNumerDokumentuDoOpisu in
        /// PropertyID, so an argument from one never matches a handler waiting for the other.
        /// </summary>
        internal static readonly PropertyChangedEventArgs DodajNrDokumentuDoOpisu = new PropertyChangedEventArgs("DodajNrDokumentuDoOpisu");
        internal static readonly PropertyChangedEventArgs DodajNumerDoReferencji = new PropertyChangedEventArgs("DodajNumerDoReferencji");
        /// <summary>
        /// DomyslnaDlugosc, DomyslnaSzerokosc, DomyslnaWysokosc and DomyslnaWagaPaczki also exist
        /// in Name, and DomyslnaWagaPaczki exists in PropertyID too. The objects differ but carry
        /// the same text, so any of them may be raised for the same property.
        /// </summary>
        internal static readonly PropertyChangedEventArgs DomyslnaDlugosc = new PropertyChangedEventArgs("DomyslnaDlugosc");
        internal static readonly PropertyChangedEventArgs DomyslnaOsobaKontaktowa = new PropertyChangedEventArgs("DomyslnaOsobaKontaktowa");
        internal static readonly PropertyChangedEventArgs DomyslnaSzerokosc = new PropertyChangedEventArgs("DomyslnaSzerokosc");
        internal static readonly PropertyChangedEventArgs DomyslnaWagaPaczki = new PropertyChangedEventArgs("DomyslnaWagaPaczki");
        internal static readonly PropertyChangedEventArgs DomyslnaWysokosc = new PropertyChangedEventArgs("DomyslnaWysokosc");
        /// <summary>
        /// DomyslnyTypPaczki and TypPaczki are separate names; TypPaczki also has a twin with equal
        /// text in Name.
        /// </summary>
        internal static readonly PropertyChangedEventArgs DomyslnyTypPaczki = new PropertyChangedEventArgs("DomyslnyTypPaczki");
        internal static readonly PropertyChangedEventArgs DostepneTypyPaczek = new PropertyChangedEventArgs("DostepneTypyPaczek");
        internal static readonly PropertyChangedEventArgs GodzinaDoreczenia = new PropertyChangedEventArgs("GodzinaDoreczenia");
        internal static readonly PropertyChangedEventArgs GodzinaNadania = new PropertyChangedEventArgs("GodzinaNadania");
        /// <summary>
        /// GodzinaOdbioruOd and GodzinaOdbioruDo are separate names, so changing both means two
        /// raises, one with each argument.
        /// </summary>
        internal static readonly PropertyChangedEventArgs GodzinaOdbioruDo = new PropertyChangedEventArgs("GodzinaOdbioruDo");
        internal static readonly PropertyChangedEventArgs GodzinaOdbioruOd = new PropertyChangedEventArgs("GodzinaOdbioruOd");
        internal static readonly PropertyChangedEventArgs LiczbaOpakowan = new PropertyChangedEventArgs("LiczbaOpakowan");
        internal static readonly PropertyChangedEventArgs LiczbaPaletDoZwrotu = new PropertyChangedEventArgs("LiczbaPaletDoZwrotu");
        internal static readonly PropertyChangedEventArgs Mapowania = new PropertyChangedEventArgs("Mapowania");
        internal static readonly PropertyChangedEventArgs NazwaBanku = new PropertyChangedEventArgs("NazwaBanku");
        internal static readonly PropertyChangedEventArgs NazwaPliku = new PropertyChangedEventArgs("NazwaPliku");
        /// <summary>
        /// NumerKonta, NumerRachunku and NumerRachunkuBankowego are three distinct names, and
        /// PropertyChangedEventArgsCache adds NumerKontaBankowego. A handler must test the exact
        /// one its property raises.
        /// </summary>
        internal static readonly PropertyChangedEventArgs NumerKonta = new PropertyChangedEventArgs("NumerKonta");
        internal static readonly PropertyChangedEventArgs NumerRachunku = new PropertyChangedEventArgs("NumerRachunku");
        /// <summary>
        /// NumerRachunkuBankowego is repeated in PropertyID as a separate object with equal text.
        /// </summary>
        internal static readonly PropertyChangedEventArgs NumerRachunkuBankowego = new PropertyChangedEventArgs("NumerRachunkuBankowego");
        internal static readonly PropertyChangedEventArgs NumerReferencyjny = new PropertyChangedEventArgs("NumerReferencyjny");
        internal static readonly PropertyChangedEventArgs OpisZawartosci = new PropertyChangedEventArgs("OpisZawartosci");
        internal static readonly PropertyChangedEventArgs PowiadomieniaEmail = new PropertyChangedEventArgs("PowiadomieniaEmail");
        /// <summary>
        /// PowiadomieniaEmail and PowiadomienieSms differ in more than their suffix, so each string
        /// must be taken from its own property rather than derived from the other.
        /// </summary>
        internal static readonly PropertyChangedEventArgs PowiadomienieSms = new PropertyChangedEventArgs("PowiadomienieSms");
        internal static readonly PropertyChangedEventArgs PunktNadania = new PropertyChangedEventArgs("PunktNadania");
        internal static readonly PropertyChangedEventArgs PunktOdbioru = new PropertyChangedEventArgs("PunktOdbioru");
        internal static readonly PropertyChangedEventArgs RodzajTowarow = new PropertyChangedEventArgs("RodzajTowarow");
        internal static readonly PropertyChangedEventArgs SposobDostawy = new PropertyChangedEventArgs("SposobDostawy");
        /// <summary>
        /// StalyOpisZawartosci is the only name present in four of these classes: here, in
        /// PropertyChangedEventArgsCache, in Name and in PropertyID. The four objects are equal
        /// only through their PropertyName text.
        /// </summary>
        internal static readonly PropertyChangedEventArgs StalyOpisZawartosci = new PropertyChangedEventArgs("StalyOpisZawartosci");
        internal static readonly PropertyChangedEventArgs Szerokosc = new PropertyChangedEventArgs("Szerokosc");
        internal static readonly PropertyChangedEventArgs TypPaczki = new PropertyChangedEventArgs("TypPaczki");
        internal static readonly PropertyChangedEventArgs Uslugi = new PropertyChangedEventArgs("Uslugi");
        internal static readonly PropertyChangedEventArgs Ustawienia = new PropertyChangedEventArgs("Ustawienia");
        internal static readonly PropertyChangedEventArgs UstawieniaWalutyWartosci = new PropertyChangedEventArgs("UstawieniaWalutyWartosci");
        internal static readonly PropertyChangedEventArgs UstawieniaWartosci = new PropertyChangedEventArgs("UstawieniaWartosci");
        internal static readonly PropertyChangedEventArgs Uwagi = new PropertyChangedEventArgs("Uwagi");
        internal static readonly PropertyChangedEventArgs Waga = new PropertyChangedEventArgs("Waga");
        /// <summary>
        /// WagaZPozycjiDokumentu also appears in Name and in PropertyID with the same text.
        /// </summary>
        internal static readonly PropertyChangedEventArgs WagaZPozycjiDokumentu = new PropertyChangedEventArgs("WagaZPozycjiDokumentu");
        internal static readonly PropertyChangedEventArgs WalutaWartosciZAtrybutow = new PropertyChangedEventArgs("WalutaWartosciZAtrybutow");
        /// <summary>
        /// Wartosc and its longer variants are all distinct strings. PropertyName matching is
        /// whole-string, so Wartosc never matches WartoscDomyslna or WartoscZAtrybutow.
        /// </summary>
        internal static readonly PropertyChangedEventArgs Wartosc = new PropertyChangedEventArgs("Wartosc");
        internal static readonly PropertyChangedEventArgs WartoscDomyslna = new PropertyChangedEventArgs("WartoscDomyslna");
        internal static readonly PropertyChangedEventArgs WartoscDomyslnaKwota = new PropertyChangedEventArgs("WartoscDomyslnaKwota");
        internal static readonly PropertyChangedEventArgs WartoscZAtrybutow = new PropertyChangedEventArgs("WartoscZAtrybutow");
        internal static readonly PropertyChangedEventArgs WartoscZWartosciDokumentu = new PropertyChangedEventArgs("WartoscZWartosciDokumentu");
        internal static readonly PropertyChangedEventArgs WlascicielKonta = new PropertyChangedEventArgs("WlascicielKonta");
        internal static readonly PropertyChangedEventArgs Wymiary = new PropertyChangedEventArgs("Wymiary");
        internal static readonly PropertyChangedEventArgs Wysokosc = new PropertyChangedEventArgs("Wysokosc");
        internal static readonly PropertyChangedEventArgs ZaokraglanieWagi = new PropertyChangedEventArgs("ZaokraglanieWagi");
        internal static readonly PropertyChangedEventArgs ZaznaczDuzaPaczka = new PropertyChangedEventArgs("ZaznaczDuzaPaczka");
        internal static readonly PropertyChangedEventArgs ZaznaczNietypowaPaczka = new PropertyChangedEventArgs("ZaznaczNietypowaPaczka");
        internal static readonly PropertyChangedEventArgs ZwrotPotwierdzonegoListu = new PropertyChangedEventArgs("ZwrotPotwierdzonegoListu");
    }

    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name (the field name is the
    /// property name), as the classes of this part raise them.
    /// </summary>
    internal static class PropertyChangedEventArgsCache
    {
        /// <summary>
        /// Second set of shared arguments, built the same way as the first: one static readonly
        /// instance per name, created before the class is first used. DomyslnaKwotaUbezpieczenia
        /// also exists in PropertyID, and StalyOpisZawartosci exists in three other classes.
        /// </summary>
        internal static readonly PropertyChangedEventArgs DomyslnaKwotaUbezpieczenia = new PropertyChangedEventArgs("DomyslnaKwotaUbezpieczenia");
        /// <summary>
        /// DomyslnaWaga here and DomyslnaWagaPaczki in other classes are different names, so their
        /// arguments are not interchangeable.
        /// </summary>
        internal static readonly PropertyChangedEventArgs DomyslnaWaga = new PropertyChangedEventArgs("DomyslnaWaga");
        internal static readonly PropertyChangedEventArgs DomyslnaWartosc = new PropertyChangedEventArgs("DomyslnaWartosc");
        internal static readonly PropertyChangedEventArgs DomyslnyGabaryt = new PropertyChangedEventArgs("DomyslnyGabaryt");
        internal static readonly PropertyChangedEventArgs DomyslnyRodzajUbezpieczenia = new PropertyChangedEventArgs("DomyslnyRodzajUbezpieczenia");
        internal static readonly PropertyChangedEventArgs DomyslnyTytulPrzelewu = new PropertyChangedEventArgs("DomyslnyTytulPrzelewu");
        /// <summary>
        /// NieUstawiajPunktuOdbioru and the two PunktOdbioruZ entries below are three separate
        /// names, each matched only by its own full text.
        /// </summary>
        internal static readonly PropertyChangedEventArgs NieUstawiajPunktuOdbioru = new PropertyChangedEventArgs("NieUstawiajPunktuOdbioru");
        internal static readonly PropertyChangedEventArgs NieWstawiajWagi = new PropertyChangedEventArgs("NieWstawiajWagi");
        internal static readonly PropertyChangedEventArgs NieWstawiajWartosci = new PropertyChangedEventArgs("NieWstawiajWartosci");
        /// <summary>
        /// NumerKontaBankowego differs from the NumerKonta and NumerRachunkuBankowego entries of
        /// the other classes.
        /// </summary>
        internal static readonly PropertyChangedEventArgs NumerKontaBankowego = new PropertyChangedEventArgs("NumerKontaBankowego");
        internal static readonly PropertyChangedEventArgs PunktOdbioruZAdresuWysylki = new PropertyChangedEventArgs("PunktOdbioruZAdresuWysylki");
        internal static readonly PropertyChangedEventArgs PunktOdbioruZPunktuOdbioruKontrahenta = new PropertyChangedEventArgs("PunktOdbioruZPunktuOdbioruKontrahenta");
        internal static readonly PropertyChangedEventArgs StalyOpisZawartosci = new PropertyChangedEventArgs("StalyOpisZawartosci");
        internal static readonly PropertyChangedEventArgs UstawiajGabaryt = new PropertyChangedEventArgs("UstawiajGabaryt");
        internal static readonly PropertyChangedEventArgs UstawiajOstroznie = new PropertyChangedEventArgs("UstawiajOstroznie");
        internal static readonly PropertyChangedEventArgs WstawiajDomyslna = new PropertyChangedEventArgs("WstawiajDomyslna");
        internal static readonly PropertyChangedEventArgs WstawiajMaseZDokumentu = new PropertyChangedEventArgs("WstawiajMaseZDokumentu");
        internal static readonly PropertyChangedEventArgs WstawiajNumerDokumentuDoOpisu = new PropertyChangedEventArgs("WstawiajNumerDokumentuDoOpisu");
        internal static readonly PropertyChangedEventArgs WstawiajNumerDokumentuDoTytulu = new PropertyChangedEventArgs("WstawiajNumerDokumentuDoTytulu");
        internal static readonly PropertyChangedEventArgs WstawiajSprawdzenieZawartosci = new PropertyChangedEventArgs("WstawiajSprawdzenieZawartosci");
        internal static readonly PropertyChangedEventArgs WstawiajUbezpieczenieDomyslne = new PropertyChangedEventArgs("WstawiajUbezpieczenieDomyslne");
        internal static readonly PropertyChangedEventArgs WstawiajUbezpieczenieZWartosci = new PropertyChangedEventArgs("WstawiajUbezpieczenieZWartosci");
        internal static readonly PropertyChangedEventArgs WstawiajUwagiDokumentuDoOpisu = new PropertyChangedEventArgs("WstawiajUwagiDokumentuDoOpisu");
        /// <summary>
        /// The RegEx suffix makes this a separate property name from WstawiajUwagiDokumentuDoOpisu
        /// above, and a change raised for one does not reach listeners of the other.
        /// </summary>
        internal static readonly PropertyChangedEventArgs WstawiajUwagiDokumentuDoOpisuRegEx = new PropertyChangedEventArgs("WstawiajUwagiDokumentuDoOpisuRegEx");
        internal static readonly PropertyChangedEventArgs WstawiajWageDomyslna = new PropertyChangedEventArgs("WstawiajWageDomyslna");
        internal static readonly PropertyChangedEventArgs WstawiajWartoscZWartosci = new PropertyChangedEventArgs("WstawiajWartoscZWartosci");
        /// <summary>
        /// ZwiekszajUbezpieczenieDoPobrania is a different string from
        /// ZwiekszajUbezpieczenieDoKwotyPobrania in PropertyID.
        /// </summary>
        internal static readonly PropertyChangedEventArgs ZwiekszajUbezpieczenieDoPobrania = new PropertyChangedEventArgs("ZwiekszajUbezpieczenieDoPobrania");
    }

    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name (the field name is the
    /// property name), as the classes of this part raise them.
    /// </summary>
    internal static class Name
    {
        /// <summary>
        /// Third set, under the class name Name, built like the others and reached in code as Name
        /// followed by the entry. DomyslnaDlugosc, DomyslnaSzerokosc, DomyslnaWysokosc,
        /// DomyslnaWagaPaczki, TypPaczki, WagaZPozycjiDokumentu and StalyOpisZawartosci repeat
        /// names held in other classes.
        /// </summary>
        internal static readonly PropertyChangedEventArgs AutoLabels = new PropertyChangedEventArgs("AutoLabels");
        /// <summary>
        /// DodajNumerDokumentuDoOpisuZawartosci is longer than DodajNumerDokumentuDoOpisu in
        /// PropertyID, and whole-string matching keeps the two apart.
        /// </summary>
        internal static readonly PropertyChangedEventArgs DodajNumerDokumentuDoOpisuZawartosci = new PropertyChangedEventArgs("DodajNumerDokumentuDoOpisuZawartosci");
        internal static readonly PropertyChangedEventArgs DomyslnaDlugosc = new PropertyChangedEventArgs("DomyslnaDlugosc");
        internal static readonly PropertyChangedEventArgs DomyslnaSzerokosc = new PropertyChangedEventArgs("DomyslnaSzerokosc");
        internal static readonly PropertyChangedEventArgs DomyslnaWagaPaczki = new PropertyChangedEventArgs("DomyslnaWagaPaczki");
        internal static readonly PropertyChangedEventArgs DomyslnaWaluta = new PropertyChangedEventArgs("DomyslnaWaluta");
        internal static readonly PropertyChangedEventArgs DomyslnaWysokosc = new PropertyChangedEventArgs("DomyslnaWysokosc");
        internal static readonly PropertyChangedEventArgs DomyslnySposobNadaniaPrzesylki = new PropertyChangedEventArgs("DomyslnySposobNadaniaPrzesylki");
        internal static readonly PropertyChangedEventArgs IdPlatnosciZNrZamKlienta = new PropertyChangedEventArgs("IdPlatnosciZNrZamKlienta");
        /// <summary>
        /// IdPlatnosciZUwag and IdPlatnosciZUwagRegEx are separate names, like the IdUzytkownika
        /// pair below, so each needs its own raise.
        /// </summary>
        internal static readonly PropertyChangedEventArgs IdPlatnosciZUwag = new PropertyChangedEventArgs("IdPlatnosciZUwag");
        internal static readonly PropertyChangedEventArgs IdPlatnosciZUwagRegEx = new PropertyChangedEventArgs("IdPlatnosciZUwagRegEx");
        internal static readonly PropertyChangedEventArgs IdUzytkownikaStale = new PropertyChangedEventArgs("IdUzytkownikaStale");
        /// <summary>
        /// IdUzytkownikaStale and IdUzytkownikaStaleWartosc are separate names, so a handler for
        /// one does not see changes raised for the other.
        /// </summary>
        internal static readonly PropertyChangedEventArgs IdUzytkownikaStaleWartosc = new PropertyChangedEventArgs("IdUzytkownikaStaleWartosc");
        internal static readonly PropertyChangedEventArgs IdUzytkownikaZUwag = new PropertyChangedEventArgs("IdUzytkownikaZUwag");
        internal static readonly PropertyChangedEventArgs IdUzytkownikaZUwagRegEx = new PropertyChangedEventArgs("IdUzytkownikaZUwagRegEx");
        internal static readonly PropertyChangedEventArgs KwotaUbezpieczeniaMiniPaczka = new PropertyChangedEventArgs("KwotaUbezpieczeniaMiniPaczka");
        internal static readonly PropertyChangedEventArgs KwotaUbezpieczeniaPaczkomat = new PropertyChangedEventArgs("KwotaUbezpieczeniaPaczkomat");
        internal static readonly PropertyChangedEventArgs NieWyznbaczajPaczkomatu = new PropertyChangedEventArgs("NieWyznbaczajPaczkomatu");
        internal static readonly PropertyChangedEventArgs PaczkomatZPunktuOdbioru = new PropertyChangedEventArgs("PaczkomatZPunktuOdbioru");
        internal static readonly PropertyChangedEventArgs PaczkomatZUwag = new PropertyChangedEventArgs("PaczkomatZUwag");
        /// <summary>
        /// PaczkomatZUwagRegex ends in "Regex" while the IdPlatnosci and IdUzytkownika entries end
        /// in "RegEx". Comparing strings with == is ordinal and case-sensitive, so each string must
        /// follow its own property's casing.
        /// </summary>
        internal static readonly PropertyChangedEventArgs PaczkomatZUwagRegex = new PropertyChangedEventArgs("PaczkomatZUwagRegex");
        internal static readonly PropertyChangedEventArgs StaleUbezpieczenieMiniPaczka = new PropertyChangedEventArgs("StaleUbezpieczenieMiniPaczka");
        internal static readonly PropertyChangedEventArgs StaleUbezpieczeniePaczkomat = new PropertyChangedEventArgs("StaleUbezpieczeniePaczkomat");
        internal static readonly PropertyChangedEventArgs StalyOpisZawartosci = new PropertyChangedEventArgs("StalyOpisZawartosci");
        internal static readonly PropertyChangedEventArgs TypPaczki = new PropertyChangedEventArgs("TypPaczki");
        /// <summary>
        /// UbezpieczenieMiniPaczkaZWartosci and UbezpieczeniePaczkomatZWartosci pair with the Kwota
        /// and Stale entries above, and each of the six is its own name.
        /// </summary>
        internal static readonly PropertyChangedEventArgs UbezpieczenieMiniPaczkaZWartosci = new PropertyChangedEventArgs("UbezpieczenieMiniPaczkaZWartosci");
        internal static readonly PropertyChangedEventArgs UbezpieczeniePaczkomatZWartosci = new PropertyChangedEventArgs("UbezpieczeniePaczkomatZWartosci");
        internal static readonly PropertyChangedEventArgs WagaZPozycjiDokumentu = new PropertyChangedEventArgs("WagaZPozycjiDokumentu");
    }

    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name (the field name is the
    /// property name), as the classes of this part raise them.
    /// </summary>
    internal static class PropertyID
    {
        /// <summary>
        /// Fourth set, under the class name PropertyID, built the same way. Five of its names also
        /// occur in other classes as separate objects: DomyslnaKwotaUbezpieczenia,
        /// DomyslnaWagaPaczki, NumerRachunkuBankowego, StalyOpisZawartosci and
        /// WagaZPozycjiDokumentu.
        /// </summary>
        internal static readonly PropertyChangedEventArgs DodajNumerDokumentuDoOpisu = new PropertyChangedEventArgs("DodajNumerDokumentuDoOpisu");
        internal static readonly PropertyChangedEventArgs DomyslnaKwotaUbezpieczenia = new PropertyChangedEventArgs("DomyslnaKwotaUbezpieczenia");
        internal static readonly PropertyChangedEventArgs DomyslnaWagaPaczki = new PropertyChangedEventArgs("DomyslnaWagaPaczki");
        internal static readonly PropertyChangedEventArgs NumerRachunkuBankowego = new PropertyChangedEventArgs("NumerRachunkuBankowego");
        /// <summary>
        /// RodzajPaczki is distinct from TypPaczki and DomyslnyTypPaczki in the other classes.
        /// </summary>
        internal static readonly PropertyChangedEventArgs RodzajPaczki = new PropertyChangedEventArgs("RodzajPaczki");
        internal static readonly PropertyChangedEventArgs StalyOpisZawartosci = new PropertyChangedEventArgs("StalyOpisZawartosci");
        internal static readonly PropertyChangedEventArgs UbezpieczenieZKwotyDokumentu = new PropertyChangedEventArgs("UbezpieczenieZKwotyDokumentu");
        internal static readonly PropertyChangedEventArgs WagaZPozycjiDokumentu = new PropertyChangedEventArgs("WagaZPozycjiDokumentu");
        /// <summary>
        /// The Email and Sms variants of WybranyRodzajPowiadomienia and of ZaznaczajAlert are
        /// separate names, each raised on its own.
        /// </summary>
        internal static readonly PropertyChangedEventArgs WybranyRodzajPowiadomieniaEmail = new PropertyChangedEventArgs("WybranyRodzajPowiadomieniaEmail");
        internal static readonly PropertyChangedEventArgs WybranyRodzajPowiadomieniaSms = new PropertyChangedEventArgs("WybranyRodzajPowiadomieniaSms");
        internal static readonly PropertyChangedEventArgs ZaznaczDoreczenieDoOsobyFirycznej = new PropertyChangedEventArgs("ZaznaczDoreczenieDoOsobyFirycznej");
        internal static readonly PropertyChangedEventArgs ZaznaczDoreczenieDoRakWlasnych = new PropertyChangedEventArgs("ZaznaczDoreczenieDoRakWlasnych");
        internal static readonly PropertyChangedEventArgs ZaznaczDoreczenieDoSieciHandlowych = new PropertyChangedEventArgs("ZaznaczDoreczenieDoSieciHandlowych");
        internal static readonly PropertyChangedEventArgs ZaznaczZwrotDokumentow = new PropertyChangedEventArgs("ZaznaczZwrotDokumentow");
        internal static readonly PropertyChangedEventArgs ZaznaczajAlertEmail = new PropertyChangedEventArgs("ZaznaczajAlertEmail");
        internal static readonly PropertyChangedEventArgs ZaznaczajAlertSms = new PropertyChangedEventArgs("ZaznaczajAlertSms");
        internal static readonly PropertyChangedEventArgs ZaznaczajTelefon = new PropertyChangedEventArgs("ZaznaczajTelefon");
        internal static readonly PropertyChangedEventArgs ZwiekszajUbezpieczenieDoKwotyPobrania = new PropertyChangedEventArgs("ZwiekszajUbezpieczenieDoKwotyPobrania");
    }

    /// <summary>
    /// Change arguments for the property named by an expression (() => Wlasciwosc).
    /// </summary>
    internal static class PropertyChangedEventArgsProvider
    {
        /// <summary>
        /// Unlike the shared fields above, this builds a fresh argument on every call, so each
        /// raise through it allocates and also walks the expression tree. For () =&gt; Nazwa the
        /// body is a MemberExpression and the result carries "Nazwa"; a field access works the same
        /// way.
        /// </summary>
        internal static PropertyChangedEventArgs Get<T>(Expression<Func<T>> wlasciwosc)
        {
            // The cast requires the lambda body to be a plain member access. A method call such as
            // () => ToString() throws InvalidCastException. So does a value-type property when T
            // is given as object, because the compiler wraps the access in a Convert node. A
            // chained access such as () => a.Nazwa yields only the last name, Nazwa.
            return new PropertyChangedEventArgs(((MemberExpression)wlasciwosc.Body).Member.Name);
        }
    }

    /// <summary>
    /// Shared PropertyChangedEventArgs of the attribute choice settings (the field name is the
    /// property name).
    /// </summary>
    internal static class EventHelpers
    {
        /// <summary>
        /// Fifth set, holding seven names of the attribute choice settings, built the same way:
        /// static readonly, one instance per name, created before the class is first used.
        /// WybierajGdy and its three longer WybierajGdy variants are four separate names, so a
        /// handler listening for WybierajGdy does not match the other three.
        /// </summary>
        internal static readonly PropertyChangedEventArgs Atrybuty = new PropertyChangedEventArgs("Atrybuty");
        internal static readonly PropertyChangedEventArgs NieWybieraj = new PropertyChangedEventArgs("NieWybieraj");
        internal static readonly PropertyChangedEventArgs WybierajGdy = new PropertyChangedEventArgs("WybierajGdy");
        internal static readonly PropertyChangedEventArgs WybierajGdyAtrybuty = new PropertyChangedEventArgs("WybierajGdyAtrybuty");
        internal static readonly PropertyChangedEventArgs WybierajGdyRodzajPorownania = new PropertyChangedEventArgs("WybierajGdyRodzajPorownania");
        internal static readonly PropertyChangedEventArgs WybierajGdyWartoscPorownawcza = new PropertyChangedEventArgs("WybierajGdyWartoscPorownawcza");
        internal static readonly PropertyChangedEventArgs WybierajZawsze = new PropertyChangedEventArgs("WybierajZawsze");
    }
}
