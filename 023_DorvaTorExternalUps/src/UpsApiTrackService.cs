/*
 * Reads parcel tracking activities from the carrier's Track SOAP service and turns them into the
 * program's status records. The constructor builds one client and one security header from the
 * account, and every call reuses both. SprawdzOstatni and PobierzWszystkie differ only in the
 * request option they pass to PobierzStatusy. PobierzStatusy returns null on any failure, so each
 * caller picks its own empty result.
 */
using DorvaTor.External.Ups.Track;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;

namespace DorvaTor.External.Ups
{
    /// <summary>
    /// Reads parcel statuses from the carrier's Track SOAP service with the account's web service
    /// credentials. Errors are logged; the last status is then null and the full list empty.
    /// </summary>
    public class UpsApiTrackService : ISerwisStatusow
    {
        public static String EndpointTrack = "https://onlinetools.ups.com/webservices/Track";

        private TrackPortTypeClient _client;
        private UPSSecurity _security;

        public UpsApiTrackService(IKontoDostepowe konto)
        {
            // The cast throws InvalidCastException when the account is not a KontoUps, so the
            // service can only be built for that account type.
            KontoUps kontoUps = (KontoUps)konto;
            BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            // Lifts the binding's default reply size limit so that a long activity history is not
            // rejected.
            binding.MaxReceivedMessageSize = int.MaxValue;
            _client = new TrackPortTypeClient(binding, new EndpointAddress(EndpointTrack));
            // The key, login and password are read once here. Changing the account's properties
            // after construction does not affect requests already built from this header.
            _security = new UPSSecurity();
            _security.ServiceAccessToken = new UPSSecurityServiceAccessToken();
            _security.ServiceAccessToken.AccessLicenseNumber = kontoUps.KluczApi;
            _security.UsernameToken = new UPSSecurityUsernameToken();
            _security.UsernameToken.Username = kontoUps.Login;
            _security.UsernameToken.Password = kontoUps.Haslo;
        }

        /// <summary>
        /// Option "0" asks only for the last activity.
        /// </summary>
        public RekordStatusu SprawdzOstatni(string numerListu)
        {
            // A null result and an empty list both give null here.
            return PobierzStatusy(numerListu, "0")?.FirstOrDefault();
        }

        /// <summary>
        /// Option "1" asks for all activities, newest first as the carrier returns them.
        /// </summary>
        public List<RekordStatusu> PobierzWszystkie(string numerListu)
        {
            return PobierzStatusy(numerListu, "1") ?? new List<RekordStatusu>();
        }

        private List<RekordStatusu> PobierzStatusy(string numerListu, string opcja)
        {
            try
            {
                TrackRequest request = new TrackRequest();
                request.Request = new RequestType();
                request.Request.RequestOption = new[] { opcja };
                request.InquiryNumber = numerListu;
                TrackResponse response = _client.ProcessTrack(_security, request);
                // A missing response or any code other than "1" counts as a failure, and both the
                // code and the description are logged.
                if (response?.Response?.ResponseStatus?.Code != "1")
                {
                    Loger.Instance.ZalogujBlad($"Przy próbie pobrania statusu przesyłki {numerListu} wystąpił błąd: {response?.Response?.ResponseStatus?.Code} {response?.Response?.ResponseStatus?.Description}");
                    return null;
                }
                // Null shipment, package or activity arrays are treated as empty, so a reply
                // without activities gives an empty list, not null. Date and Time are concatenated
                // and parsed as yyyyMMddHHmmss. A malformed value throws and is caught below,
                // which discards the whole list. The package number falls back to the number that
                // was queried, and the last argument is true only for status type "D".
                return (response.Shipment ?? new ShipmentType[0])
                    .SelectMany(s => s.Package ?? new PackageType[0])
                    .SelectMany(p => (p.Activity ?? new ActivityType[0]).Select(a => new RekordStatusu(
                        DateTime.ParseExact(a.Date + a.Time, "yyyyMMddHHmmss", CultureInfo.InvariantCulture),
                        p.TrackingNumber ?? numerListu,
                        string.Empty,
                        a.Status?.Description,
                        a.Status?.Code,
                        a.Status?.Type == "D")))
                    .ToList();
            }
            catch (Exception ex)
            {
                // Parse errors and communication faults from the client also end here.
                Loger.Instance.ZalogujBlad($"Przy próbie pobrania statusu przesyłki {numerListu} wystąpił błąd: {ex.Message}");
                return null;
            }
        }
    }
}
