/*
 * Converts the model's parcel shipment into the generated e-Nadawca proxy type, copying flat
 * fields and using the parcel variants of the nested converters (delivery, packaging, receipt
 * confirmation, term and document return). Unlike the courier converter, it copies terminSprawy
 * from the input and sends a document return. It also sets gabarytSpecified to false and accepts
 * only a post-office element in Items. It has no Allegro handling.
 */
using DorvaTor.External.PocztaPolska.ENadawcaService;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using System;

namespace DorvaTor.External.PocztaPolska.KONWERTERY {

    class UslugaPaczkowaTypeKonwerter {

        public static uslugaPaczkowaType Konwertuj(UslugaPaczkowaType przesylka) {
            if (przesylka == null) return null;

            // wartosc is flagged only when above zero, and ostroznie, ponadgabaryt and the content
            // check only when true. opakowanie, uiszczaOplate and zwrotDokumentow are flagged only
            // when they differ from their enum default. termin is always flagged and
            // zasadySpecjalne never is.
            var paczka = new uslugaPaczkowaType() {
                adres = AdresTypeKonwerter.Konwetuj(przesylka.adres),
                wartosc = przesylka.wartosc,
                wartoscSpecified = przesylka.wartosc>0,
                nadawca = AdresTypeKonwerter.Konwetuj(przesylka.nadawca),
                opis = przesylka.opis,
                epo = EpoTypeKonwerter.Konwertuj(przesylka.epo),

                zasadySpecjalne = zasadySpecjalneEnum.ADMINISTRACYJNA,
                zasadySpecjalneSpecified = false,
                masa = przesylka.masa,
                masaSpecified = przesylka.masaSpecified,
                rodzaj = przesylka.rodzaj,
                guid = przesylka.guid,
                opakowanieGuid = przesylka.opakowanieGuid,
                pakietGuid = przesylka.pakietGuid,
                doreczenie = DoreczenieUslugaPocztowaTypeKonwerter.Konwertuj(przesylka.doreczenie),
                numerNadania = przesylka.numerNadania,
                numerPrzesylkiKlienta = przesylka.numerPrzesylkiKlienta,
                numerTransakcjiOdbioru = przesylka.numerTransakcjiOdbioru,
                opakowanie = OpakowaniePocztowaTypeKonwerter.Konwertuj(przesylka.opakowanie),
                opakowanieSpecified = przesylka.opakowanie != default,
                ostroznie = przesylka.ostroznie,
                ostroznieSpecified = przesylka.ostroznie,
                pobranie = PobranieTypeKonwerter.Konwertuj(przesylka.pobranie),
                sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = przesylka.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce,
                sprawdzenieZawartosciPrzesylkiPrzezOdbiorceSpecified = przesylka.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce,
                ponadgabaryt = przesylka.ponadgabaryt,
                ponadgabarytSpecified = przesylka.ponadgabaryt,
                potwierdzenieDoreczenia = PotwierdzenieDoreczeniaTypeKonwerter.Konwertuj(przesylka.potwierdzenieDoreczenia),
                potwierdzenieOdbioru = PotwierdzenieOdbioruPaczkowaTypeKonwerter.Konwertuj(przesylka.potwierdzenieOdbioru),
                sygnatura = przesylka.sygnatura,
                termin = TerminPaczkowaTypeKonwerter.Konwertuj(przesylka.termin),
                terminSpecified = true,
                terminSprawy = przesylka.terminSprawy,
                ubezpieczenie = UbezpieczenieTypeKonwerter.Konwertuj(przesylka.ubezpieczenie),
                uiszczaOplate = UiszczaOplateTypeKonwerter.Konwerter(przesylka.uiszczaOplate),
                uiszczaOplateSpecified = przesylka.uiszczaOplate != default,
                zawartosc = przesylka.zawartosc,
                zwrotDokumentow = ZwrotDokumentowPaczkowaTypeKonwertuj.Konwertuj(przesylka.zwrotDokumentow),
                zwrotDokumentowSpecified = przesylka.zwrotDokumentow != default
            };

            // With this flag false, the size element stays out of the request, and gabaryt itself
            // is not taken from the input.
            paczka.gabarytSpecified = false;
            if ((przesylka.Items?.Length ?? 0) > 0) {

                // Only the first element's exact type is checked. The office id is the only field
                // carried over, and further elements are ignored.
                if (przesylka.Items[0].GetType() == typeof(UrzadWydaniaEPrzesylkiType)) {
                    var urzadWydania = (UrzadWydaniaEPrzesylkiType)przesylka.Items[0];
                    paczka.Items = new object[] { new urzadWydaniaEPrzesylkiType() { id = urzadWydania.id } };
                } else {
                    // Any other first element, including a sub-service entry that the courier
                    // converter accepts, stops the conversion with InvalidOperationException.
                    throw new InvalidOperationException($"Nie obsługiwana konwersja obiektu typu: {przesylka.Items[0].GetType()}");
                }

            }

            return paczka;
        }

    }
}
