/*
 * Bridges a PostInt account to the label flow. Each call builds a fresh PostIntApiService for the
 * given account, then hands off either registering a list or downloading the label for a parcel
 * number in the requested print format.
 */
using System;
using DorvaTor.External.PostInt;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.POST_INT;
using DorvaTor.Model.PRZEWOZNIK.POST_INT.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.POST_INT.INTERFEJSY;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoPostIntBezView : IPostIntZEtykietatora
    {
        private IObslugaBledowKonwersji _obslugaBledowKonwersji;
        public DoPostIntBezView(IObslugaBledowKonwersji obslugaBledowKonwersji)
        {
            _obslugaBledowKonwersji = obslugaBledowKonwersji;
        }

        public StanPrzygotowaniaListu ZapiszList(ListPostInt list, KontoPostInt konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            // Conversion errors the handler deems blocking stop the call before any service is
            // created. The errors are returned wrapped in a StanPrzygotowaniaListuZEtykieta.
            if (!_obslugaBledowKonwersji.CzyKontynuowac(bledyPrzetwarzania))
                return new StanPrzygotowaniaListuZEtykieta(StanPrzygotowaniaListu.DlaBledowKonwersji(bledyPrzetwarzania.GetList()));

            var api = new PostIntApiService(konto);

            return api.ZapiszList(list);
        }

        public StanOdpowiedziPobraniaPliku PobierzEtykiete(String numerPaczki, KontoPostInt konto, FormatWydrukuPostInt format)
        {
            var api = new PostIntApiService(konto);

            return api.PobierzEtykiete(numerPaczki, format);
        }
    }
}
