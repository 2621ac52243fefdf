namespace DorvaTor.External.Ruch.ApiRuch
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;

#pragma warning disable 6507

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName = "PutCustomerPack", WrapperNamespace = "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    internal class PutCustomerPackRequest
    {

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public string PartnerID;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 1)]
        public string PartnerKey;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 2)]
        public string PackCode;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 3)]
        public string PhoneNumber;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 4)]
        public string DestinationCode;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 5)]
        public string AlternativeDestinationCode;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 6)]
        public string BoxSize;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 7)]
        public string PackValue;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 8)]
        public string CashOnDelivery;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 9)]
        public string AmountCashOnDelivery;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 10)]
        public string Insurance;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 11)]
        public string EMail;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 12)]
        public string FirstName;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 13)]
        public string LastName;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 14)]
        public string CompanyName;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 15)]
        public string StreetName;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 16)]
        public string BuildingNumber;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 17)]
        public string FlatNumber;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 18)]
        public string City;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 19)]
        public string PostCode;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 20)]
        public string SenderEMail;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 21)]
        public string SenderFirstName;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 22)]
        public string SenderLastName;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 23)]
        public string SenderCompanyName;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 24)]
        public string SenderStreetName;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 25)]
        public string SenderBuildingNumber;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 26)]
        public string SenderFlatNumber;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 27)]
        public string SenderCity;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 28)]
        public string SenderPostCode;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 29)]
        public string SenderPhoneNumber;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 30)]
        public string SenderOrders;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 31)]
        public string ReturnDestinationCode;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 32)]
        public string ReturnEMail;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 33)]
        public string ReturnFirstName;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 34)]
        public string ReturnLastName;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 35)]
        public string ReturnCompanyName;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 36)]
        public string ReturnStreetName;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 37)]
        public string ReturnBuildingNumber;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 38)]
        public string ReturnFlatNumber;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 39)]
        public string ReturnCity;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 40)]
        public string ReturnPostCode;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 41)]
        public string ReturnPhoneNumber;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 42)]
        public string ReturnPack;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 43)]
        public string TransferDescription;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 44)]
        public string PrintAdress;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 45)]
        public string ReturnAvailable;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 46)]
        public string ReturnQuantity;

        public PutCustomerPackRequest()
        {
        }

        public PutCustomerPackRequest(string PartnerID, string PartnerKey, string PackCode, string PhoneNumber, string DestinationCode, string AlternativeDestinationCode, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity)
        {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
            this.PackCode = PackCode;
            this.PhoneNumber = PhoneNumber;
            this.DestinationCode = DestinationCode;
            this.AlternativeDestinationCode = AlternativeDestinationCode;
            this.BoxSize = BoxSize;
            this.PackValue = PackValue;
            this.CashOnDelivery = CashOnDelivery;
            this.AmountCashOnDelivery = AmountCashOnDelivery;
            this.Insurance = Insurance;
            this.EMail = EMail;
            this.FirstName = FirstName;
            this.LastName = LastName;
            this.CompanyName = CompanyName;
            this.StreetName = StreetName;
            this.BuildingNumber = BuildingNumber;
            this.FlatNumber = FlatNumber;
            this.City = City;
            this.PostCode = PostCode;
            this.SenderEMail = SenderEMail;
            this.SenderFirstName = SenderFirstName;
            this.SenderLastName = SenderLastName;
            this.SenderCompanyName = SenderCompanyName;
            this.SenderStreetName = SenderStreetName;
            this.SenderBuildingNumber = SenderBuildingNumber;
            this.SenderFlatNumber = SenderFlatNumber;
            this.SenderCity = SenderCity;
            this.SenderPostCode = SenderPostCode;
            this.SenderPhoneNumber = SenderPhoneNumber;
            this.SenderOrders = SenderOrders;
            this.ReturnDestinationCode = ReturnDestinationCode;
            this.ReturnEMail = ReturnEMail;
            this.ReturnFirstName = ReturnFirstName;
            this.ReturnLastName = ReturnLastName;
            this.ReturnCompanyName = ReturnCompanyName;
            this.ReturnStreetName = ReturnStreetName;
            this.ReturnBuildingNumber = ReturnBuildingNumber;
            this.ReturnFlatNumber = ReturnFlatNumber;
            this.ReturnCity = ReturnCity;
            this.ReturnPostCode = ReturnPostCode;
            this.ReturnPhoneNumber = ReturnPhoneNumber;
            this.ReturnPack = ReturnPack;
            this.TransferDescription = TransferDescription;
            this.PrintAdress = PrintAdress;
            this.ReturnAvailable = ReturnAvailable;
            this.ReturnQuantity = ReturnQuantity;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName = "GenerateNumberWaybills", WrapperNamespace = "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    internal class GenerateNumberWaybillsRequest
    {

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public string PartnerID;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 1)]
        public string PartnerKey;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 2)]
        public string NumberOfWaybills;

        public GenerateNumberWaybillsRequest()
        {
        }

        public GenerateNumberWaybillsRequest(string PartnerID, string PartnerKey, string NumberOfWaybills)
        {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
            this.NumberOfWaybills = NumberOfWaybills;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName = "CreateCustomer", WrapperNamespace = "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    internal class CreateCustomerRequest
    {

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public string PartnerID;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 1)]
        public string PartnerKey;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 2)]
        public string Nip;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 3)]
        public string City;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 4)]
        public string FirstName;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 5)]
        public string LastName;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 6)]
        public string CompanyName;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 7)]
        public string StreetName;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 8)]
        public string BuildingNumber;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 9)]
        public string PostCode;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 10)]
        public string PhoneNumber;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 11)]
        public string EMail;

        public CreateCustomerRequest()
        {
        }

        public CreateCustomerRequest(string PartnerID, string PartnerKey, string Nip, string City, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string PostCode, string PhoneNumber, string EMail)
        {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
            this.Nip = Nip;
            this.City = City;
            this.FirstName = FirstName;
            this.LastName = LastName;
            this.CompanyName = CompanyName;
            this.StreetName = StreetName;
            this.BuildingNumber = BuildingNumber;
            this.PostCode = PostCode;
            this.PhoneNumber = PhoneNumber;
            this.EMail = EMail;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName = "GivePaymentType", WrapperNamespace = "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    internal class GivePaymentTypeRequest
    {

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public string PartnerID;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 1)]
        public string PartnerKey;

        public GivePaymentTypeRequest()
        {
        }

        public GivePaymentTypeRequest(string PartnerID, string PartnerKey)
        {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName = "GivePartnerStatus", WrapperNamespace = "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    internal class GivePartnerStatusRequest
    {

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public string PartnerID;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 1)]
        public string PartnerKey;

        public GivePartnerStatusRequest()
        {
        }

        public GivePartnerStatusRequest(string PartnerID, string PartnerKey)
        {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName = "GetPartnerKey", WrapperNamespace = "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    internal class GetPartnerKeyRequest
    {

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public string partnerId;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 1)]
        public string partnerNIP;

        public GetPartnerKeyRequest()
        {
        }

        public GetPartnerKeyRequest(string partnerId, string partnerNIP)
        {
            this.partnerId = partnerId;
            this.partnerNIP = partnerNIP;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName = "GenerateLabelBusinessPackList", WrapperNamespace = "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    internal class GenerateLabelBusinessPackListRequest
    {

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public string PartnerID;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 1)]
        public string PartnerKey;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 2)]
        public FormatPliku Format;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 3)]
        public BusinessPack[] BusinessPackList;

        public GenerateLabelBusinessPackListRequest()
        {
        }

        public GenerateLabelBusinessPackListRequest(string PartnerID, string PartnerKey, FormatPliku Format, BusinessPack[] BusinessPackList)
        {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
            this.Format = Format;
            this.BusinessPackList = BusinessPackList;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName = "GenerateLabelBusinessPackListTwo", WrapperNamespace = "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    internal class GenerateLabelBusinessPackListTwoRequest
    {

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public string PartnerID;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 1)]
        public string PartnerKey;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 2)]
        public string AutoDestinationChange;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 3)]
        public FormatPliku3 Format;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 4)]
        public BusinessPack[] BusinessPackList;

        public GenerateLabelBusinessPackListTwoRequest()
        {
        }

        public GenerateLabelBusinessPackListTwoRequest(string PartnerID, string PartnerKey, string AutoDestinationChange, FormatPliku3 Format, BusinessPack[] BusinessPackList)
        {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
            this.AutoDestinationChange = AutoDestinationChange;
            this.Format = Format;
            this.BusinessPackList = BusinessPackList;
        }
    }
#pragma warning restore 6507
}
