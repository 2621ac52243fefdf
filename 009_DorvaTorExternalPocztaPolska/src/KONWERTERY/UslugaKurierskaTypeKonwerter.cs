/*
 * Converts the model's courier shipment into the generated e-Nadawca proxy type. The object
 * initializer copies the flat fields and hands nested parts (addresses, cash on delivery,
 * packaging, delivery, insurance, term and so on) to the matching converters in this namespace.
 * After that, the Items array is translated according to the type of its first element. Last, an
 * Allegro link is converted. If that link has no delivery method, ZgadywaczDeliveryMethos fills
 * one in from the export method, the cash-on-delivery data and the channel.
 */
using System;
using System.Collections.Generic;
using DorvaTor.External.PocztaPolska.ENadawcaService;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;

namespace DorvaTor.External.PocztaPolska.KONWERTERY {

    class UslugaKurierskaTypeKonwerter {

        public static uslugaKurierskaType Konwertuj(UslugaKurierskaType przesylka) {
            // A null shipment yields null, not an empty proxy object.
            if (przesylka == null) return null;

            // The Specified flags follow the XmlSerializer convention: an element is written only
            // when its flag is true. So wartosc goes out only when above zero (a value of 0 is
            // left out), and ostroznie, ponadgabaryt and the content check go out only when true.
            // opakowanie and uiszczaOplate go out only when they differ from their enum default.
            // termin is always flagged, zasadySpecjalne and odleglosc are never flagged,
            // terminSprawy is always empty and zwrotDokumentow is left null.
            var czescWsplona = new uslugaKurierskaType() {
                adres = AdresTypeKonwerter.Konwetuj(przesylka.adres),
                nadawca = AdresTypeKonwerter.Konwetuj(przesylka.nadawca),
                wartosc = przesylka.wartosc,
                wartoscSpecified = przesylka.wartosc > 0,
                opis = przesylka.opis,
                epo = EpoTypeKonwerter.Konwertuj(przesylka.epo),
                masa = przesylka.masa,
                masaSpecified = przesylka.masaSpecified,
                rodzaj = przesylka.rodzaj,
                pobranie = PobranieTypeKonwerter.Konwertuj(przesylka.pobranie),
                opakowanie = OpakowanieKurierskaTypeKonwerter.Konwertuj(przesylka.opakowanie),
                opakowanieSpecified = przesylka.opakowanie != default,
                opakowanieGuid = przesylka.opakowanieGuid,
                zasadySpecjalne = zasadySpecjalneEnum.ADMINISTRACYJNA,
                zasadySpecjalneSpecified = false,
                guid = przesylka.guid,
                pakietGuid = przesylka.pakietGuid,
                numerNadania = przesylka.numerNadania,
                sygnatura = przesylka.sygnatura,
                terminSprawy = string.Empty,
                doreczenie = DoreczenieUslugaKurierskaTypeKonwerter.Konwertuj(przesylka.doreczenie),
                numerPrzesylkiKlienta = przesylka.numerPrzesylkiKlienta,
                numerTransakcjiOdbioru = przesylka.numerTransakcjiOdbioru,
                odbiorPrzesylkiOdNadawcy = OdbiorPrzesylkiOdNadawcyTypeKonwerter.Konwertuj(przesylka.odbiorPrzesylkiOdNadawcy),
                odleglosc = 0,
                odlegloscSpecified = false,
                ostroznie = przesylka.ostroznie,
                ostroznieSpecified = przesylka.ostroznie,
                ponadgabaryt = przesylka.ponadgabaryt,
                ponadgabarytSpecified = przesylka.ponadgabaryt,
                potwierdzenieDoreczenia = PotwierdzenieDoreczeniaTypeKonwerter.Konwertuj(przesylka.potwierdzenieDoreczenia),
                potwierdzenieOdbioru = PotwierdzenieOdbioruKurierskaTypeKonwerter.Konwertuj(przesylka.potwierdzenieOdbioru),
                sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = przesylka.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce,
                sprawdzenieZawartosciPrzesylkiPrzezOdbiorceSpecified = przesylka.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce,
                termin = TerminKurierskaTypeKonwerter.Konwertuj(przesylka.termin),
                terminSpecified = true,
                ubezpieczenie = UbezpieczenieTypeKonwerter.Konwertuj(przesylka.ubezpieczenie),
                uiszczaOplate = UiszczaOplateTypeKonwerter.Konwerter(przesylka.uiszczaOplate),
                uiszczaOplateSpecified = przesylka.uiszczaOplate != default,
                zawartosc = przesylka.zawartosc,
                zwrotDokumentow = null,
            };


            // A null or empty Items array leaves the output's Items unset.
            if ((przesylka.Items?.Length ?? 0) > 0) {
                // Only the exact runtime type of the first element picks the branch, so a subclass
                // of either type falls through to the exception.
                if (przesylka.Items[0].GetType() == typeof(UrzadWydaniaEPrzesylkiType)) {
                    var urzadWydania = (UrzadWydaniaEPrzesylkiType)przesylka.Items[0];
                    // Only the office id is carried over, and any further elements of the array
                    // are dropped.
                    czescWsplona.Items = new object[] { new urzadWydaniaEPrzesylkiType() { id = urzadWydania.id } };
                } else if (przesylka.Items[0].GetType() == typeof(SubUslugaKurierskaType)) {
                    List<object> itemyList = new List<object>();
                    // Every element is cast to SubUslugaKurierskaType, so an array that mixes
                    // types after a sub-service first entry throws InvalidCastException here.
                    foreach (var item in przesylka.Items) {
                        subUslugaKurierskaType suKu = SubUslugaKurierskaTypeKonwerter.Konwertuj((SubUslugaKurierskaType)item);
                        itemyList.Add(suKu);
                    }
                    czescWsplona.Items = itemyList.ToArray();
                } else {
                    throw new NotImplementedException($"Brak metody konwertji typu: {przesylka.Items[0].GetType()}");
                }
            }


            // Without a source Allegro link the output link is not set here, and the guessing step
            // below is skipped.
            if (przesylka.relatedToAllegro != null) {
                czescWsplona.relatedToAllegro = RelatedToAllegroKonwerter.Konwertuj(przesylka.relatedToAllegro);
            }

            if (czescWsplona.relatedToAllegro!=null) {
                // A delivery method already present after conversion is kept. Only a null, empty
                // or whitespace value is replaced, and the guess itself returns an empty string
                // for export methods it does not match.
                if (string.IsNullOrWhiteSpace(czescWsplona.relatedToAllegro?.deliveryMethod)) {
                    czescWsplona.relatedToAllegro.deliveryMethod = ZgadywaczDeliveryMethos.Zgadnij(przesylka.Metoda, przesylka.pobranie, przesylka.relatedToAllegro.channel);
                }
            }
            return czescWsplona;
        }
    }
}
