/*
 * Registers a GLS DE shipment through the carrier API with no UI step, and returns a state that
 * can carry labels. The injected handler checks the conversion errors gathered earlier. If it
 * refuses to continue, those errors are returned and GlsDeApiService is never created.
 */
using System;
using DorvaTor.External.GlsDe;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoGlsDeBezView : IGlsDeZEtykietatora
    {
        private IObslugaBledowKonwersji _obslugaBledowPrzetwarzania;

        public DoGlsDeBezView(IObslugaBledowKonwersji obslugaBledowPrzetwarzania)
        {
            // A null handler fails here, at construction, rather than at the first ZapiszList
            // call.
            _obslugaBledowPrzetwarzania = obslugaBledowPrzetwarzania
                ?? throw new ArgumentNullException(nameof(obslugaBledowPrzetwarzania));
        }

        public StanPrzygotowaniaListuZEtykietami ZapiszList(ListGlsDe list, KontoGlsDe konto,
            IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            if (!_obslugaBledowPrzetwarzania.CzyKontynuowac(bledyPrzetwarzania))
            {
                return StanPrzygotowaniaListuZEtykietami.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
            }
            
            GlsDeApiService api = new GlsDeApiService(konto);
            return api.ZapiszList(list);
        }
    }
}
