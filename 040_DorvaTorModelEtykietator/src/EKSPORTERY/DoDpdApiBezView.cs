/*
 * Saves a DPD consignment through the DPD web service, unless earlier conversion errors say to
 * stop. In that case it makes no service call and returns a state built from those errors.
 */
using DorvaTor.External.Dpd;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoDpdApiBezView : IDpd
    {
        private IObslugaBledowKonwersji _obslugaBledowPrzetwarzania;

        public DoDpdApiBezView(IObslugaBledowKonwersji obslugaBledowPrzetwarzania)
        {
            _obslugaBledowPrzetwarzania = obslugaBledowPrzetwarzania;
        }

        public StanPrzygotowaniaListu ZapiszList(ListDPD list, KontoDPD konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            if (!_obslugaBledowPrzetwarzania.CzyKontynuowac(bledyPrzetwarzania))
            {
                return StanPrzygotowaniaListu.DlaBledowKonwersji(bledyPrzetwarzania);
            }

            // A new service object is created for each call and bound to the given account.
            return new DpdWebApiService(konto).ZapiszList(list);
        }
    }
}
