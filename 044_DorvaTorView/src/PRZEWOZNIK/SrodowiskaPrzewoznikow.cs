/*
 * Returns the display names of carriers whose configured service endpoint does not look like the
 * production one, so a caller can warn that an integration is pointed at a test environment. Most
 * checks compare the endpoint for exact equality with the production address. DPD, RUCH and the
 * UPS ones instead search for a test marker, and Paczkomaty checks that the production host is
 * absent. A new list is built on each call, and an empty list means no carrier was flagged.
 */
using DorvaTor.External.Apaczka;
using DorvaTor.External.Dhl;
using DorvaTor.External.Dpd;
using DorvaTor.External.Gls;
using DorvaTor.External.InPost.Manager;
using DorvaTor.External.InPost.ShipX;
using DorvaTor.External.InPost.WebTrucker;
using DorvaTor.External.Jas;
using DorvaTor.External.PatronService;
using DorvaTor.External.PocztaPolska;
using DorvaTor.External.Ruch;
using DorvaTor.External.Ups;
using System.Collections.Generic;

namespace DorvaTor.View.PRZEWOZNIK
{
    public class SrodowiskaPrzewoznikow
    {
        public static List<string> SprzwdzKtoreSaTestowe()
        {
            List<string> Testowe = new List<string>();
            // Plain string comparison, so any difference from the production address, even a
            // trailing slash or a different scheme, marks the carrier as test.
            if (ApaczkaApiService.Endpoint != "https://www.apaczka.pl/webservice/order")
            { Testowe.Add("aPaczka.pl"); }
            if (Dhl24WebApiService.Endpoint != "https://dhl24.com.pl/webapi2/provider/service.html?ws=1")
            { Testowe.Add("DHL24"); }
            if (DhlParcelShopApiService.Endpoint != "https://dhl24.com.pl/servicepoint/provider/service.html?ws=1")
            { Testowe.Add("DHL PARCEL SHOP"); }
            // Uses a substring match rather than equality, so any endpoint containing the marker
            // is flagged whatever its host.
            if (DpdWebApiService.Endpoint.Contains("demo"))
            { Testowe.Add("DPD"); }
            if (Ade2ApiService.Endpoint != "https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php")
            { Testowe.Add("GLS PL"); }
            if (ApiJasService.Endpoint != "https://webservice.jasfbg.com.pl/Service.asmx")
            { Testowe.Add("JAS FBG"); }
            if (WebTruckerService.Endpoint != "https://api-kurier.inpost.pl/api/api.asmx")
            { Testowe.Add("InPost kurier"); }
            // Inverted check: the carrier is flagged when its URL lacks the production host
            // fragment.
            if (!PaczkomatyService.URL.Contains("//api.paczkomaty.pl/"))
            { Testowe.Add("Paczkomaty 24"); }
            if (InPostApiShipXService.Endpoint != "https://api-shipx-pl.easypack24.net")
            { Testowe.Add("InPost ShipX"); }
            if (PatronApiService.Endpoint != "https://apiopennet.patronservice.pl/api.asmx")
            { Testowe.Add("Patron Service"); }
            if (EnService.Url != "https://e-nadawca.poczta-polska.pl/websrv/labs.php")
            { Testowe.Add("E-Nadawca"); }
            if (RuchApiService.Endpoint.Contains("test"))
            { Testowe.Add("RUCH"); }
            if ("https://api.swiatprzesylek.pl/V1/".Contains("api.poligon"))
            { Testowe.Add("ŚWIAT PRZESYŁEK"); }
            // The UPS shipping and void endpoints are checked separately, so the list can contain
            // one UPS entry without the other.
            if (UpsApiService.EndpointShip.Contains("wwwcie"))
            { Testowe.Add("UPS SHIP"); }
            if (UpsApiService.EndpointVoid.Contains("wwwcie"))
            { Testowe.Add("UPS VOID"); }

            return Testowe;
        }
    }
}
