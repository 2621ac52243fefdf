/*
 * Certificate policy that accepts a certificate only when the reported problem code is zero; any
 * nonzero code rejects it.
 */
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace DorvaTor.Model.COMON
{
    public class TrustAllCertificatePolicy : ICertificatePolicy
    {
        public bool CheckValidationResult(ServicePoint sp, X509Certificate cert, WebRequest req, int problem)
        {
            return problem == 0;
        }
    }

}
