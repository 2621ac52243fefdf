/*
 * Builds the ENadawcaService przesylkaPaletowaType from the model shipment, and returns null for a
 * null model. Plain fields are copied directly. adres, nadawca, miejsceDoreczenia, miejsceOdbioru,
 * pobranie, paleta, powiadomienieOdbiorcy and each subPaleta item are handed to their own
 * converters. Several Specified flags are worked out from the values here rather than copied from
 * the model, so a zero value in those fields is sent as unset.
 */
using System.Linq;
using System.Collections.Generic;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{    
    internal class PrzesylkaPaletowaTypeKonwerter
    {
        public static ENadawcaService.przesylkaPaletowaType Konwertuj(PrzesylkaPaletowaType przesylka)
        {
            #region walidacja

            if (przesylka == null)
            {
                return null;
            }

            #endregion

            #region konwertuj fixy

            // The initializer assigns members in the written order, so an exception from any
            // nested converter aborts the whole conversion before the sub-pallets are touched.
            ENadawcaService.przesylkaPaletowaType result
                = new ENadawcaService.przesylkaPaletowaType
                {
                    adres = AdresTypeKonwerter.Konwetuj(przesylka.adres),
                    nadawca = AdresTypeKonwerter.Konwetuj(przesylka.nadawca),
                    wartosc = przesylka.wartosc,
                    wartoscSpecified = przesylka.wartosc > 0,
                    opis = przesylka.opis,
                    masa = przesylka.masa,
                    masaSpecified = przesylka.masaSpecified,
                    opakowanieGuid = przesylka.opakowanieGuid,
                    pobranie = PobranieTypeKonwerter.Konwertuj(przesylka.pobranie),
                    rodzaj = przesylka.rodzaj,
                    guid = przesylka.guid,
                    pakietGuid = przesylka.pakietGuid,
                    numerNadania = przesylka.numerNadania,
                    sygnatura = przesylka.sygnatura,
                    terminSprawy = przesylka.terminSprawy,                   
                    zawartosc = przesylka.zawartosc,
                    dataDostawy = przesylka.dataDostawy,
                    dataDostawySpecified = przesylka.dataDostawySpecified,
                    dataZaladunku = przesylka.dataZaladunku,
                    dataZaladunkuSpecified = przesylka.dataZaladunkuSpecified,
                    iloscZwracanychPaletEUR = przesylka.iloscZwracanychPaletEUR,
                    iloscZwracanychPaletEURSpecified = przesylka.iloscZwracanychPaletEUR > 0,
                    miejsceDoreczenia = AdresTypeKonwerter.Konwetuj(przesylka.miejsceDoreczenia),
                    miejsceOdbioru = AdresTypeKonwerter.Konwetuj(przesylka.miejsceOdbioru),
                    paleta = PaletaTypeKonwerter.Konwertuj(przesylka.paleta),
                    powiadomienieNadawcy = przesylka.powiadomienieNadawcy,
                    powiadomienieOdbiorcy = ESposobPowiadomieniaTypeKonwerter.Konwertuj(przesylka.powiadomienieOdbiorcy),
                    powiadomienieOdbiorcySpecified=(uint)przesylka.powiadomienieOdbiorcy != 0,
                    zalaczonaFV=przesylka.zalaczonaFV,
                    zalaczoneInne=przesylka.zalaczoneInne,
                    zalaczonyWZ=przesylka.zalaczonyWZ,
                    zwracanaFV=przesylka.zwracanaFV,
                    zwracaneInne=przesylka.zwracaneInne,
                    zwracanyWZ=przesylka.zwracanyWZ        
                };

            #endregion

            #region konwertuj subprzesylki

            // When subPaleta is null or empty, result.subPaleta is left unassigned rather than set
            // to an empty array.
            if (przesylka.subPaleta != null && przesylka.subPaleta.Length > 0)
	        {
                List<ENadawcaService.subPrzesylkaPaletowaType> gotowePaletki = new List<ENadawcaService.subPrzesylkaPaletowaType>();
                foreach (var sp in przesylka.subPaleta)
                {
                    // Items are converted in input order and added without a null check, so the
                    // output array has the same length and order as the input.
                    var item = SubPrzesylkaPaletowaTypeKonwerter.Konwertuj(sp);
                    gotowePaletki.Add(item);
                }

                result.subPaleta = gotowePaletki.ToArray();
	        }

            #endregion

            return result;
        }
    }
}
