/*
 * Supplies the Allegro delivery method identifier when the converted link lacks one, choosing by
 * export method and by whether a cash-on-delivery amount is set. The REST channel gets GUID-style
 * identifiers and any other channel value gets short numeric codes. In both tables, unmatched
 * export methods give an empty string.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;

namespace DorvaTor.External.PocztaPolska.KONWERTERY {
    class ZgadywaczDeliveryMethos {

        public static string Zgadnij(DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum metoda, PobranieType pobranie, RelatedToAllegroChannelType kanal) {
            // Only RestApi selects the REST table, and any other channel value uses the web table.
            if (kanal == RelatedToAllegroChannelType.RestApi) {
                return ZgadnijRestApi(metoda, pobranie);
            } else {
                return ZgadnijWebApi(metoda, pobranie);
            }
        }


        private static string ZgadnijWebApi(DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum metoda, PobranieType pobranie) {
            // A null pobranie counts as amount 0 and gets the non-COD code. Only an amount above
            // zero picks the COD code: for Priorytetowa, 1500 returns 27 and 0 returns 26.
            int pobr = pobranie?.kwotaPobrania ?? 0;

            if (metoda == ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPoleconyPriorytetowy) {
                if (pobr > 0) return "20062";
                else return "10062";
            }
            else if (metoda == ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPaczkaPocztowaPriorytetowa) {
                if (pobr > 0) return "27";
                else return "26";
            } else if (metoda == ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPaczkaPocztowaEkonomiczna) {
                if (pobr > 0) return "41";
                else return "40";
            } else if (metoda == ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.POCZTA_POLSKA_PACZKA_MIEDZYNARODOWA) {
                // The international code does not depend on cash on delivery.
                return "28";
            }


            return string.Empty;
        }
        private static string ZgadnijRestApi(DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum metoda, PobranieType pobranie) {
            int pobr = pobranie?.kwotaPobrania ?? 0;

            if (metoda == ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPoleconyPriorytetowy) {
                if (pobr > 0) return "88f677d9-c125-45e0-bdf0-f965826542a9"; //POBRANIE Priorytetowy krajowy
                else return "849a8308-240d-4045-ab30-f8207815bce4"; //Priorytetowy krajowy
            }
            else if (metoda == ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPaczkaPocztowaPriorytetowa) {
                if (pobr > 0) return "ec0e7fff-8233-4869-99ce-fe2b67a7de84"; //POBRANIE Priorytetowy krajowy
                else return "6eced786-aee4-47ba-9cb6-e24f8b1d3182"; //Priorytetowy krajowy
            }
            else if (metoda == ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPaczkaPocztowaEkonomiczna) {
                // Economy parcels get an empty identifier with or without cash on delivery, the
                // same result as an unmatched method, so the delivery method stays empty.
                return ""; //ekonomiczny Krajowy
            }
            else if (metoda == ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.POCZTA_POLSKA_PACZKA_MIEDZYNARODOWA) {
                return "aa1d05e0-943b-47cb-a759-9d8c16707129";
            }

            return string.Empty;
        }


    }
}
