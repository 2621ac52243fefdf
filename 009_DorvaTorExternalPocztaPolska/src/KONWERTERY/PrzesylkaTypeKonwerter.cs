/*
 * Converts shipments in both directions between the model and the ENadawcaService types. Toward
 * the service, a dispatcher chooses the matching per-kind converter from the exact runtime type of
 * the model object. Back from the service, only opis and the GUID fields are kept in a base
 * PrzesylkaType, so kind-specific data is dropped. A short service record is turned into a base
 * model whose opis packs numerNadania, dataNadania and pobranie into one string.
 */
using PP_MODEL = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using PP_ENUMS = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using ENADAWCA = DorvaTor.External.PocztaPolska.ENadawcaService;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    static class PrzesylkaTypeKonwerter
    {
        /// <summary>
        /// Only the four shared fields are copied, and a plain PrzesylkaType is returned whatever
        /// service subtype came in.
        /// </summary>
        public static PP_MODEL.PrzesylkaType Konwertuj(ENADAWCA.przesylkaType przesylka)
        {
            #region walidacja

            if (przesylka == null)
            {
                return null;
            }
            
            #endregion

            return new PP_MODEL.PrzesylkaType()
            {
                opis = przesylka.opis,
                guid = przesylka.guid,
                opakowanieGuid = przesylka.opakowanieGuid,
                pakietGuid = przesylka.pakietGuid
            };
        }

        public static ENADAWCA.przesylkaType Konwertuj(PP_MODEL.PrzesylkaType przesylka)
        {
            #region walidacja

            // GetType gives the exact class, so a subclass of a listed type matches no branch and
            // reaches the exception. A null argument throws NullReferenceException here, unlike
            // the null-returning reverse overload.
            System.Type t = przesylka.GetType();                        

            // Because the checks use exact type equality, at most one branch can match. Each
            // branch casts to the matched type and returns that converter's result directly.
            if (t == typeof(PP_MODEL.ListZwyklyType))
            {
                return ListZwyklyTypeKonwerter.Konwertuj((PP_MODEL.ListZwyklyType)przesylka);
            }

            if (t == typeof(PP_MODEL.PrzesylkaNierejestrowanaKrajowaType))
            {
                return PrzesylkaNierejestrowanaKrajowaTypeKonwerter.Konwertuj((PP_MODEL.PrzesylkaNierejestrowanaKrajowaType)przesylka);
            }

            if (t == typeof(PP_MODEL.PrzesylkaPoleconaKrajowaType))
            {
                return PrzesylkaPoleconaKrajowaTypeKonwerter.Konwertuj((PP_MODEL.PrzesylkaPoleconaKrajowaType)przesylka);
            }

            if (t == typeof(PP_MODEL.PrzesylkaPoleconaZagranicznaType))
            {
                return PrzesylkaPoleconaZagranicznaTypeKonwerter.Konwertuj((PP_MODEL.PrzesylkaPoleconaZagranicznaType)przesylka);
            }

            if (t == typeof(PP_MODEL.ListZwyklyFirmowyType))
            {
                return ListZwyklyFirmowyTypeKonwerter.Konwertuj((PP_MODEL.ListZwyklyFirmowyType)przesylka);
            }

            if (t == typeof(PP_MODEL.PrzesylkaFirmowaPoleconaType))
            {
                return PrzesylkaFirmowaPoleconaTypeKonwerter.Konwertuj((PP_MODEL.PrzesylkaFirmowaPoleconaType)przesylka);
            }

            if (t == typeof(PP_MODEL.UslugaPaczkowaType))
            {
                return UslugaPaczkowaTypeKonwerter.Konwertuj((PP_MODEL.UslugaPaczkowaType)przesylka);
            }

            if (t == typeof(PP_MODEL.PaczkaPocztowaType))
            {
                return PaczkaPocztowaTypeKonwerter.Konwertuj((PP_MODEL.PaczkaPocztowaType)przesylka);
            }

            if (t == typeof(PP_MODEL.PrzesylkaBiznesowaType))
            {
                return PrzesylkaBiznesowaTypeKonwerter.Konwertuj((PP_MODEL.PrzesylkaBiznesowaType)przesylka);
            }

            if (t == typeof(PP_MODEL.UslugaKurierskaType))
            {
                return UslugaKurierskaTypeKonwerter.Konwertuj((PP_MODEL.UslugaKurierskaType)przesylka);
            }

            if (t == typeof(PP_MODEL.PrzesylkaPaletowaType))
            {
                return PrzesylkaPaletowaTypeKonwerter.Konwertuj((PP_MODEL.PrzesylkaPaletowaType)przesylka);
            }
            if (t == typeof(PP_MODEL.GlobalExpresType))
            {
                return GlobalExpresTypeKonwerter.Konwertuj((PP_MODEL.GlobalExpresType)przesylka);
            }

            if (t == typeof(PP_MODEL.PaczkaZagranicznaType))
            {
                return PaczkaZagranicznaTypeKonwerter.Konwertuj((PP_MODEL.PaczkaZagranicznaType)przesylka);
            }
            if (t == typeof(PP_MODEL.Valrovia2021KurierType))
            {
                // Both Valrovia 2021 kinds go through one converter class, but through different
                // methods.
                return Valrovia2021TypeKonwerter.NaKuriera((PP_MODEL.Valrovia2021KurierType)przesylka);
            }
            if (t == typeof(PP_MODEL.Valrovia2021NaDzisType))
            {
                return Valrovia2021TypeKonwerter.NaDzis((PP_MODEL.Valrovia2021NaDzisType)przesylka);
            }
            #endregion

            // Reached for any model type that has no branch above, including the base
            // PrzesylkaType itself.
            throw new System.Exception(string.Format("Nie obslugiwana konwersja z typu: {0}", t));
        }

        public static PP_MODEL.PrzesylkaType Konwertuj(ENADAWCA.przesylkaShortType przesylka)
        {
            // opis joins the three values with ", " using the current culture. pobranie is cast to
            // decimal and divided by 100, so 12550 appears as 125.5. opakowanieGuid and pakietGuid
            // become empty strings rather than null.
            return new PP_MODEL.PrzesylkaType()
            {                
                opis = string.Format("{0}, {1}, {2}", przesylka.numerNadania, przesylka.dataNadania, ((decimal)przesylka.pobranie) / 100),
                guid = przesylka.guid,
                opakowanieGuid = string.Empty,
                pakietGuid = string.Empty
            };
        }
    }
}
