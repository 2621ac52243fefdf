/*
 * Builds the full catalogue of notification placeholders. Each ZastepnikPowiadomienia pairs a
 * display name (Nazwa) with its token (Kod) and three filter lists: the object kinds, the sources
 * and the triggering actions the token applies to. GetZastepniki is the only entry point, and it
 * creates every entry, list and array afresh on each call, so calls share no state and callers may
 * modify what they receive. Entries are appended in groups: shipment, document, order, status and
 * warehouse operation. Their source lists are copied from every Zrodlo value, filtered from it,
 * fixed to one value, or left empty.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.POWIADOMIENIA
{
    /// <summary>
    /// Statyczna lista wszystkich możliwych zastępników dla poszczególnych akcji i zrodel
    /// Tak skonstruowana lista jest źródłem dla poszczególnych akcji w celu ich uzupełnienia dla powiadomienia
    /// </summary>
    public static class ZastepnikiWszysktie
    {
        /// <summary>
        /// Takes no parameters and reads nothing but the Zrodlo enum, so two calls return equal
        /// content in distinct instances. Filtering or editing one result cannot leak into a later
        /// call. The whole catalogue is rebuilt every time it is called.
        /// </summary>
        public static List<DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia> GetZastepniki()
        {
            // Accumulator that is returned at the end. List<T> keeps insertion order, so the order
            // of the Add calls below is exactly the order callers see.
            List<DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia> lst = new List<ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia>();
            // Enum.GetValues returns an array whose runtime type is Zrodlo[], which is why the
            // cast succeeds. The array is read once here and copied into many entries below, so a
            // member added to Zrodlo automatically widens every entry built from it, with no edit
            // to this method.
            var wszystkieZrodla = (Zrodlo[])System.Enum.GetValues(typeof(Zrodlo));
            // Shipment (RodzajObiektu.List) tokens start here. This one covers every source and
            // the three actions PrzygotowanieListu, PrzygotowanieManifestu and
            // NadanieStatusuListowi. new List<Zrodlo>(array) copies the array, so each entry owns
            // its own source list, and changing one entry's sources leaves the others untouched.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Numer listu",
                Kod = "[$#LIST_NUMER_LISTU#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.List },
                DlaZrodel = new List<Zrodlo>(wszystkieZrodla),
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.PrzygotowanieListu, AkcjaWywolaniaPowiadomienia.PrzygotowanieManifestu, AkcjaWywolaniaPowiadomienia.NadanieStatusuListowi }
            });
            // This entry differs from its neighbours in two ways: it is limited to
            // PrzygotowanieManifestu alone, and its DlaZrodel is empty. A Contains test on an
            // empty list is false for every Zrodlo value, whereas the entries around it list every
            // source.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Data wydania",
                Kod = "[$#LIST_DATA_WYDANIA#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.List },
                DlaZrodel = new List<Zrodlo>() { },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.PrzygotowanieManifestu }
            });
            // Same filter shape as the shipment-number entry: List object, every source, the three
            // shipment actions. Entries of this shape differ only in Nazwa and Kod, so a new token
            // with the same scope can copy one of them and change just those two fields.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Data eksportu",
                Kod = "[$#LIST_DATA_EKSPORTU#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.List },
                DlaZrodel = new List<Zrodlo>(wszystkieZrodla),
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.PrzygotowanieListu, AkcjaWywolaniaPowiadomienia.PrzygotowanieManifestu, AkcjaWywolaniaPowiadomienia.NadanieStatusuListowi }
            });
            // The recipient fields start here and keep the common shipment shape. Every literal
            // Kod in this method wraps an upper-case name in [$#...#$], and a new literal token
            // should keep that shape so it stays consistent with the rest of the catalogue.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Nazwa odbiorcy",
                Kod = "[$#LIST_NAZWA_ODBIORCY#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.List },
                DlaZrodel = new List<Zrodlo>(wszystkieZrodla),
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.PrzygotowanieListu, AkcjaWywolaniaPowiadomienia.PrzygotowanieManifestu, AkcjaWywolaniaPowiadomienia.NadanieStatusuListowi }
            });
            // Each entry also builds its own DlaObiektow and DlaAkcji lists, so no two entries
            // share a list instance even when their contents are equal.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Kraj odbiorcy",
                Kod = "[$#LIST_KRAJ_ODBIORCY#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.List },
                DlaZrodel = new List<Zrodlo>(wszystkieZrodla),
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.PrzygotowanieListu, AkcjaWywolaniaPowiadomienia.PrzygotowanieManifestu, AkcjaWywolaniaPowiadomienia.NadanieStatusuListowi }
            });
            // Recipient postal code. Its object, source and action filters are identical to the
            // other recipient entries built from the full Zrodlo array.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Kod pocztowy odbiorcy",
                Kod = "[$#LIST_KOD_POCZTOWY_ODBIORCY#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.List },
                DlaZrodel = new List<Zrodlo>(wszystkieZrodla),
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.PrzygotowanieListu, AkcjaWywolaniaPowiadomienia.PrzygotowanieManifestu, AkcjaWywolaniaPowiadomienia.NadanieStatusuListowi }
            });
            // Recipient city, with the same full-source, three-action scope as the entries around
            // it.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Miasto odbiorcy",
                Kod = "[$#LIST_MIASTO_ODBIORCY#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.List },
                DlaZrodel = new List<Zrodlo>(wszystkieZrodla),
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.PrzygotowanieListu, AkcjaWywolaniaPowiadomienia.PrzygotowanieManifestu, AkcjaWywolaniaPowiadomienia.NadanieStatusuListowi }
            });
            // Nazwa and Kod are independent strings, and only Kod carries the token form. Here
            // Nazwa mentions only the street while Kod is LIST_ULICA_DOM_ODBIORCY, so the display
            // name can be reworded without touching the token.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Ulica odbiorcy",
                Kod = "[$#LIST_ULICA_DOM_ODBIORCY#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.List },
                DlaZrodel = new List<Zrodlo>(wszystkieZrodla),
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.PrzygotowanieListu, AkcjaWywolaniaPowiadomienia.PrzygotowanieManifestu, AkcjaWywolaniaPowiadomienia.NadanieStatusuListowi }
            });
            // Recipient e-mail, available for every source and for all three shipment actions.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "E-mail odbiorcy",
                Kod = "[$#LIST_EMAIL_ODBIORCY#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.List },
                DlaZrodel = new List<Zrodlo>(wszystkieZrodla),
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.PrzygotowanieListu, AkcjaWywolaniaPowiadomienia.PrzygotowanieManifestu, AkcjaWywolaniaPowiadomienia.NadanieStatusuListowi }
            });
            // Only the source list sets this entry apart from the e-mail entry above: DlaZrodel is
            // empty here, while the e-mail entry has every source. The object and action filters
            // are the same for both.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Telefon odbiorcy",
                Kod = "[$#LIST_TELEFON_ODBIORCY#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.List },
                DlaZrodel = new List<Zrodlo>() { },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.PrzygotowanieListu, AkcjaWywolaniaPowiadomienia.PrzygotowanieManifestu, AkcjaWywolaniaPowiadomienia.NadanieStatusuListowi }
            });
            // First of a DO/DW pair of address tokens. Both are scoped to List objects and the
            // three shipment actions, and both have an empty source list.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Adresy e-mail zapisane do listu - DO",
                Kod = "[$#LIST_EMAIL_DO#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.List },
                DlaZrodel = new List<Zrodlo>() { },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.PrzygotowanieListu, AkcjaWywolaniaPowiadomienia.PrzygotowanieManifestu, AkcjaWywolaniaPowiadomienia.NadanieStatusuListowi }
            });
            // DW counterpart of the DO entry above, with identical filters. Only Nazwa and Kod
            // distinguish the two.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Adresy e-mail zapisane do listu - DW",
                Kod = "[$#LIST_EMAIL_DW#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.List },
                DlaZrodel = new List<Zrodlo>() { },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.PrzygotowanieListu, AkcjaWywolaniaPowiadomienia.PrzygotowanieManifestu, AkcjaWywolaniaPowiadomienia.NadanieStatusuListowi }
            });
            // Export method token, back to the full-source shape shared by most shipment entries.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Metoda eksportu",
                Kod = "[$#LIST_METODA_EKSPORTU#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.List },
                DlaZrodel = new List<Zrodlo>(wszystkieZrodla),
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.PrzygotowanieListu, AkcjaWywolaniaPowiadomienia.PrzygotowanieManifestu, AkcjaWywolaniaPowiadomienia.NadanieStatusuListowi }
            });
            // Document tokens start here. This is the only entry whose sources are filtered with
            // LINQ: every Zrodlo value except Zrodlo.Zlecenie, in the order GetValues returned
            // them. For example, an enum of three members, one of them Zlecenie, yields a list of
            // the other two. The entry applies to both List and DokumentZrodlowy objects, and to
            // PrzygotowanieListu and ZamowienieSpakowane.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Numer dokumentu",
                Kod = "[$#DOKUMENT_NR_DOKUMENTU#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.List, RodzajObiektu.DokumentZrodlowy },
                DlaZrodel = wszystkieZrodla.Where(x => x != Zrodlo.Zlecenie).ToList(),
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.PrzygotowanieListu, AkcjaWywolaniaPowiadomienia.ZamowienieSpakowane }
            });
            // Same object and action filters as the document-number entry above, but with an empty
            // source list instead of the filtered one.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Numer dokumentu (finalnego)",
                Kod = "[$#DOKUMENT_NR_DOK_FINALNEGO#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.List, RodzajObiektu.DokumentZrodlowy },
                DlaZrodel = new List<Zrodlo>() { },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.PrzygotowanieListu, AkcjaWywolaniaPowiadomienia.ZamowienieSpakowane }
            });
            // Mirrors the final-document entry: List and DokumentZrodlowy objects,
            // PrzygotowanieListu and ZamowienieSpakowane actions, no sources.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Numer dokumentu (źródłowego)",
                Kod = "[$#DOKUMENT_NR_DOK_ZRODLOWEGO#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.List, RodzajObiektu.DokumentZrodlowy },
                DlaZrodel = new List<Zrodlo>() { },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.PrzygotowanieListu, AkcjaWywolaniaPowiadomienia.ZamowienieSpakowane }
            });
            // From here through the pobranie entry, document tokens are limited to
            // DokumentZrodlowy, have no sources and react only to ZamowienieSpakowane. The List
            // object and PrzygotowanieListu are no longer included.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Numer dokumentu (oryginalnego)",
                Kod = "[$#DOKUMENT_NR_OGYGINALNY#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.DokumentZrodlowy },
                DlaZrodel = new List<Zrodlo>() { },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.ZamowienieSpakowane }
            });
            // Shipping-address e-mail taken from the document, with the DokumentZrodlowy-only
            // scope described above.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Adres do wysyłki - e-mail",
                Kod = "[$#DOKUMENT_ADR_WYS_EMAIL#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.DokumentZrodlowy },
                DlaZrodel = new List<Zrodlo>() { },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.ZamowienieSpakowane }
            });
            // Gross value of the document, scoped to DokumentZrodlowy and ZamowienieSpakowane with
            // an empty source list.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Wartość brutto dokumentu",
                Kod = "[$#DOKUMENT_WARTOSC#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.DokumentZrodlowy },
                DlaZrodel = new List<Zrodlo>() { },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.ZamowienieSpakowane }
            });
            // Token for the document's item list, with the same single-object, single-action scope
            // as the document entries above it.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Lista pozycji dokumentu",
                Kod = "[$#DOKUMENT_POZYCJE#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.DokumentZrodlowy },
                DlaZrodel = new List<Zrodlo>() { },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.ZamowienieSpakowane }
            });
            // Token for the shipments attached to the document, with the same scope as the
            // item-list entry.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Lista przesyłek do dokumentu",
                Kod = "[$#DOKUMENT_LISTY#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.DokumentZrodlowy },
                DlaZrodel = new List<Zrodlo>() { },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.ZamowienieSpakowane }
            });
            // Two pobranie amount tokens exist: DOKUMENT_POBRANIE, scoped to DokumentZrodlowy, and
            // LIST_KWOTA_POBRANIA further down, scoped to List. Each has its own Kod and filters,
            // so they never stand in for each other.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Wyliczona kwota pobrania dla dokumentu",
                Kod = "[$#DOKUMENT_POBRANIE#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.DokumentZrodlowy },
                DlaZrodel = new List<Zrodlo>() { },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.ZamowienieSpakowane }
            });

            // Back to shipment tokens after the document group. The tracking link uses the
            // full-source, three-action shape.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Link do śledzenia",
                Kod = "[$#LIST_LINK_SLEDZENIA#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.List },
                DlaZrodel = new List<Zrodlo>(wszystkieZrodla),
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.PrzygotowanieListu, AkcjaWywolaniaPowiadomienia.PrzygotowanieManifestu, AkcjaWywolaniaPowiadomienia.NadanieStatusuListowi }
            });
            // Nazwa speaks of packages while Kod uses LIST_LICZBA_PODPACZEK. As elsewhere, only
            // Kod is the token, and the filters follow the full-source shipment shape.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Liczba paczek",
                Kod = "[$#LIST_LICZBA_PODPACZEK#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.List },
                DlaZrodel = new List<Zrodlo>(wszystkieZrodla),
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.PrzygotowanieListu, AkcjaWywolaniaPowiadomienia.PrzygotowanieManifestu, AkcjaWywolaniaPowiadomienia.NadanieStatusuListowi }
            });
            // Plain pobranie amount for a shipment, available for every source.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Kwota pobrania",
                Kod = "[$#LIST_KWOTA_POBRANIA#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.List },
                DlaZrodel = new List<Zrodlo>(wszystkieZrodla),
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.PrzygotowanieListu, AkcjaWywolaniaPowiadomienia.PrzygotowanieManifestu, AkcjaWywolaniaPowiadomienia.NadanieStatusuListowi }
            });
            // The Polish-formatted variant of the amount has an empty source list, while the plain
            // amount above lists every source. The two share subject, object and actions but
            // differ in source scope.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Kwota pobrania sformatowana w polskim standardzie",
                Kod = "[$#LIST_KWOTA_POBRANIA_PL#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.List },
                DlaZrodel = new List<Zrodlo>() { },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.PrzygotowanieListu, AkcjaWywolaniaPowiadomienia.PrzygotowanieManifestu, AkcjaWywolaniaPowiadomienia.NadanieStatusuListowi }
            });
            // Pickup-point address, the last shipment token. It uses the full-source, three-action
            // shape.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Adres punktu odbioru",
                Kod = "[$#LIST_ADRES_PUNKTU_ODBIORU#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.List },
                DlaZrodel = new List<Zrodlo>(wszystkieZrodla),
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.PrzygotowanieListu, AkcjaWywolaniaPowiadomienia.PrzygotowanieManifestu, AkcjaWywolaniaPowiadomienia.NadanieStatusuListowi }
            });


            //Zlecenia

            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Zlecenie - nazwa miejsca dostawy",
                Kod = "[$#ZLECENIE_DOSTAWA_NAZWA#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.Zlecenie },
                DlaZrodel = new List<Zrodlo>() { Zrodlo.Zlecenie },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.DodanieZlecenia },
            });
            // As with the order entry just above, every order token is fixed to
            // RodzajObiektu.Zlecenie, the single source Zrodlo.Zlecenie and the single action
            // DodanieZlecenia. No shipment or document entry lists DodanieZlecenia, so this action
            // belongs to this group alone.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Zlecenie - Kod kraju miejsca dostawy",
                Kod = "[$#ZLECENIE_DOSTAWA_KOD_KRAJU#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.Zlecenie },
                DlaZrodel = new List<Zrodlo>() { Zrodlo.Zlecenie },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.DodanieZlecenia },
            });
            // Delivery-place postal code, with the same three one-element filter lists as every
            // order token.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Zlecenie - Kod pocztowy miejsca dostawy",
                Kod = "[$#ZLECENIE_DOSTAWA_KOD_POCZTOWY#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.Zlecenie },
                DlaZrodel = new List<Zrodlo>() { Zrodlo.Zlecenie },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.DodanieZlecenia },
            });
            // Kod names street, house and unit (ULICA_DOM_LOKAL) while Nazwa mentions only the
            // street. Both strings are independent, and the filters are the standard order ones.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Zlecenie - ulica miejsca dostawy",
                Kod = "[$#ZLECENIE_DOSTAWA_ULICA_DOM_LOKAL#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.Zlecenie },
                DlaZrodel = new List<Zrodlo>() { Zrodlo.Zlecenie },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.DodanieZlecenia },
            });
            // Delivery-place city, scoped to the Zlecenie object, source and DodanieZlecenia
            // action.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Zlecenie - miasto miejsca dostawy",
                Kod = "[$#ZLECENIE_DOSTAWA_MIASTO#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.Zlecenie },
                DlaZrodel = new List<Zrodlo>() { Zrodlo.Zlecenie },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.DodanieZlecenia },
            });
            // Delivery-place phone. Unlike the shipment recipient phone, this token has a
            // non-empty source list holding Zrodlo.Zlecenie.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Zlecenie - Telefon miejsca dostawy",
                Kod = "[$#ZLECENIE_DOSTAWA_TELEFON#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.Zlecenie },
                DlaZrodel = new List<Zrodlo>() { Zrodlo.Zlecenie },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.DodanieZlecenia },
            });
            // Delivery-place e-mail. It is one of three order e-mail tokens, and each keeps its
            // own Kod.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Zlecenie - E-mail miejsca dostawy",
                Kod = "[$#ZLECENIE_DOSTAWA_EMAIL#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.Zlecenie },
                DlaZrodel = new List<Zrodlo>() { Zrodlo.Zlecenie },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.DodanieZlecenia },
            });
            // Recipient e-mail for an order, kept apart from the delivery-place e-mail above by a
            // different Kod with identical filters.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Zlecenie - E-mail odbiorcy",
                Kod = "[$#ZLECENIE_ODBIORCA_EMAIL#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.Zlecenie },
                DlaZrodel = new List<Zrodlo>() { Zrodlo.Zlecenie },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.DodanieZlecenia },
            });
            // Ordering party's e-mail, the third order e-mail token, with the same filters as the
            // other two.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Zlecenie - E-mail zleceniodawcy",
                Kod = "[$#ZLECENIE_ZLECENIODAWCA_EMAIL#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.Zlecenie },
                DlaZrodel = new List<Zrodlo>() { Zrodlo.Zlecenie },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.DodanieZlecenia },
            });
            // Internal order number. The external number below is a separate token with identical
            // filters.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Zlecenie - numer zlecenia",
                Kod = "[$#ZLECENIE_NUMER#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.Zlecenie },
                DlaZrodel = new List<Zrodlo>() { Zrodlo.Zlecenie },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.DodanieZlecenia },
            });
            // External order number. Only Nazwa and Kod separate it from the order-number entry
            // above.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Zlecenie - numer zewnętrzny",
                Kod = "[$#ZLECENIE_NUMER_ZEWNETRZNY#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.Zlecenie },
                DlaZrodel = new List<Zrodlo>() { Zrodlo.Zlecenie },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.DodanieZlecenia },
            });
            // Order subtitle, with the standard order-group filters.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Zlecenie - podtytuł",
                Kod = "[$#ZLECENIE_PODTYTUL#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.Zlecenie },
                DlaZrodel = new List<Zrodlo>() { Zrodlo.Zlecenie },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.DodanieZlecenia },
            });
            // First of three order date tokens (acceptance, expected completion, save). They share
            // filters and differ only in Nazwa and Kod.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Zlecenie - data przyjęcia",
                Kod = "[$#ZLECENIE_DATA_PRZYJECIA#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.Zlecenie },
                DlaZrodel = new List<Zrodlo>() { Zrodlo.Zlecenie },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.DodanieZlecenia },
            });
            // Expected-completion date, the second order date token.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Zlecenie - data spodziewanej realizacji",
                Kod = "[$#ZLECENIE_DATA_SPODZIEWANEJ_REALIZACJI#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.Zlecenie },
                DlaZrodel = new List<Zrodlo>() { Zrodlo.Zlecenie },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.DodanieZlecenia },
            });
            // Save date, the last order token before the status group.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Zlecenie - data zapisu",
                Kod = "[$#ZLECENIE_DATA_ZAPISU#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.Zlecenie },
                DlaZrodel = new List<Zrodlo>() { Zrodlo.Zlecenie },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.DodanieZlecenia },
            });


            //Statusy

            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Rodzaj status",
                Kod = "[$#STATUS_RODZAJ#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.List },
                DlaZrodel = new List<Zrodlo>() { },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.NadanieStatusuListowi },
            });
            // Status tokens, this one and the entry above, are scoped to List objects and
            // NadanieStatusuListowi only, with empty sources. Shipment tokens also list
            // NadanieStatusuListowi, so both groups name that action.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Opis status",
                Kod = "[$#STATUS_OPIS#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.List },
                DlaZrodel = new List<Zrodlo>() { },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.NadanieStatusuListowi },
            });
            // Status state date, with the same List-only, NadanieStatusuListowi-only scope and no
            // sources.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Data stanu status",
                Kod = "[$#STATUS_DATA_STANU#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.List },
                DlaZrodel = new List<Zrodlo>() { },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.NadanieStatusuListowi },
            });
            // Date the status was inserted, the last status token before the warehouse group.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Data fizycznego dodania status",
                Kod = "[$#STATUS_DATA_WSTAWIENIA#$]",
                DlaObiektow = new List<RodzajObiektu>() { RodzajObiektu.List },
                DlaZrodel = new List<Zrodlo>() { },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.NadanieStatusuListowi },
            });

            /*KOMPLETACJA ---*/
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Numer dokumentu",
                Kod = DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia.MAG_DOKUMENT_NR,
                DlaObiektow = new List<RodzajObiektu>() { },
                DlaZrodel = new List<Zrodlo>() { },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.OperacjaMagazynowa },
            });

            // Warehouse tokens, this one and the entry above, take their Kod from constants on
            // ZastepnikPowiadomienia rather than from literals, so their text is defined there.
            // DlaObiektow and DlaZrodel are empty for all of them, and OperacjaMagazynowa is their
            // only action.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Lista pozycji",
                Kod = DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia.MAG_STAN_POZYCJI,
                DlaObiektow = new List<RodzajObiektu>() { },
                DlaZrodel = new List<Zrodlo>() { },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.OperacjaMagazynowa },
            });

            // Document status for the warehouse operation, using the constant MAG_DOKUMENT_STATUS
            // with the group's empty object and source lists.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Status kompletacji dokumentu",
                Kod = DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia.MAG_DOKUMENT_STATUS,
                DlaObiektow = new List<RodzajObiektu>() { },
                DlaZrodel = new List<Zrodlo>() { },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.OperacjaMagazynowa },
            });

            // Reuses the Nazwa of the entry above, but its Kod is MAG_DATA_ZMIANY, so the two
            // entries stay distinct by Kod.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Status kompletacji dokumentu",
                Kod = DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia.MAG_DATA_ZMIANY,
                DlaObiektow = new List<RodzajObiektu>() { },
                DlaZrodel = new List<Zrodlo>() { },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.OperacjaMagazynowa },
            });

            // The only entry that sets CzyDynamiczny to true. Per its Nazwa, the token is to be
            // completed with a column name from the document. Its scope matches the rest of the
            // warehouse group.
            lst.Add(new DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia()
            {
                Nazwa = "Pole z dokumentu (do uzupełnienia nazwą kolumny)",
                CzyDynamiczny = true,
                Kod = DorvaTor.ModelSTD.POWIADOMIENIA.ZastepnikPowiadomienia.MAG_DOKUMENT_RAW,
                DlaObiektow = new List<RodzajObiektu>() { },
                DlaZrodel = new List<Zrodlo>() { },
                DlaAkcji = new List<AkcjaWywolaniaPowiadomienia>() { AkcjaWywolaniaPowiadomienia.OperacjaMagazynowa },
            });

            // Returns the accumulated list as built: unsorted, not deduplicated and not read-only.
            // Callers receive a mutable list in insertion order, in which Nazwa values can repeat
            // (Numer dokumentu appears in two groups).
            return lst;
        }
    }
}
