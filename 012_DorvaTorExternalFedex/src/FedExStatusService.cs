/*
 * Queries the carrier's SOAP tracking operation for a waybill and maps the returned statuses to
 * RekordStatusu. The constructor builds one HTTPS client with an attached InspectorBehavior, and
 * both query methods reuse it, clearing the inspector and calling UstawwProtokol.WszystkieTls
 * before each request. SprawdzOstatni asks only for the latest status and swallows service errors.
 * PobierzWszystkie fetches the whole history, lets exceptions through and sorts newest first.
 */
using DorvaTor.External.Fedex.API;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.LOGER;

namespace DorvaTor.External.Fedex
{
    public class FedExStatusService : ISerwisStatusow
    {
        private KontoFedEx _konto;
        private IklServiceClient _client;
        private InspectorBehavior _inspector;

        public const string Endpoint = "https://poland.fedex.com:443/fdsWs/IklServicePort";

        public FedExStatusService(KontoFedEx konto)
        {
            this._konto = konto;
            var binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            // Raises BasicHttpBinding's default 65,536-byte limit on received messages, so long
            // status histories are not rejected.
            binding.MaxReceivedMessageSize = Int32.MaxValue;
            var endpoint = new EndpointAddress(Endpoint);
            this._client = new IklServiceClient(binding, endpoint);

            this._inspector = new InspectorBehavior();
            this._client.Endpoint.Behaviors.Add(_inspector);
        }

        public RekordStatusu SprawdzOstatni(string numerListu)
        {
            RekordStatusu rekord = null;

            // Without an access key no request is sent, and the caller gets null, the same as for
            // a failed or empty query.
            if (string.IsNullOrWhiteSpace(_konto?.KluczApi))
                return null;

            _inspector.WyczyscKomunikaty();

            UstawwProtokol.WszystkieTls();

            paczkaStatus[] pobraneStatusy = null;

            try
            {
                // The last argument 1 asks for the latest status only, while PobierzWszystkie
                // passes 0. Errors are logged and leave pobraneStatusy null.
                pobraneStatusy = _client.pobierzStatusyPrzesylki(_konto.KluczApi, numerListu, 1);
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
            }

            if (pobraneStatusy != null && pobraneStatusy.Any())
            {
                // Only the first element is used. The date is converted outside the try, so a
                // dataS value that Convert.ToDateTime cannot parse throws to the caller.
                rekord = new RekordStatusu(Convert.ToDateTime(pobraneStatusy[0].dataS), pobraneStatusy[0].nrP.ToString(), "", pobraneStatusy[0].opis, pobraneStatusy[0].skrot, false);
                rekord.CzyKonczacy = SprawdzCzyKonczacy(pobraneStatusy[0].skrot);
            }

            return rekord;
        }


        public List<RekordStatusu> PobierzWszystkie(string numerListu)
        {
            var zwracane = new List<RekordStatusu>();

            _inspector.WyczyscKomunikaty();

            UstawwProtokol.WszystkieTls();

            pobierzStatusyPrzesylkiRequest zapytanie = new pobierzStatusyPrzesylkiRequest();

            zapytanie.czyOstatni = 0;
            zapytanie.numerPrzesylki = numerListu;

            // The request is serialized before kodDostepu is set, so the saved file does not hold
            // the access key.
            DorvaTor.Model.COMON.Serializacja.SerializeObject(zapytanie, "ws_pobierzStatusyPrzesylkiRequest.xml",
                ModelSTD.COMMON.ENUMS.MiejsceZapisu.ZadaniaOdpowiedzi);

            zapytanie.kodDostepu = _konto.KluczApi;

            // There is no key check and no try here, so service and transport exceptions reach the
            // caller.
            var pobraneStatusy = _client.pobierzStatusyPrzesylki(zapytanie.kodDostepu, zapytanie.numerPrzesylki, zapytanie.czyOstatni);

            if (pobraneStatusy != null && pobraneStatusy.Any())
            {
                foreach (var pobranystatus in pobraneStatusy)
                {
                    var rekord = StatusFedexKonwerter.Konwertuj(pobranystatus);
                    rekord.CzyKonczacy = SprawdzCzyKonczacy(pobranystatus.skrot);
                    zwracane.Add(rekord);
                }

                zwracane = zwracane.OrderByDescending(x => x.DataStatusu).ToList();
            }

            return zwracane;
        }


        private bool SprawdzCzyKonczacy(string kodStatusu)
        {
            // Only DS marks a final status. The match is exact and case-sensitive, so null or any
            // other code gives false.
            List<string> konczaceKody = new List<string>() {"DS" };


            if (konczaceKody.Contains(kodStatusu))
                return true;

            return false;

        }

    }
}
