/*
 * Saves a Pharmalink waybill and downloads its printout, creating a PharmaLinkApiService from the
 * given account on each call. ZapiszList asks the injected error handler whether to continue. If
 * it says no, ZapiszList returns a failed state built from the collected conversion errors without
 * contacting the API. PobierzWydruk calls the API directly by waybill number.
 */
using System;

using DorvaTor.External.PharmaLink;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;
using DorvaTor.Model.Etykietator.INTERFEJSY;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoPharmalinkBezView : IPharmalinkZEtykietatora
    {
        private readonly IObslugaBledowKonwersji _obslugaBledowPrzetwarzania;

        public DoPharmalinkBezView(IObslugaBledowKonwersji obslugaBledowPrzetwarzania)
        {
            _obslugaBledowPrzetwarzania = obslugaBledowPrzetwarzania ?? throw new ArgumentNullException(nameof(obslugaBledowPrzetwarzania));
        }

        public StanPrzygotowaniaListu ZapiszList(ListPharmalink list, KontoPharmalink konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            if(!_obslugaBledowPrzetwarzania.CzyKontynuowac(bledyPrzetwarzania))
            {
                // The errors collected during earlier conversion become the content of the
                // returned state.
                return StanPrzygotowaniaListu.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
            }

            return new PharmaLinkApiService(konto).ZapiszList(list);
        }

        public StanOdpowiedziPobraniaPliku PobierzWydruk(string numerListu, KontoPharmalink konto, FormatEtykietyPharmalink format)
        {
            return new PharmaLinkApiService(konto).PobierzWydruk(numerListu, format);
        }
    }     
}
