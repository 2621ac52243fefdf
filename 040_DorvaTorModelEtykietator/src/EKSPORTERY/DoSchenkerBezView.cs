/*
 * Sends a prepared Schenker consignment to the Schenker API for the label module without any UI,
 * and inherits label printing from DoSchenkerBase. ZapiszList rejects null arguments, then lets
 * the conversion-error handler decide whether to go on. If the handler refuses, the collected
 * errors come back as a conversion-error state and the API is never contacted. Otherwise a new API
 * service, built from the account and the packaging dictionary, saves the consignment.
 */
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using System.Collections.Generic;
using DorvaTor.External.Schenker;
using DorvaTor.Model.COMON;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoSchenkerBezView : DoSchenkerBase, ISchenkerZEtykietatora
    {
        private readonly IObslugaBledowKonwersji _obslugaBledowPrzetwarzania;
        /// <summary>
        /// Refers to the same list object given to the base constructor; here it feeds the API
        /// service created in ZapiszList.
        /// </summary>
        readonly List<DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER.OpakowanieSchenker> _slownikOpakowan;
            
        public DoSchenkerBezView(IObslugaBledowKonwersji obslugaBledowPrzetwarzania,
            List<DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER.OpakowanieSchenker> slownikOpakowan)
            : base(slownikOpakowan)
        {
            _obslugaBledowPrzetwarzania = obslugaBledowPrzetwarzania ?? throw new System.ArgumentNullException(nameof(obslugaBledowPrzetwarzania));
            _slownikOpakowan = slownikOpakowan ?? throw new System.ArgumentNullException(nameof(slownikOpakowan));
        }

        public StanPrzygotowaniaListu ZapiszList(ListSchenker list, KontoSchenker konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            if (list == null)
            {
                throw new System.ArgumentNullException(nameof(list));
            }

            if (konto == null)
            {
                throw new System.ArgumentNullException(nameof(konto));
            }
            if (bledyPrzetwarzania == null)
            {
                throw new System.ArgumentNullException(nameof(bledyPrzetwarzania));
            }

            // The error check runs only after all three arguments are known to be non-null, so a
            // null container throws instead of being treated as having no errors.
            if (!_obslugaBledowPrzetwarzania.CzyKontynuowac(bledyPrzetwarzania))
            {
                return StanPrzygotowaniaListuZEtykieta.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
            }

            var api = new SchenkerApiService(konto, _slownikOpakowan);
            return api.ZapiszList(list);
        }
    }
}
