/*
 * Builds the paczkomaty XML with the test flag and one pack element per parcel code, and posts it
 * to the getconfirmprintout address. It then passes the raw reply to InpostService.ZapiszPdf,
 * which saves a PDF to a temporary file or reads the API's XML error.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace DorvaTor.External.InPost.Manager.API
{
    /// <summary>
    /// Fetches the dispatch confirmation (getconfirmprintout) as one PDF.
    /// </summary>
    public class GetConfirmPrintOutService
    {
        string UrlMetody;

        public GetConfirmPrintOutService(string urlSrodowiska)
        {
            // The base address is joined as is, so it must carry its own trailing separator.
            UrlMetody = urlSrodowiska + "getconfirmprintout";
        }

        public GetConfirmPrintOutResponse Get(GetConfirmPrintOutRequest request)
        {
            var content = new XElement("paczkomaty",
                new XElement("testprintout", Convert.ToInt16(request.TestPrintOut).ToString()),
                request.PackCodes.Select(x => new XElement("pack", new XElement("packcode", x))));

            string typ;
            byte[] odpowiedz = InpostService.Pobierz(UrlMetody, InpostService.Dane(request.Email, request.Haslo, "content", content.ToString()), out typ);
            var result = new GetConfirmPrintOutResponse();
            string errorKey, errorDesc;
            result.SciezkaDoPliku = InpostService.ZapiszPdf(odpowiedz, typ, out errorKey, out errorDesc);
            result.ErrorKey = errorKey;
            result.ErrorDes = errorDesc;
            return result;
        }
    }
}
