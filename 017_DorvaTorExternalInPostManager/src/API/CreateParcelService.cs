using System.Xml.Linq;

namespace DorvaTor.External.InPost.Manager.API
{
    /// <summary>
    /// Registers one parcel (createdeliverypacks) and keeps the XML sent and the reply for the
    /// caller's record.
    /// </summary>
    public class CreateParcelService
    {
        string UrlMetody;

        public CreateParcelService(string urlSrodowiska)
        {
            UrlMetody = urlSrodowiska + "createdeliverypacks";
        }

        public string LastRequest { get; private set; }

        public string LastResponse { get; private set; }

        public CreateParcelResponse CreateParcel(CreateParcelRequest request, string email, string haslo)
        {
            LastRequest = request.GetXML();
            LastResponse = InpostService.Wyslij(UrlMetody, InpostService.Dane(email, haslo, "content", LastRequest));
            return new CreateParcelResponse(XDocument.Parse(LastResponse));
        }
    }
}
