/*
 * Saves a Raben waybill and prints its label through a RabenApiService created from the given
 * account for each call. ZapiszList rejects null arguments, then asks the injected error handler
 * whether to continue. If the handler says no, it returns a failed state built from the collected
 * conversion errors without contacting the API. Otherwise it hands the list to the API.
 */
using System;


using DorvaTor.External.Raben.Raben;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.ENUMS;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoRabenBezView : IRabenZEtykietatora
    {
        private readonly IObslugaBledowKonwersji _obslugaBledowPrzetwarzania;

        public DoRabenBezView(IObslugaBledowKonwersji obslugaBledowPrzetwarzania)
        {
            _obslugaBledowPrzetwarzania = obslugaBledowPrzetwarzania ?? throw new ArgumentNullException(nameof(obslugaBledowPrzetwarzania));
        }

        public ModelSTD.PRZEWOZNIK.COMMON.StanPrzygotowaniaListu ZapiszList(ListRaben list, KontoRaben konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            if (list == null)
            {
                throw new ArgumentNullException(nameof(list));
            }
            if (konto == null)
            {
                throw new ArgumentNullException(nameof(konto));
            }
            if (bledyPrzetwarzania == null)
            {
                throw new ArgumentNullException(nameof(bledyPrzetwarzania));
            }

            // The handler decides from the collected errors whether the save may go ahead.
            if(!_obslugaBledowPrzetwarzania.CzyKontynuowac(bledyPrzetwarzania))
            {
                return StanPrzygotowaniaListu.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
            }

            return new RabenApiService(konto).ZapiszList(list);
        }

        /// <summary>
        /// Prints by waybill number with no conversion-error gate. A null account throws before any
        /// service is created.
        /// </summary>
        public StanOdpowiedziPobraniaPliku Drukuj(string numerListu, KontoRaben konto, FormatEtykietyRaben format)
        {
            if (konto == null)
            {
                throw new ArgumentNullException(nameof(konto));
            }

            return new RabenApiService(konto).PobierzWydruk(numerListu, format);
        }
    }
}
