/*
 * Converts a model business parcel into the generated przesylkaBiznesowaType. Nested parts go to
 * their own converters, and optional values are paired with their ...Specified flags so that empty
 * ones are left out. A blank delivery method in the relatedToAllegro block is guessed by
 * ZgadywaczDeliveryMethos. Items is rebuilt from the exact runtime type of its first element:
 * either one issuing-office reference or a list of converted sub-parcels.
 */
using DorvaTor.External.PocztaPolska.ENadawcaService;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    /// <summary>
    /// Konwerter przesyłkibizneswejacy
    /// </summary>
    class PrzesylkaBiznesowaTypeKonwerter
    {
        /// <summary>
        /// Konwersja przesyłki brnesowej
        /// </summary>
        /// <param name="przesylka">Przesyłkarejestrowana</param>
        /// <returns>Przesylka biznesowka</returns>
        public static przesylkaBiznesowaType Konwertuj(PrzesylkaBiznesowaType przesylka)
        {
            if (przesylka == null)
            {
                return null;
            }

            var przesylka_result = new ENadawcaService.przesylkaBiznesowaType();

            
            przesylka_result.adres = AdresTypeKonwerter.Konwetuj(przesylka.adres);
            przesylka_result.nadawca = AdresTypeKonwerter.Konwetuj(przesylka.nadawca);
            przesylka_result.wartosc = przesylka.wartosc;
            // Value is flagged only when positive: wartosc 0 is not sent, while wartosc 250 is.
            przesylka_result.wartoscSpecified = przesylka.wartosc>0;
            przesylka_result.opis = przesylka.opis;
            przesylka_result.epo = EpoTypeKonwerter.Konwertuj(przesylka.epo);
            przesylka_result.rodzaj = przesylka.rodzaj;
            // Special rules get a fixed enum value, but the false flag on the next line keeps it
            // out of the request.
            przesylka_result.zasadySpecjalne = zasadySpecjalneEnum.ADMINISTRACYJNA;
            przesylka_result.zasadySpecjalneSpecified = false;
            przesylka_result.masa = przesylka.masa;
            przesylka_result.masaSpecified = przesylka.masaSpecified;
            przesylka_result.guid = przesylka.guid;
            przesylka_result.opakowanieGuid = przesylka.opakowanieGuid;
            przesylka_result.pakietGuid = przesylka.pakietGuid;
            przesylka_result.gabaryt = GabarytBiznesowaTypeKonwerter.Konwertuj(przesylka.gabaryt);
            // Size is always flagged, so the converted gabaryt is always sent.
            przesylka_result.gabarytSpecified = true;
            przesylka_result.pobranie = PobranieTypeKonwerter.Konwertuj(przesylka.pobranie);
            przesylka_result.ubezpieczenie = UbezpieczenieTypeKonwerter.Konwertuj(przesylka.ubezpieczenie);
            przesylka_result.sygnatura = przesylka.sygnatura;
            przesylka_result.terminSprawy = przesylka.terminSprawy;
            przesylka_result.numerNadania = przesylka.numerNadania;
            // This is not taken from the input; the receipt transaction number is always an empty
            // string.
            przesylka_result.numerTransakcjiOdbioru = string.Empty;
            przesylka_result.ostroznie = przesylka.ostroznie;
            // The flag mirrors the value, so true is sent and false is omitted rather than sent as
            // false. The same holds for niestandardowa below.
            przesylka_result.ostroznieSpecified = przesylka.ostroznie;
            przesylka_result.niestandardowa = przesylka.Niestandard;
            przesylka_result.niestandardowaSpecified = przesylka.Niestandard;

            przesylka_result.relatedToAllegro = RelatedToAllegroKonwerter.Konwertuj(przesylka.relatedToAllegro);


            // A delivery method is guessed only when the converter returned a relatedToAllegro
            // block and that block's method is blank. The guess uses the source's Metoda, pobranie
            // and channel, and a non-blank method is kept.
            if (przesylka_result.relatedToAllegro != null)
            {
                if (string.IsNullOrWhiteSpace(przesylka_result.relatedToAllegro?.deliveryMethod))
                {
                    przesylka_result.relatedToAllegro.deliveryMethod = ZgadywaczDeliveryMethos.Zgadnij(
                        przesylka.Metoda, przesylka.pobranie, przesylka.relatedToAllegro.channel);
                }
            }


            if (przesylka.Items != null)
            {
                // The check is an exact type match, so subclasses fall through. Items is expected
                // to hold at least one element. If the first element is neither type, the result's
                // Items stays unset.
                if (przesylka.Items[0].GetType() == typeof(Model.PRZEWOZNIK.POCZTAPOLSKA.UrzadWydaniaEPrzesylkiType))
                {

                    // Only the first element's id is used; it is copied into a new service-side
                    // issuing-office object, which becomes the only item.
                    var id = ((Model.PRZEWOZNIK.POCZTAPOLSKA.UrzadWydaniaEPrzesylkiType)przesylka.Items[0]).id;

                    przesylka_result.Items = new object[]
                    {
                        new ENadawcaService.urzadWydaniaEPrzesylkiType() { id = id }
                    };


                }
                else if (przesylka.Items[0].GetType() == typeof(SubPrzesylkaBiznesowaType))
                {
                    var list = new System.Collections.Generic.List<object>();
                    // Every element is cast, so once the first one is a sub-parcel, all of them
                    // must be. Order is kept in the output array.
                    foreach (var item in przesylka.Items)
                    {
                        var subBiznesowka = SubPrzesylkaBiznesowaTypeKonwerter.Konwertuj((SubPrzesylkaBiznesowaType)item);
                        list.Add(subBiznesowka);
                    }
                    przesylka_result.Items = list.ToArray();
                }

            }

            return przesylka_result;
        }
    }
}
