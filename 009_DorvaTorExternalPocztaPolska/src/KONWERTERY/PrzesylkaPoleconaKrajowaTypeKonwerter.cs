/*
 * Builds the ENadawcaService przesylkaPoleconaKrajowaType from the model type, and returns null
 * for a null input. Plain values are copied, while adres, nadawca, epo and kategoria go through
 * their own converters. The gabaryt and Format enums are converted in a second step, which runs
 * only when they are not Brak, and their Specified flags are set to match.
 */
using ENADAWCA=DorvaTor.External.PocztaPolska.ENadawcaService;
using PP_MODEL=DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using PP_ENUMS=DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{    
    internal class PrzesylkaPoleconaKrajowaTypeKonwerter
    {
        public static ENADAWCA.przesylkaPoleconaKrajowaType Konwertuj(PP_MODEL.PrzesylkaPoleconaKrajowaType przesylka)
        {
            #region walidacja

            if (przesylka == null)
            {
                return null;
            }
            
            #endregion

            #region konwertuj fixy

            ENADAWCA.przesylkaPoleconaKrajowaType result
                = new ENADAWCA.przesylkaPoleconaKrajowaType
                {
                    adres = AdresTypeKonwerter.Konwetuj(przesylka.adres),
                    epo = EpoTypeKonwerter.Konwertuj(przesylka.epo),
                    nadawca = AdresTypeKonwerter.Konwetuj(przesylka.nadawca),
                    opis = przesylka.opis,
                    kategoria = KategoriaTypeKonwerter.Konwertuj(przesylka.kategoria),
                    guid = przesylka.guid,
                    rodzaj = przesylka.rodzaj,
                    miejscowa = przesylka.miejscowa,
                    miejscowaSpecified = przesylka.miejscowa,
                    obszarMiasto = przesylka.obszarMiasto,
                    obszarMiastoSpecified = przesylka.obszarMiasto,
                    posteRestante = przesylka.posteRestante,
                    opakowanieGuid = przesylka.opakowanieGuid,
                    pakietGuid = przesylka.pakietGuid,
                    masa = przesylka.masa,
                    masaSpecified = przesylka.masaSpecified,
                    egzemplarzBiblioteczny = przesylka.egzemplarzBiblioteczny,
                    egzemplarzBibliotecznySpecified = przesylka.egzemplarzBiblioteczny,
                    dlaOciemnialych = przesylka.dlaOciemnialych,
                    dlaOciemnialychSpecified = przesylka.dlaOciemnialych,
                    numerNadania = przesylka.numerNadania,
                    iloscPotwierdzenOdbioru = przesylka.iloscPotwierdzenOdbioru,
                    sygnatura = przesylka.sygnatura,
                    terminSprawy = przesylka.terminSprawy,                    
                    zasadySpecjalneSpecified=false
                };

            #endregion

            #region przekonwertuj enumy gabaryt i format

            // Brak means no choice. The enum converter is skipped and the flag is cleared, so
            // GabarytTypeKonwerter is only ever called with a non-Brak value.
            if (przesylka.gabaryt != PP_ENUMS.GabarytType.Brak)
            {
                result.gabaryt = GabarytTypeKonwerter.Konwertuj(przesylka.gabaryt);
                result.gabarytSpecified = true;
            }
            else
            {
                result.gabarytSpecified = false;
            }

            // Format follows the same Brak rule but is checked independently of gabaryt, so
            // either, both or neither can end up set.
            if (przesylka.Format != PP_ENUMS.FormatType.Brak)
            {
                result.format = FormatTypeKonwerter.Konwertuj(przesylka.Format);
                result.formatSpecified = true;
            }
            else
            {
                result.formatSpecified = false;
            }

            #endregion

            return result;
        }
    }
}
