/*
 * Reads tracking statuses for a PATRON_SERVICE shipment from the carrier's SOAP service and
 * returns them as RekordStatusu records. The constructor loads the accounts from the settings
 * store once and builds a single SOAP client over HTTPS, which both query methods reuse. Each
 * query looks up the stored shipment by id, picks the account whose id matches the shipment's
 * GuidKonta, and calls GetTracking with that account's login and password. SprawdzOstatni returns
 * one status and logs and swallows errors, while PobierzWszystkie returns every status and lets
 * errors reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace DorvaTor.External.PatronService
{
    public class TrackingPatronService : DorvaTor.Model.INTERFEJSY.ISerwisStatusowV2
    {
        private DorvaTor.Model.INTERFEJSY.IHistoriaPatronService _historia = null;
        /// <summary>
        /// Accounts decoded at construction, unique by Id. The list is never null after the
        /// constructor, though it may be empty.
        /// </summary>
        private List<DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.KontoPatron> _konta = null;
        /// <summary>
        /// One client shared by every tracking call on this instance.
        /// </summary>
        private DorvaTor.External.PatronService.API.ServiceObjectSoapClient _client = null;
        private DorvaTor.Model.COMON.InspectorBehavior _inspector = null;

        public TrackingPatronService(
          DorvaTor.Model.INTERFEJSY.IHistoriaPatronService historia,
          DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien ustawienia)
        {
            this._historia = historia;
            List<DorvaTor.ModelSTD.USTAWIENIA.Ustawienie> ustawieniaKont = ustawienia.PobierzUstawienia(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.PatronServiceKonta);
            this._konta = TrackingPatronService.PobierzKontaZUstawien(ustawieniaKont);
            // Transport security makes the binding use HTTPS. The receive limit is raised to
            // int.MaxValue so that large tracking responses are not rejected by the default
            // message size limit.
            BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            binding.MaxReceivedMessageSize = int.MaxValue;
            EndpointAddress endpointAddress = new EndpointAddress(PatronApiService.Endpoint);
            this._client = new DorvaTor.External.PatronService.API.ServiceObjectSoapClient(binding, endpointAddress);
            this._inspector = new DorvaTor.Model.COMON.InspectorBehavior();
            // The inspector is attached before any call is made, so it applies to every request
            // sent through this client.
            this._client.Endpoint.Behaviors.Add((IEndpointBehavior)this._inspector);
        }

        /// <summary>
        /// Merges the account lists of all settings into one list. Null settings give an empty
        /// list, and a setting that decodes to null or holds no accounts is skipped. For duplicate
        /// Ids, compared case-sensitively, the first account seen is kept, so settings holding
        /// [A,B] and [B,C] give A,B,C.
        /// </summary>
        private static List<DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.KontoPatron> PobierzKontaZUstawien(
          List<DorvaTor.ModelSTD.USTAWIENIA.Ustawienie> ustawienia)
        {
            List<DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.KontoPatron> kontoPatronList = new List<DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.KontoPatron>();
            if (ustawienia != null)
            {
                foreach (DorvaTor.ModelSTD.USTAWIENIA.Ustawienie ustawienie in ustawienia)
                {
                    DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.KontaPatron kontaPatron = ustawienie.Dekoduj<DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.KontaPatron>();
                    if (kontaPatron != null && kontaPatron.Konta != null && kontaPatron.Konta.Any<DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.KontoPatron>())
                    {
                        foreach (DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.KontoPatron konto in kontaPatron.Konta)
                        {
                            if (kontoPatronList.FirstOrDefault<DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.KontoPatron>(x => x.Id == konto.Id) == null)
                                kontoPatronList.Add(konto);
                        }
                    }
                }
            }
            return kontoPatronList;
        }

        public DorvaTor.ModelSTD.COMON.RekordStatusu SprawdzOstatni(int idListu)
        {
            DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.ListPatron listPatron = this._historia.GetListPatron(idListu);
            // A missing shipment or a blank GuidKonta ends the call with null before any network
            // request is made.
            if (string.IsNullOrWhiteSpace(listPatron?.GuidKonta))
                return null;
            // The account is matched ignoring case by upper-casing both ids, so 'abc' matches
            // 'ABC'.
            var konto =
                this._konta.FirstOrDefault<DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.KontoPatron>(
                    x =>
                        x.Id.ToUpper() == listPatron.GuidKonta.ToUpper());

            if (konto != null)
            {
                DorvaTor.External.PatronService.API.AuthToken patronTocken =
                    new DorvaTor.External.PatronService.API.AuthToken()
                    {
                        UserName = konto.Login,
                        Password = konto.Haslo
                    };
                try
                {
                    // Any exception from here on, including a failed SOAP call, is logged in the
                    // catch below, and the method then returns null.
                    DorvaTor.External.PatronService.API.GetTrackingResponse r = this._client.GetTracking(patronTocken, listPatron.NumerListu);
                    List<DorvaTor.External.PatronService.API.OrderStatus> statusy = r.Status != null ? r.Status.ToList<DorvaTor.External.PatronService.API.OrderStatus>() : null;
                    // Without a status list the method returns null even if CurrentStatus is set.
                    if (statusy == null)
                        return null;
                    var currentStatus = r.CurrentStatus;
                    DorvaTor.External.PatronService.API.OrderStatus order;
                    // CurrentStatus is preferred; otherwise the status with the latest
                    // EventTimestamp is taken. Null timestamps sort lowest, so in descending order
                    // an entry without a timestamp is chosen only when no entry has one;
                    // timestamps 10:00, null, 12:00 pick 12:00. An empty array leaves order null,
                    // and the method returns null.
                    if (currentStatus != null)
                    {
                        order = currentStatus;
                    }
                    else
                    {
                        order = statusy.OrderByDescending<DorvaTor.External.PatronService.API.OrderStatus, DateTime?>(x => x.EventTimestamp).FirstOrDefault<DorvaTor.External.PatronService.API.OrderStatus>();
                    }
                    if (order != null)
                    {
                        DateTime? timestamp = order.EventTimestamp;
                        // A missing timestamp is reported as DateTime.MinValue.
                        DateTime data = timestamp ?? DateTime.MinValue;
                        string opis = order.Description;
                        string numer_listu = order.PackageNo;
                        string info = order.EventParam;
                        string kod = order.Code;
                        bool czy_ko = this.SprawdzCzyKoncowy(order);
                        // EventParam is passed before Description, the same argument order used in
                        // PobierzWszystkie.
                        return new DorvaTor.ModelSTD.COMON.RekordStatusu(data, numer_listu, info, opis, kod, czy_ko);
                    }
                }
                catch (Exception ex)
                {
                    DorvaTor.ModelSTD.LOGER.Loger.Instance.ZalogujBlad(ex);
                }
            }
            return null;
        }

        private bool SprawdzCzyKoncowy(DorvaTor.External.PatronService.API.OrderStatus ostatniStatus)
        {
            List<string> stringList = new List<string>() { };
            if (ostatniStatus == null)
                return false;
            if (stringList.Contains(ostatniStatus.Code))
                return true;
            return false;
        }

        /// <summary>
        /// Returns an empty list when no account matches, when the response or its Status is null,
        /// or when Status is empty. Unlike SprawdzOstatni, nothing is caught here, so a failed call
        /// throws to the caller.
        /// </summary>
        public List<DorvaTor.ModelSTD.COMON.RekordStatusu> PobierzWszystkie(
          int idListu)
        {
            List<DorvaTor.ModelSTD.COMON.RekordStatusu> rekordStatusuList = new List<DorvaTor.ModelSTD.COMON.RekordStatusu>();
            DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.ListPatron listPatron = this._historia.GetListPatron(idListu);
            // Here the account id must equal GuidKonta exactly, including case.
            var konto =
                this._konta.FirstOrDefault<DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.KontoPatron>(
                    x =>
                        x.Id == listPatron.GuidKonta);

            if (konto != null)
            {
                DorvaTor.External.PatronService.API.AuthToken patronTocken =
                    new DorvaTor.External.PatronService.API.AuthToken()
                    {
                        UserName = konto.Login,
                        Password = konto.Haslo
                    };

                DorvaTor.External.PatronService.API.GetTrackingResponse r = this._client.GetTracking(patronTocken, listPatron.NumerListu);
                if (r?.Status != null)
                {
                    if (r.Status.Length != 0)
                    {
                        DorvaTor.External.PatronService.API.OrderStatus[] status = r.Status;
                        // One record per status, in the order the service returned them; a missing
                        // timestamp becomes DateTime.MinValue.
                        for (int index = 0; index < status.Length; ++index)
                        {
                            DorvaTor.External.PatronService.API.OrderStatus o = status[index];
                            DorvaTor.ModelSTD.COMON.RekordStatusu rekordStatusu;
                            DateTime? eventTimestamp = o.EventTimestamp;
                            DateTime rekordDate = eventTimestamp ?? DateTime.MinValue;
                            string packageNo = o.PackageNo;
                            string eventParam = o.EventParam;
                            string description = o.Description;
                            string code = o.Code;
                            int num = this.SprawdzCzyKoncowy(o) ? 1 : 0;
                            rekordStatusu = new DorvaTor.ModelSTD.COMON.RekordStatusu(rekordDate, packageNo, eventParam, description, code, num != 0);
                            rekordStatusuList.Add(rekordStatusu);
                        }
                    }
                }
            }
            return rekordStatusuList;
        }
    }
}
