using DorvaTor.Model.ALLEGRO.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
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
            // The methods of the current catalogue are mapped by the carrier that moves the parcel.
            switch (MetodyEksportu.Instance.GetMetoda(metoda)?.Spedytor)
            {
                case SpedytorEnum.PocztaPolska: return OperatorPrzesylkiAllegro.PocztaPolska;
                case SpedytorEnum.Dhl: return OperatorPrzesylkiAllegro.DHL;
                case SpedytorEnum.DPD: return OperatorPrzesylkiAllegro.DPD;
                case SpedytorEnum.FedEx: return OperatorPrzesylkiAllegro.FedEX;
                case SpedytorEnum.Geis: return OperatorPrzesylkiAllegro.GEIS;
                case SpedytorEnum.Gls: return OperatorPrzesylkiAllegro.GLS;
                case SpedytorEnum.InPost: return OperatorPrzesylkiAllegro.InPost;
                case SpedytorEnum.PatronService: return OperatorPrzesylkiAllegro.PatronService;
                case SpedytorEnum.Pekaes: return OperatorPrzesylkiAllegro.PEKAES;
                case SpedytorEnum.Raben: return OperatorPrzesylkiAllegro.Raben;
                case SpedytorEnum.RUCH: return OperatorPrzesylkiAllegro.Ruch;
                case SpedytorEnum.Tnt: return OperatorPrzesylkiAllegro.TNTExpress;
                case SpedytorEnum.Ups: return OperatorPrzesylkiAllegro.UPS;
                case SpedytorEnum.Schenker: return OperatorPrzesylkiAllegro.DBSchenker;
                // For any method that maps to Inny, the caller also sends the method's display
                // name as the other carrier's name, so those shipments stay labelled.
                default: return OperatorPrzesylkiAllegro.Inny;
                case null: throw new NotImplementedException($"Brak tłumaczenia metody {metoda} na operatora przesyłki allegro");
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
