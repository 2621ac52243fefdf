/*
 * Queries the status of one parcel over HTTP and returns the parsed result, or null when anything
 * throws. Each call sets the TLS protocols and a process-wide certificate callback. It then logs
 * the URL, the raw reply and the serialized parsed object before handing back the
 * GetPackStatusResponse.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.LOGER;

namespace DorvaTor.External.InPost.Manager.API
{
    class GetPackStatusService
    {
        string UrlMetody;
        

        public GetPackStatusService(string urlSrodowiska)
        {
            // The base URL ends in ?do=, so the method name becomes the do value. Get then adds
            // the code, e.g. packCode ABC gives ...?do=getpackstatus&packcode=ABC.
            UrlMetody = urlSrodowiska + "getpackstatus";
        }

        public bool AcceptAllCertifications(object sender, X509Certificate certification, System.Security.Cryptography.X509Certificates.X509Chain chain,
            SslPolicyErrors sslPolicyErrors)
        {
            // Accepts a server certificate only when the handshake reported no policy errors.
            return sslPolicyErrors == SslPolicyErrors.None;
        }
        
        

        internal GetPackStatusResponse Get(string packCode)
        {
            UstawwProtokol.WszystkieTls();
            // ServicePointManager is static, so this callback applies to every later HTTPS request
            // in the process, not just this one.
            ServicePointManager.ServerCertificateValidationCallback = AcceptAllCertifications;
            
      
            var url = UrlMetody + "&packcode=" + packCode;
            Loger.Instance.ZalogujKomunikat(url, string.Empty);

            try
            {
               
                var odp = InpostService.Wyslij(url, string.Empty);
                Loger.Instance.ZalogujKomunikat(url, odp);
                var res = GetPackStatusResponse.Parse(odp);
            
                Loger.Instance.ZalogujKomunikat(url, Serializacja.SerializeObjectToString(res));
            
                return res;
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
            }

            // Reached only after an exception. SprawdzOstatni treats null as no status.
            return null;
        }
    }

   
}
