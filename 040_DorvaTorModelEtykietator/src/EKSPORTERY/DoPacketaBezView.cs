/*
 * Adapts a Packeta account and a prepared Packeta consignment to the Packeta API service for the
 * label module. Before anything is sent, ZapiszList asks the conversion-error handler whether the
 * collected errors still allow sending. If they do not, it returns a conversion-error state
 * without contacting the API. PobierzEtykiete builds its own API service on each call and requests
 * the label in the format held by the injected print settings.
 */
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA.INTERFEJSY;
using System;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoPacketaBezView : IPacketaZEtykietatora
    {
        private readonly IObslugaBledowKonwersji _obslugaBledowKonwersji;
        private readonly UstawieniaWydrukuPacketa _ustWydruku;

        public DoPacketaBezView(IObslugaBledowKonwersji obslugaBledowKonwersji, UstawieniaWydrukuPacketa ustWydruku)
        {
            _obslugaBledowKonwersji = obslugaBledowKonwersji ?? throw new ArgumentNullException(nameof(obslugaBledowKonwersji));
            _ustWydruku = ustWydruku ?? throw new ArgumentNullException(nameof(ustWydruku));
        }

        public StanPrzygotowaniaListu ZapiszList(ListPacketa list, KontoPacketa konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            if (_obslugaBledowKonwersji.CzyKontynuowac(bledyPrzetwarzania) == false)
            {
                return StanPrzygotowaniaListu.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
            }

            // A new API service is created from the account on every call, so nothing is kept
            // between consignments.
            var api = new External.Packeta.PacketaApiService(konto);
            return api.ZapiszList(list);
        }
        public DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.StanOdpowiedziPobraniaPliku PobierzEtykiete(ListPacketa list, KontoPacketa konto)
        {
            var api = new External.Packeta.PacketaApiService(konto);
            // The label is looked up by the parcel id, export method and external carrier id
            // stored on the consignment, not by a number returned from ZapiszList.
            return api.PobierzEtykiete(list.IdPaczki, list.MetodaEksportu, list.IdZewnetrznegoKuriera, _ustWydruku.Format);
        }
    }
}
