/*
 * Builds the courier and same-day valrovia2021 request types of the generated service from their
 * model counterparts. Both methods copy the shared fields and pass addresses, EPO, format, cash on
 * delivery, insurance, contents and receipt confirmation to other converters. They set each
 * ...Specified flag so that absent or zero values are omitted. NaKuriera also converts every
 * sub-parcel through UzupelnijDanePaczki, which fills the fields common to the sub-parcel base
 * type. NaDzis sets area and distance instead.
 */
using System.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using DorvaTor.External.PocztaPolska.ENadawcaService;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    /// <summary>
    /// Konwerter danych rejestracji dla przesylki valrovia2021Type
    /// </summary>
    public static class Valrovia2021TypeKonwerter
    {
        /// <summary>
        /// Konwerter przesyłkikierier : na przesyłkę kurier
        /// </summary>
        /// <param name="input">Docelowa przesyłka do konwersji</param>
        /// <returns>Ouptut przesylki do web service polski</returns>
        public static valrovia2021KurierType NaKuriera(Valrovia2021KurierType input)
        {
            valrovia2021KurierType result = new valrovia2021KurierType();


            result.adres = AdresTypeKonwerter.Konwetuj(input.adres);
            result.epo = EpoTypeKonwerter.Konwertuj(input.Epo);
            result.masa = input.Masa;
            // Mass and value below are flagged only when positive, so Masa 0 is left out and Masa
            // 2 is sent. The format is always flagged.
            result.masaSpecified = input.Masa > 0;
            result.format = FormatValrovia2021Konwerter.Konweruj(input.Format);
            result.formatSpecified = true;

            result.nadawca = AdresTypeKonwerter.Konwetuj(input.nadawca);
            result.guid = input.guid;
            result.opis = input.opis;
            result.ostroznie = input.Ostroznie;
            // For Ostroznie, Ponadgabaryt, KopertaValrovia and the boolean options further down,
            // the flag mirrors the value, so false is omitted rather than sent as false.
            result.ostroznieSpecified = input.Ostroznie;
            result.pobranie = PobranieTypeKonwerter.Konwertuj(input.Pobranie);
            result.ponadgabaryt = input.Ponadgabaryt;
            result.ponadgabarytSpecified = input.Ponadgabaryt;
            result.ubezpieczenie = UbezpieczenieTypeKonwerter.Konwertuj(input.Ubezpieczenie);
            result.wartosc = input.Wartosc;
            result.wartoscSpecified = input.Wartosc > 0;
            result.zawartosc = ZawartoscValrovia2021TypeKonwerter.Konwertuj(input.zawartosc);
            result.kopertaValrovia = input.KopertaValrovia;
            result.kopertaValroviaSpecified = input.KopertaValrovia;
            // When the delivery hour is Brak, the field gets B2 only as a placeholder. The next
            // line leaves it unflagged, so no hour is sent.
            result.godzinaDoreczenia = input.GodzinaDoreczenia != DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.GodzinaDoreczeniaValrovia2021Enum.Brak ? GodzinaDoreczeniaValrovia2021EnumKonwerter.Konwertuj( input.GodzinaDoreczenia )  : godzinaDoreczeniaValrovia2021Enum.B2;
            result.godzinaDoreczeniaSpecified = input.GodzinaDoreczenia != DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.GodzinaDoreczeniaValrovia2021Enum.Brak;
            result.punktNadania = PunktNadaniaTypeKonwerter.Konwertuj(input.PunktNadania);
            result.punktOdbioru = PunktOdbioruTypeKonwerter.Konwertuj(input.PunktOdbioru);
            // Document return follows the same pattern: Brak yields NIE with a false flag, so
            // nothing is sent, while any other value is converted and flagged.
            result.zwrotDokumentow = input.ZwrotDokumentow != DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.ZwrotDokumentowValrovia2021Enum.Brak ? ZwrotDokumentowValrovia2021EnumKonwerter.Konwertuj(input.ZwrotDokumentow) : zwrotDokumentowValrovia2021Enum.NIE;
            result.zwrotDokumentowSpecified = input.ZwrotDokumentow != DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.ZwrotDokumentowValrovia2021Enum.Brak;
            // A zero confirmation count makes the converter return null, which leaves this field
            // empty.
            result.potwierdzenieOdbioru = PotwierdzenieOdbioruValrovia2021TypeKonwerter.Konwertuj(input.PotwierdzenieOdbioru);

            result.numerPrzesylkiKlienta = input.NumerPrzesylkiKlienta;
            result.odbiorWSobote = input.OdbiorWSobote;
            result.odbiorWSoboteSpecified = input.OdbiorWSobote;

            result.doreczenieDoRakWlasnych = input.DoRakWlasnych;
            result.doreczenieDoRakWlasnychSpecified = input.DoRakWlasnych;
            result.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = input.SprawdzenieZawartosciPrzezOdbiorce;
            result.sprawdzenieZawartosciPrzesylkiPrzezOdbiorceSpecified = input.SprawdzenieZawartosciPrzezOdbiorce;
            result.doreczenieWeWskazanymDniu = input.DoreczenieWDniu;
            // Unlike the other options, the date's flag comes from the separate CzyDoreczenieWDniu
            // switch, not from the date itself.
            result.doreczenieWeWskazanymDniuSpecified = input.CzyDoreczenieWDniu;
            result.idDokumentyZwrotneAdresy = input.IdDokumentyZwrotneAdresy;
            // Any nonzero id is sent, including a negative one; only 0 is left out.
            result.idDokumentyZwrotneAdresySpecified = input.IdDokumentyZwrotneAdresy != 0;
            // There is one service sub-parcel per model entry, in the same order. SubPrzesylki
            // must not be null, and an empty list gives an empty subPrzesylka array.
            var subprzesylki = new System.Collections.Generic.List<ENadawcaService.subValrovia2021KurierType>();
            foreach (var podprzesylka in input.SubPrzesylki)
            {
                var podrzednaPaczka = new DorvaTor.External.PocztaPolska.ENadawcaService.subValrovia2021KurierType();
                // The shared base-type view lets one helper fill sub-parcels for any valrovia2021
                // parent; the cast keeps the same object, so filling it fills the list entry.
                var podrzednaPaczkaBazowa =podrzednaPaczka as DorvaTor.External.PocztaPolska.ENadawcaService.subValrovia2021Type;
                // Each entry's Paczka supplies the data and must not be null.
                UzupelnijDanePaczki(ref podrzednaPaczkaBazowa, podprzesylka.Paczka);
                subprzesylki.Add(podrzednaPaczka);
            }

            result.subPrzesylka = subprzesylki.ToArray();
            return result;
        }

        /// <summary>
        /// Uzupelnia wypelnia dane w podrzednej paczce serwisu sd polskiego
        /// </summary>
        /// <param name="result">Docelowa sd do zwrocenia</param>
        /// <param name="input">Input w zrodlowego</param>
        private static void UzupelnijDanePaczki(
            ref ENadawcaService.subValrovia2021Type result, DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.SubValrovia2021Type input)
        {
            // Fills only the fields common to every sub-parcel type. The format is always flagged,
            // mass and value are flagged when positive, and the flags for Ostroznie and
            // PonadGabaryt mirror their values. GUID and description are copied as they are.
            result.format = FormatValrovia2021Konwerter.Konweruj(input.Format);
            result.formatSpecified = true;
            result.masa = input.Masa;
            result.masaSpecified = input.Masa > 0;
            result.ostroznie = input.Ostroznie;
            result.ostroznieSpecified = input.Ostroznie;
            result.ponadgabaryt = input.PonadGabaryt;
            result.ponadgabarytSpecified = input.PonadGabaryt;
            result.ubezpieczenie = UbezpieczenieTypeKonwerter.Konwertuj(input.Ubezpieczenie);
            result.wartosc = input.Wartosc;
            result.wartoscSpecified = input.Wartosc > 0;
            result.guid = input.guid;
            result.opis = input.opis;
        }

        /// <summary>
        /// Konwerter przesyłkibiznes : na przesyłkę na dzis
        /// </summary>
        /// <param name="input">Docelowa przesyłka do konwersji</param>
        /// <returns>Ouptut przesylki do web service polski</returns>
        public static valrovia2021NaDzisType NaDzis(Valrovia2021NaDzisType input)
        {
            // This same-day variant handles most fields like NaKuriera. It does not set
            // sub-parcels, delivery hour, pickup and drop-off points, the envelope flag or
            // chosen-day delivery, and it adds area and distance.
            valrovia2021NaDzisType result = new valrovia2021NaDzisType();

            result.adres = AdresTypeKonwerter.Konwetuj(input.adres);
            result.epo = EpoTypeKonwerter.Konwertuj(input.Epo);
            result.masa = input.Masa;
            result.masaSpecified = input.Masa > 0;
            result.format = FormatValrovia2021Konwerter.Konweruj(input.Format);
            result.formatSpecified = true;

            result.nadawca = AdresTypeKonwerter.Konwetuj(input.nadawca);
            result.guid = input.guid;
            result.opis = input.opis;
            result.ostroznie = input.Ostroznie;
            result.ostroznieSpecified = input.Ostroznie;
            result.pobranie = PobranieTypeKonwerter.Konwertuj(input.Pobranie);
            result.ponadgabaryt = input.Ponadgabaryt;
            result.ponadgabarytSpecified = input.Ponadgabaryt;
            result.ubezpieczenie = UbezpieczenieTypeKonwerter.Konwertuj(input.Ubezpieczenie);
            result.wartosc = input.Wartosc;
            result.wartoscSpecified = input.Wartosc > 0;
            result.zawartosc = ZawartoscValrovia2021TypeKonwerter.Konwertuj(input.zawartosc);
            // Here ZwrotDokumentow is converted even when it is Brak, with no placeholder; the
            // flag on the next line keeps a Brak value out of the request.
            result.zwrotDokumentow = ZwrotDokumentowValrovia2021EnumKonwerter.Konwertuj(input.ZwrotDokumentow);
            result.zwrotDokumentowSpecified = input.ZwrotDokumentow != DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.ZwrotDokumentowValrovia2021Enum.Brak;
            result.potwierdzenieOdbioru = PotwierdzenieOdbioruValrovia2021TypeKonwerter.Konwertuj(input.PotwierdzenieOdbioru);

            result.numerPrzesylkiKlienta = input.NumerPrzesylkiKlienta;
            result.odbiorWSobote = input.OdbiorWSobote;
            result.odbiorWSoboteSpecified = input.OdbiorWSobote;

            result.doreczenieDoRakWlasnych = input.DoRakWlasnych;
            result.doreczenieDoRakWlasnychSpecified = input.DoRakWlasnych;
            result.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = input.SprawdzenieZawartosciPrzezOdbiorce;
            result.sprawdzenieZawartosciPrzesylkiPrzezOdbiorceSpecified = input.SprawdzenieZawartosciPrzezOdbiorce;
            result.idDokumentyZwrotneAdresy = input.IdDokumentyZwrotneAdresy;
            result.idDokumentyZwrotneAdresySpecified = input.IdDokumentyZwrotneAdresy != 0;
            result.obszar = ObszarTypeKonwerter.Konwertuj(input.Obszar);
            // Area is always flagged, while distance is flagged only when positive, so Odleglosc 0
            // is omitted.
            result.obszarSpecified = true;
            result.odleglosc = input.Odleglosc;
            result.odlegloscSpecified = input.Odleglosc > 0;


            return result;
        }
    }
}
