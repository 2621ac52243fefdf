using DorvaTor.Model.ALLEGRO.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using System;


namespace DorvaTor.Model.ALLEGRO.MODEL
{
    /// <summary>
    /// Klasa do konwersji metod eksportu ProstejPaczki na operatorow allegro
    /// </summary>
    public class OperatorAllegroKonwerter
    {
        /// <summary>
        /// Metoda konwertująca metody ProstejPaczki na ENUM operatora Allegro
        /// </summary>
        /// <param name="metoda">metoda praczki</param>
        /// <returns>Operator przesyłki Allegro</returns>
        public static OperatorPrzesylkiAllegro ZMetody(MetodaEksportuEnum metoda)
        {
            // Maps each export method to the carrier sent to Allegro with a tracking number;
            // several methods map to the same carrier.
            switch (metoda)
            {
                case MetodaEksportuEnum.KlasyczneEKO:
                case MetodaEksportuEnum.KlasyczneEKO_9KG:
                case MetodaEksportuEnum.EMS:
                case MetodaEksportuEnum.Pocztowy24h:
                case MetodaEksportuEnum.KlasyczneEKOPobranie:
                case MetodaEksportuEnum.KlasyczneEKO_9KGPobranie:
                case MetodaEksportuEnum.VALROVIA_48_platnosc_przy_odbiorze:
                case MetodaEksportuEnum.ListPolecony:
                case MetodaEksportuEnum.ListPoleconyPriorytetowy:
                case MetodaEksportuEnum.ListZwykly:
                case MetodaEksportuEnum.ListZwyklyPriorytetowy:
                case MetodaEksportuEnum.PaczkaPocztowa:
                case MetodaEksportuEnum.PaczkaPocztowaPriorytetowa:
                case MetodaEksportuEnum.PaczkaPocztowaPlus:
                case MetodaEksportuEnum.PaczkaPocztowaPobranie:
                case MetodaEksportuEnum.PrzesylkaFirmowa:
                case MetodaEksportuEnum.PrzesylkaPobraniowa:
                case MetodaEksportuEnum.Pocztowy24hPobranie:
                case MetodaEksportuEnum.Pocztowy48:
                case MetodaEksportuEnum.Pocztowy48Pobranie:
                case MetodaEksportuEnum.EMSPobranie:
                case MetodaEksportuEnum.ListPoleconyZagraniczny:
                case MetodaEksportuEnum.PaczkaZagraniczna:
                case MetodaEksportuEnum.PrzesylkaBiznesowa:
                    // Every method up to this line, post and parcel alike, is reported under a
                    // single carrier value.
                    return OperatorPrzesylkiAllegro.PocztaPolska;
                case MetodaEksportuEnum.Valrovia2012:
                case MetodaEksportuEnum.Valrovia2012Platnosc:
                    return OperatorPrzesylkiAllegro.Valrovia;
                case MetodaEksportuEnum.InTime2DHL:
                case MetodaEksportuEnum.KlasycznieDHL:
                case MetodaEksportuEnum.InTime2Platnosc:
                case MetodaEksportuEnum.InTime2DHLPobranie:
                case MetodaEksportuEnum.InTime2DHLPlatnoscPobranie:
                    return OperatorPrzesylkiAllegro.DHL;
                case MetodaEksportuEnum.DPD2012:
                case MetodaEksportuEnum.DPD2012Platnosc:
                    return OperatorPrzesylkiAllegro.DPD;
                case MetodaEksportuEnum.KEX_EXPRESS:
                    // For any method that maps to Inny, the caller also sends the method's display
                    // name as the other carrier's name, so those shipments stay labelled.
                    return OperatorPrzesylkiAllegro.Inny;
                // These DHL methods are kept apart from the earlier DHL group but map to the same
                // value.
                case MetodaEksportuEnum.KlasycznieDHLInternational:
                case MetodaEksportuEnum.KlasycznieDHLPobranie:
                    return OperatorPrzesylkiAllegro.DHL;
                case MetodaEksportuEnum.Geodis_W1:
                case MetodaEksportuEnum.Geodis_W3:
                case MetodaEksportuEnum.Geodis_W5:
                case MetodaEksportuEnum.Geodis_W10:
                case MetodaEksportuEnum.Geodis_W15:
                    return OperatorPrzesylkiAllegro.Inny;
                case MetodaEksportuEnum.FedEX:
                case MetodaEksportuEnum.FedEXPobranie:
                    return OperatorPrzesylkiAllegro.FedEX;
                case MetodaEksportuEnum.InTime2GEIS:
                case MetodaEksportuEnum.NUE:
                case MetodaEksportuEnum.GeisNUEwPL:
                    return OperatorPrzesylkiAllegro.GEIS;
                case MetodaEksportuEnum.WKurierLiM:
                case MetodaEksportuEnum.WKurierLiMPobranie:
                    return OperatorPrzesylkiAllegro.GLS;
                case MetodaEksportuEnum.KlasycznieInPost:
                case MetodaEksportuEnum.KlasycznieExfress:
                case MetodaEksportuEnum.KlasycznieXpress:
                case MetodaEksportuEnum.KlasycznieXpressPobranie:
                case MetodaEksportuEnum.KlasycznieInPostPobranie:
                case MetodaEksportuEnum.Paczkomaty:
                case MetodaEksportuEnum.PaczkomatyPobranie:
                case MetodaEksportuEnum.PaczkomatyA:
                case MetodaEksportuEnum.PaczkomatyB:
                case MetodaEksportuEnum.PaczkomatyC:
                case MetodaEksportuEnum.InPostKurier:
                case MetodaEksportuEnum.InPostKurierPobranie:
                case MetodaEksportuEnum.InPostKurierStandard:
                    return OperatorPrzesylkiAllegro.InPost;
                case MetodaEksportuEnum.Next12:
                    return OperatorPrzesylkiAllegro.Inny;
                case MetodaEksportuEnum.LocalPathem:
                    return OperatorPrzesylkiAllegro.PatronService;
                // Each of these two methods is mapped to a different carrier value.
                case MetodaEksportuEnum.BaltictransP1000:
                    return OperatorPrzesylkiAllegro.PEKAES;
                case MetodaEksportuEnum.BaltictransP250:
                    return OperatorPrzesylkiAllegro.Raben;
                // Summary-report methods also map to Inny, so a caller passing one gets a carrier
                // name from NazwaZMetody and no exception.
                case MetodaEksportuEnum.RaportZbiorczy:
                    return OperatorPrzesylkiAllegro.Inny;
                case MetodaEksportuEnum.Ruch:
                case MetodaEksportuEnum.RucheKP:
                    return OperatorPrzesylkiAllegro.Ruch;
                case MetodaEksportuEnum.KlasycznieRighexpress:
                case MetodaEksportuEnum.KlasycznieRighexpressPobranie:
                case MetodaEksportuEnum.BaltictransRaportZbiorczy:
                    return OperatorPrzesylkiAllegro.Inny;
                case MetodaEksportuEnum.TNTExpress:
                    return OperatorPrzesylkiAllegro.TNTExpress;
                case MetodaEksportuEnum.StreetLinePaczka:
                case MetodaEksportuEnum.StreetLineList:
                    return OperatorPrzesylkiAllegro.UPS;
                // A method not listed here throws, so every new export method has to be added to
                // this switch before its tracking numbers can be sent.
                default: throw new NotImplementedException($"Brak tłumaczenia metody {metoda} na operatora przesyłki allegro");
            }
        }

        /// <summary>
        /// Display name of the export method; used as the carrier name when ZMetody returns Inny.
        /// </summary>
        public static string NazwaZMetody(MetodaEksportuEnum metoda)
        {
            return MetodyEksportu.Instance.GetMetoda(metoda).Nazwa;
        }
    }

}
