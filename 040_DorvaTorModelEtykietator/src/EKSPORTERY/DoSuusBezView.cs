/*
 * Sends Suus consignments and fetches their printouts for the label module without any UI.
 * ZapiszList rejects null arguments and asks the conversion-error handler whether the collected
 * errors allow going on. If they do not, it returns them as a conversion-error state. Otherwise a
 * new API service for the account saves the consignment. Drukuj builds its own service per call
 * and downloads the printout for a consignment number.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.GEIS.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using System;
using DorvaTor.External.Suus;
using DorvaTor.Model.Etykietator.INTERFEJSY;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoSuusBezView : ISuusZEtykietatora
    {
        /// <summary>
        /// Set once in the constructor; on each ZapiszList call it decides whether the collected
        /// conversion errors block sending.
        /// </summary>
        private IObslugaBledowKonwersji _obslugaBledowPrzetwarzania;

        public DoSuusBezView(IObslugaBledowKonwersji obslugaBledowPrzetwarzania)
        {
            _obslugaBledowPrzetwarzania = obslugaBledowPrzetwarzania ?? throw new System.ArgumentNullException(nameof(obslugaBledowPrzetwarzania));
        }

        public DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.StanPrzygotowaniaListu ZapiszList(ListSuus list, KontoSuus konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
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

            // The check runs after the null checks, so a null container throws instead of being
            // treated as having no errors.
            if (!_obslugaBledowPrzetwarzania.CzyKontynuowac(bledyPrzetwarzania))
            {
                return StanPrzygotowaniaListuZEtykieta.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
            }

            // Each call makes a new service from the account, so no connection or state carries
            // over between consignments.
            var api = new SuusApiService(konto);
            return api.ZapiszList(list);
        }

        public DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.StanOdpowiedziPobraniaPliku Drukuj(string numerListu, KontoSuus konto)
        {
            // Only the account is checked; numerListu goes to the service unchanged.
            if (konto == null)
            {
                throw new System.ArgumentNullException(nameof(konto));
            }

            var api = new SuusApiService(konto);
            // The printout is always requested as the label document; the caller has no way to pick another
            // format.
            return api.PobierzWydruk(numerListu, DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS.FormatEtykietySuus.label);
        }
    }
}
