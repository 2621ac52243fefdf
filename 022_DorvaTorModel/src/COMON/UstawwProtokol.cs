/*
 * Static helpers that overwrite process-wide ServicePointManager settings, either enabling TLS
 * 1.0–1.2 together or TLS 1.2 alone, and clearing the certificate policy.
 */
using System.Net;

namespace DorvaTor.Model.COMON
{
    public class UstawwProtokol
    {
        public static void WszystkieTls()
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
        }

        public static void Tls12()
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        }

        public static void TrustAllCertificate()
        {
            System.Net.ServicePointManager.CertificatePolicy = null;
        }

    }
}
