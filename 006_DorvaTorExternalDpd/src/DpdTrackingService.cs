/*
 * Fetches DPD tracking events for a stored waybill and maps them into status records. The
 * constructor gathers DPD accounts from stored settings and builds one SOAP client, and both are
 * then shared by every call. Each query loads the waybill from history by its id, finds the
 * account whose Id matches the waybill's account guid, and sends that account's login and password
 * with the waybill number. Each returned event is converted into a RekordStatusu, with terminal
 * events flagged by SprawdzCzyKonczacy. When the waybill or its account is missing, the query logs
 * this and returns null.
 */
using DorvaTor.External.Dpd.InfoServices;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace DorvaTor.External.Dpd
{
    public class DpdTrackingService : ISerwisStatusowV2
    {
        private IHistoriaDpd _historia;

        private DPDInfoServicesObjEventsClient _dpd;

        public static string Endpoint = "https://dpdinfoservices.dpd.com.pl/DPDInfoServicesObjEventsService/DPDInfoServicesObjEvents";

        /// <summary>
        /// Accounts from all DpdKonta settings entries, unique by Id. The list is filled once in
        /// the constructor and only read afterwards.
        /// </summary>
        private List<KontoDPD> _kontaDpd;

        public DpdTrackingService(IHistoriaDpd historia, IBazaUstawien ustawienia)
        {
            this._historia = historia;
            this._kontaDpd = new List<KontoDPD>();
            // Entries that decode to null or hold no accounts are skipped. When several entries
            // hold the same Id, the first one read is kept and later ones are dropped.
            foreach (Ustawienie item in ustawienia.PobierzUstawienia(RodzajUstawienia.DpdKonta))
            {
                KontaDPD kd = item.Dekoduj<KontaDPD>();
                if (kd == null || kd.Konta == null || !kd.Konta.Any())
                {
                    continue;
                }
                foreach (KontoDPD konto in kd.Konta)
                {
                    if (_kontaDpd.FirstOrDefault(x => x.Id == konto.Id) == null)
                    {
                        _kontaDpd.Add(konto);
                    }
                }
            }
            // Transport security means HTTPS. The receive limit is raised to int.MaxValue so long
            // event lists are not rejected by the binding's default size limit. Endpoint is read
            // only here, so changing it later does not affect an existing instance.
            BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            binding.MaxReceivedMessageSize = int.MaxValue;
            EndpointAddress address = new EndpointAddress(DpdTrackingService.Endpoint);
            _dpd = new DPDInfoServicesObjEventsClient(binding, address);
            _dpd.Endpoint.Behaviors.Add(new InspectorBehavior());
        }

        public RekordStatusu SprawdzOstatni(int idListu)
        {
            ListDPD list = _historia.GetListDpd(idListu);
            if (list == null)
            {
                Loger.Instance.ZalogujWaznaInformacje(string.Format("List {0} - nie znaleziono listu", idListu));
                return null;
            }
            // Both ids are parsed as Guid before comparing, so differences in letter case or
            // braces still match. A value that is not a valid Guid makes the Guid constructor
            // throw FormatException, and that happens outside the try below.
            KontoDPD ustawieniaKont = _kontaDpd.FirstOrDefault(x => new Guid(x.Id).Equals(new Guid(list.GuidKonta)));
            if (ustawieniaKont == null)
            {
                Loger.Instance.ZalogujWaznaInformacje(string.Format("List {0} - {1} - nie znaleziono ustawień o guid: {2}", list.ID, list.NumerListu, list.GuidKonta));
                return null;
            }
            authDataV1 autorization = new authDataV1
            {
                login = ustawieniaKont.LoginInfoServices,
                password = ustawieniaKont.HasloInfoServices
            };
            try
            {
                // ONLY_LAST asks for just the latest event, so index 0 is used. An empty or
                // missing list falls through to return null, the same result as a fault.
                customerEventsResponseV3 odpowiedz = _dpd.getEventsForWaybillV1(list.NumerListu, eventsSelectTypeEnum.ONLY_LAST, "PL", autorization);
                if (odpowiedz != null && odpowiedz.eventsList != null && odpowiedz.eventsList.Length != 0)
                {
                    customerEventV3 ev = odpowiedz.eventsList[0];
                    return new RekordStatusu
                    {
                        DataStatusu = DateTime.Parse(ev.eventTime),
                        OpisStatusu = ev.description,
                        DataAktualizacji = DateTime.Now,
                        SymbolStatusu = ev.businessCode,
                        SymbolOddzialu = ev.country + " " + ev.depot,
                        NumerPaczki = ev.parcelReference,
                        CzyKonczacy = SprawdzCzyKonczacy(ev.businessCode)
                    };
                }
            }
            catch (FaultException faultException)
            {
                // Only SOAP faults are caught and logged here; other exceptions reach the caller.
                Loger.Instance.ZalogujBlad(string.Format("List {0}-{1}: {2}", list.ID, list.NumerListu, faultException.Message));
            }
            return null;
        }

        public List<RekordStatusu> PobierzWszystkie(int idListu)
        {
            ListDPD list = _historia.GetListDpd(idListu);
            if (list == null)
            {
                Loger.Instance.ZalogujWaznaInformacje(string.Format("List {0} - nie znaleziono listu", idListu));
                return null;
            }
            // Here the ids are compared as exact strings, so letter case and formatting must
            // match.
            KontoDPD ustawieniaKont = _kontaDpd.FirstOrDefault((KontoDPD x) => x.Id == list.GuidKonta);
            if (ustawieniaKont == null)
            {
                Loger.Instance.ZalogujWaznaInformacje(string.Format("List {0} - {1} - nie znaleziono ustawień o guid: {2}", list.ID, list.NumerListu, list.GuidKonta));
                return null;
            }
            authDataV1 autorization = new authDataV1
            {
                login = ustawieniaKont.LoginInfoServices,
                password = ustawieniaKont.HasloInfoServices
            };
            // There is no try here, so a FaultException from the service propagates to the caller.
            // With ALL, every event is mapped in the order the service returns it, and an empty
            // response gives an empty list rather than null.
            customerEventsResponseV3 odpowiedz = _dpd.getEventsForWaybillV1(list.NumerListu, eventsSelectTypeEnum.ALL, "PL", autorization);
            List<RekordStatusu> statusy = new List<RekordStatusu>();
            if (odpowiedz != null && odpowiedz.eventsList != null && odpowiedz.eventsList.Length != 0)
            {
                customerEventV3[] eventsList = odpowiedz.eventsList;
                foreach (customerEventV3 ev in eventsList)
                {
                    RekordStatusu status = new RekordStatusu
                    {
                        DataStatusu = DateTime.Parse(ev.eventTime),
                        OpisStatusu = ev.description,
                        DataAktualizacji = DateTime.Now,
                        SymbolStatusu = ev.businessCode,
                        SymbolOddzialu = ev.country + " " + ev.depot,
                        NumerPaczki = ev.parcelReference,
                        CzyKonczacy = SprawdzCzyKonczacy(ev.businessCode)
                    };
                    statusy.Add(status);
                }
            }
            return statusy;
        }

        /// <summary>
        /// Returns true only for the single business code in the list; every other code, and null,
        /// gives false. The list is rebuilt on each call.
        /// </summary>
        private bool SprawdzCzyKonczacy(string kodStatusu)
        {
            List<string> kody = new List<string> { "190101" };
            if (kody.Contains(kodStatusu))
            {
                return true;
            }
            return false;
        }
    }
}
