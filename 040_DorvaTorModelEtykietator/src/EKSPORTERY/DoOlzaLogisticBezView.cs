/*
 * Sends an Olza Logistic waybill and fetches its printout, creating a new OlzaApiService from the
 * given account on every call. The only state kept is the injected error handler. ZapiszList first
 * asks that handler whether the collected conversion errors allow it to continue. If they don't,
 * it returns a failed state built from those errors and never contacts the API.
 */
using System;

using DorvaTor.External.OlzaLogistic;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.OLZA;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoOlzaLogisticBezView : IOlzaLogisticZEtykietatora
    {
        private readonly IObslugaBledowKonwersji _obslugaBledowPrzetwarzania;

        public DoOlzaLogisticBezView(IObslugaBledowKonwersji obslugaBledowPrzetwarzania)
        {
            _obslugaBledowPrzetwarzania = obslugaBledowPrzetwarzania ?? throw new ArgumentNullException(nameof(obslugaBledowPrzetwarzania));
        }

        /// <summary>
        /// Conversion errors gate only this call. PobierzEtykiete below goes to the API with no
        /// such check.
        /// </summary>
        public StanPrzygotowaniaListu ZapiszList(ListOlza list, KontoOlza kontoPelne, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            if (!_obslugaBledowPrzetwarzania.CzyKontynuowac(bledyPrzetwarzania))
            {
                return COMON.StanPrzygotowaniaListuZEtykieta.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
            }
            return new OlzaApiService(kontoPelne).ZapiszList(list);
        }

        public StanOdpowiedziPobraniaPliku PobierzEtykiete(string idOlza, KontoOlza kontoPelne, FormatWydrukuOlza format)
        {
            return new OlzaApiService(kontoPelne).PobierzWydruk(idOlza, format);
        }
    }       
}
