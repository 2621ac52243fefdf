/*
 * Maps the model's courier delivery term to the ENadawcaService term enum by matching member
 * names, one return per case. Fourteen values are covered: four MIEJSKI_DO_3H cases, five
 * MIEJSKI_DO_4H cases, KRAJOWY, three BEZPOSREDNI cases and EKSPRES24. Anything else throws, so
 * each new model term needs a case here.
 */
namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    using System;
    using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
    internal class TerminKurierskaTypeKonwerter
    {
        /// <summary>
        /// The argument is an enum passed by value, so no null check is needed. Each call is
        /// stateless.
        /// </summary>
        public static ENadawcaService.terminKurierskaType Konwertuj(TerminKurierskaType termin)
        {
            switch (termin)
            {
                case TerminKurierskaType.MIEJSKI_DO_3H_DO_5KM:
                    return ENadawcaService.terminKurierskaType.MIEJSKI_DO_3H_DO_5KM;
                case TerminKurierskaType.MIEJSKI_DO_3H_DO_10KM:
                    return ENadawcaService.terminKurierskaType.MIEJSKI_DO_3H_DO_10KM;
                case TerminKurierskaType.MIEJSKI_DO_3H_DO_15KM:
                    return ENadawcaService.terminKurierskaType.MIEJSKI_DO_3H_DO_15KM;
                case TerminKurierskaType.MIEJSKI_DO_3H_POWYZEJ_15KM:
                    return ENadawcaService.terminKurierskaType.MIEJSKI_DO_3H_POWYZEJ_15KM;
                // The MIEJSKI_DO_4H cases carry their own suffixes (10, 15, 20, 30 and 40 KM) that
                // differ from the three-hour set. They are matched one to one like the rest.
                case TerminKurierskaType.MIEJSKI_DO_4H_DO_10KM:
                    return ENadawcaService.terminKurierskaType.MIEJSKI_DO_4H_DO_10KM;
                case TerminKurierskaType.MIEJSKI_DO_4H_DO_15KM:
                    return ENadawcaService.terminKurierskaType.MIEJSKI_DO_4H_DO_15KM;
                case TerminKurierskaType.MIEJSKI_DO_4H_DO_20KM:
                    return ENadawcaService.terminKurierskaType.MIEJSKI_DO_4H_DO_20KM;
                case TerminKurierskaType.MIEJSKI_DO_4H_DO_30KM:
                    return ENadawcaService.terminKurierskaType.MIEJSKI_DO_4H_DO_30KM;
                case TerminKurierskaType.MIEJSKI_DO_4H_DO_40KM:
                    return ENadawcaService.terminKurierskaType.MIEJSKI_DO_4H_DO_40KM;
                case TerminKurierskaType.KRAJOWY:
                    return ENadawcaService.terminKurierskaType.KRAJOWY;
                // This converter maps three BEZPOSREDNI bands, while the courier return-receipt
                // converter knows only BEZPOSREDNI_DO_20KG.
                case TerminKurierskaType.BEZPOSREDNI_DO_20KG:
                    return ENadawcaService.terminKurierskaType.BEZPOSREDNI_DO_20KG;
                case TerminKurierskaType.BEZPOSREDNI_OD_20KG_DO_30KG:
                    return ENadawcaService.terminKurierskaType.BEZPOSREDNI_OD_20KG_DO_30KG;
                case TerminKurierskaType.BEZPOSREDNI_OD_30KG_DO_100KG:
                    return ENadawcaService.terminKurierskaType.BEZPOSREDNI_OD_30KG_DO_100KG;
                case TerminKurierskaType.EKSPRES24:
                    return ENadawcaService.terminKurierskaType.EKSPRES24;
                // Any term without a case above lands here, including undefined integers cast to
                // the enum. The message carries the term.
                default:
                    throw new NotImplementedException(string.Format("Brak knwersji terminu {0}", termin));
            }
        }
    }
}
