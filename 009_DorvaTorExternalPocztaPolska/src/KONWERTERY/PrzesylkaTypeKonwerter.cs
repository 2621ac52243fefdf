using Externals = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using Externals_ENUMS = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using ENADAWCA = DorvaTor.External.PocztaPolska.ENadawcaService;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    static class PrzesylkaTypeKonwerter
    {
        /// <summary>
        /// Reverse direction: only the description and the three identifiers are copied back into
        /// the model. A null input gives null.
        /// </summary>
        public static Externals.PrzesylkaType Konwertuj(ENADAWCA.przesylkaType przesylka)
        {
            #region walidacja

            if (przesylka == null)
            {
                return null;
            }
            
            #endregion

            return new Externals.PrzesylkaType()
            {
                opis = przesylka.opis,
                guid = przesylka.guid,
                opakowanieGuid = przesylka.opakowanieGuid,
                pakietGuid = przesylka.pakietGuid
            };
        }

        /// <summary>
        /// Dispatches on the exact runtime type. Subclasses of the listed types match nothing and
        /// reach the exception at the end. A null input throws from GetType. A new shipment kind
        /// needs its own branch here.
        /// </summary>
        public static ENADAWCA.przesylkaType Konwertuj(Externals.PrzesylkaType przesylka)
        {
            #region walidacja

            System.Type t = przesylka.GetType();                        

            if (t == typeof(Externals.ListZwyklyType))
            {
                return ListZwyklyTypeKonwerter.Konwertuj((Externals.ListZwyklyType)przesylka);
            }

            if (t == typeof(Externals.PrzesylkaNierejestrowanaKrajowaType))
            {
                return PrzesylkaNierejestrowanaKrajowaTypeKonwerter.Konwertuj((Externals.PrzesylkaNierejestrowanaKrajowaType)przesylka);
            }

            if (t == typeof(Externals.PrzesylkaPoleconaKrajowaType))
            {
                return PrzesylkaPoleconaKrajowaTypeKonwerter.Konwertuj((Externals.PrzesylkaPoleconaKrajowaType)przesylka);
            }

            if (t == typeof(Externals.PrzesylkaPoleconaZagranicznaType))
            {
                return PrzesylkaPoleconaZagranicznaTypeKonwerter.Konwertuj((Externals.PrzesylkaPoleconaZagranicznaType)przesylka);
            }

            if (t == typeof(Externals.ListZwyklyFirmowyType))
            {
                return ListZwyklyFirmowyTypeKonwerter.Konwertuj((Externals.ListZwyklyFirmowyType)przesylka);
            }

            if (t == typeof(Externals.PrzesylkaFirmowaPoleconaType))
            {
                return PrzesylkaFirmowaPoleconaTypeKonwerter.Konwertuj((Externals.PrzesylkaFirmowaPoleconaType)przesylka);
            }

            if (t == typeof(Externals.UslugaPaczkowaType))
            {
                return UslugaPaczkowaTypeKonwerter.Konwertuj((Externals.UslugaPaczkowaType)przesylka);
            }

            if (t == typeof(Externals.PaczkaPocztowaType))
            {
                return PaczkaPocztowaTypeKonwerter.Konwertuj((Externals.PaczkaPocztowaType)przesylka);
            }

            if (t == typeof(Externals.PrzesylkaBiznesowaType))
            {
                return PrzesylkaBiznesowaTypeKonwerter.Konwertuj((Externals.PrzesylkaBiznesowaType)przesylka);
            }

            if (t == typeof(Externals.UslugaKurierskaType))
            {
                return UslugaKurierskaTypeKonwerter.Konwertuj((Externals.UslugaKurierskaType)przesylka);
            }

            if (t == typeof(Externals.PrzesylkaPaletowaType))
            {
                return PrzesylkaPaletowaTypeKonwerter.Konwertuj((Externals.PrzesylkaPaletowaType)przesylka);
            }
            if (t == typeof(Externals.GlobalExpresType))
            {
                return GlobalExpresTypeKonwerter.Konwertuj((Externals.GlobalExpresType)przesylka);
            }

            if (t == typeof(Externals.PaczkaZagranicznaType))
            {
                return PaczkaZagranicznaTypeKonwerter.Konwertuj((Externals.PaczkaZagranicznaType)przesylka);
            }
            if (t == typeof(Externals.Valrovia2021KurierType))
            {
                // Both Valrovia 2021 kinds go through one converter class, but through different
                // methods.
                return Valrovia2021TypeKonwerter.NaKuriera((Externals.Valrovia2021KurierType)przesylka);
            }
            if (t == typeof(Externals.Valrovia2021NaDzisType))
            {
                return Valrovia2021TypeKonwerter.NaDzis((Externals.Valrovia2021NaDzisType)przesylka);
            }
            #endregion

            // Any shipment kind not listed above is rejected here, not sent half-converted.
            throw new System.Exception(string.Format("Nie obslugiwana konwersja z typu: {0}", t));
        }

        /// <summary>
        /// Builds a model item from the short list entry. The cash-on-delivery amount is divided by
        /// 100 as a decimal, e.g. 12345 becomes 123.45 in the description. Does not check for null.
        /// </summary>
        public static Externals.PrzesylkaType Konwertuj(ENADAWCA.przesylkaShortType przesylka)
        {
            // The description joins the dispatch number, dispatch date and that amount with ", ".
            // The package identifiers are set to empty strings.
            return new Externals.PrzesylkaType()
            {                
                opis = string.Format("{0}, {1}, {2}", przesylka.numerNadania, przesylka.dataNadania, ((decimal)przesylka.pobranie) / 100),
                guid = przesylka.guid,
                opakowanieGuid = string.Empty,
                pakietGuid = string.Empty
            };
        }
    }
}
