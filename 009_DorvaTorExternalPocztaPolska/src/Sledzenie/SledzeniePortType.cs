using System.CodeDom.Compiler;
using System.ServiceModel;

namespace DorvaTor.External.PocztaPolska.Sledzenie
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace = "http://sledzenie.pocztapolska.pl", ConfigurationName = "Sledzenie.SledzeniePortType")]
    internal interface SledzeniePortType
    {
        [OperationContract(Action = "urn:wersja", ReplyAction = "urn:wersjaResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        wersjaResponse wersja(wersjaRequest request);

        [OperationContract(Action = "urn:sprawdzPrzesylkiPl", ReplyAction = "urn:sprawdzPrzesylkiPlResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "return")]
        sprawdzPrzesylkiPlResponse sprawdzPrzesylkiPl(sprawdzPrzesylkiPlRequest request);

        [OperationContract(Action = "urn:sprawdzPrzesylkePl", ReplyAction = "urn:sprawdzPrzesylkePlResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "return")]
        sprawdzPrzesylkePlResponse sprawdzPrzesylkePl(sprawdzPrzesylkePlRequest request);

        [OperationContract(Action = "urn:sprawdzPrzesylkiOdDo", ReplyAction = "urn:sprawdzPrzesylkiOdDoResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "return")]
        sprawdzPrzesylkiOdDoResponse sprawdzPrzesylkiOdDo(sprawdzPrzesylkiOdDoRequest request);

        [OperationContract(Action = "urn:maksymalnaLiczbaPrzesylek", ReplyAction = "urn:maksymalnaLiczbaPrzesylekResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        maksymalnaLiczbaPrzesylekResponse maksymalnaLiczbaPrzesylek(maksymalnaLiczbaPrzesylekRequest request);

        [OperationContract(Action = "urn:sprawdzPrzesylke", ReplyAction = "urn:sprawdzPrzesylkeResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "return")]
        sprawdzPrzesylkeResponse sprawdzPrzesylke(sprawdzPrzesylkeRequest request);

        [OperationContract(Action = "urn:sprawdzPrzesylkiOdDoPl", ReplyAction = "urn:sprawdzPrzesylkiOdDoPlResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "return")]
        sprawdzPrzesylkiOdDoPlResponse sprawdzPrzesylkiOdDoPl(sprawdzPrzesylkiOdDoPlRequest request);

        [OperationContract(Action = "urn:witaj", ReplyAction = "urn:witajResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "return")]
        witajResponse witaj(witajRequest request);

        [OperationContract(Action = "urn:sprawdzPrzesylki", ReplyAction = "urn:sprawdzPrzesylkiResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "return")]
        sprawdzPrzesylkiResponse sprawdzPrzesylki(sprawdzPrzesylkiRequest request);
    }
}
