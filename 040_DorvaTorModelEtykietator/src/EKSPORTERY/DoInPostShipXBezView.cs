/*
 * Adapts an InPost ShipX account to the label flow. Each call builds a fresh KomunikacjaShipX from
 * the account token, plus an InPostApiShipXService bound to that account and the prints directory.
 * It then hands off either registering the list or downloading its label. Only the
 * conversion-error handler is kept between calls, so the two methods can be called in any order.
 */
using System;
using DorvaTor.External.InPost.ShipX;
using DorvaTor.External.InPost.ShipX.MODEL;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoInPostShipXBezView : IInPostShipXZEtykietatora
    {
        private readonly IObslugaBledowKonwersji _obslugaBledowKonwersji;

        public DoInPostShipXBezView(IObslugaBledowKonwersji obslugaBledowKonwersji)
        {
            _obslugaBledowKonwersji = obslugaBledowKonwersji;
        }

        public StanPrzygotowaniaListu ZapiszList(ref ListInPostShipX list, KontoInPostShipX konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            // When the handler decides that conversion errors block sending, nothing reaches the
            // ShipX API. The returned state carries the collected error list instead.
            if (!_obslugaBledowKonwersji.CzyKontynuowac(bledyPrzetwarzania))
                return StanPrzygotowaniaListu.DlaBledowKonwersji(bledyPrzetwarzania.GetList());

            var komunikacjaShipX = new KomunikacjaShipX(konto.Token);

            // The prints directory comes from the global ParametryEtykietatora settings
            // rather than from the account.
            var dirWys = ParametryEtykietatora.Instance.GetMiejsceZapisu(MiejsceZapisu.Wydruki);

            var api = new InPostApiShipXService(konto, komunikacjaShipX, dirWys);

            return api.ZapiszList(list);
        }

        public StanOdpowiedziPobraniaPliku PobierzEtykiete(String idShipX, String numerListu, KontoInPostShipX konto, FormatEtykietyShipXEnum formatEtykiety, RodzajEtykietyShipXEnum rodzajEtykiety)
        {
            var komunikacjaShipX = new KomunikacjaShipX(konto.Token);

            var dirWys = ParametryEtykietatora.Instance.GetMiejsceZapisu(MiejsceZapisu.Wydruki);

            var api = new InPostApiShipXService(konto, komunikacjaShipX, dirWys);

            return api.PobierzEtykiete(idShipX, numerListu, formatEtykiety, rodzajEtykiety);
        }
    }
}
