using System.CodeDom.Compiler;
using System.Data;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace DorvaTor.External.Ruch.ApiRuchTest
{
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="PutCustomerShippingCodeCanceled", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class PutCustomerShippingCodeCanceledRequest
    {
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string ShippingCode;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        public string PartnerID;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=2)]
        public string PartnerKey;
        
        public PutCustomerShippingCodeCanceledRequest()
        {
        }
        
        public PutCustomerShippingCodeCanceledRequest(string ShippingCode, string PartnerID, string PartnerKey)
        {
            this.ShippingCode = ShippingCode;
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
        }
    }

    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="PutCustomerShippingCodeCanceledResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class PutCustomerShippingCodeCanceledResponse
    {
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public System.Data.DataSet PutCustomerShippingCodeCanceledResult;
        
        public PutCustomerShippingCodeCanceledResponse()
        {
        }
        
        public PutCustomerShippingCodeCanceledResponse(System.Data.DataSet PutCustomerShippingCodeCanceledResult)
        {
            this.PutCustomerShippingCodeCanceledResult = PutCustomerShippingCodeCanceledResult;
        }
    }

    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="PutCustomerPack", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class PutCustomerPackRequest
    {
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string PartnerID;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        public string PartnerKey;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=2)]
        public string PackCode;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=3)]
        public string PhoneNumber;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=4)]
        public string DestinationCode;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=5)]
        public string AlternativeDestinationCode;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=6)]
        public string BoxSize;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=7)]
        public string PackValue;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=8)]
        public string CashOnDelivery;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=9)]
        public string AmountCashOnDelivery;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=10)]
        public string Insurance;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=11)]
        public string EMail;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=12)]
        public string FirstName;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=13)]
        public string LastName;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=14)]
        public string CompanyName;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=15)]
        public string StreetName;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=16)]
        public string BuildingNumber;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=17)]
        public string FlatNumber;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=18)]
        public string City;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=19)]
        public string PostCode;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=20)]
        public string SenderEMail;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=21)]
        public string SenderFirstName;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=22)]
        public string SenderLastName;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=23)]
        public string SenderCompanyName;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=24)]
        public string SenderStreetName;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=25)]
        public string SenderBuildingNumber;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=26)]
        public string SenderFlatNumber;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=27)]
        public string SenderCity;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=28)]
        public string SenderPostCode;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=29)]
        public string SenderPhoneNumber;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=30)]
        public string SenderOrders;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=31)]
        public string ReturnDestinationCode;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=32)]
        public string ReturnEMail;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=33)]
        public string ReturnFirstName;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=34)]
        public string ReturnLastName;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=35)]
        public string ReturnCompanyName;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=36)]
        public string ReturnStreetName;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=37)]
        public string ReturnBuildingNumber;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=38)]
        public string ReturnFlatNumber;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=39)]
        public string ReturnCity;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=40)]
        public string ReturnPostCode;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=41)]
        public string ReturnPhoneNumber;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=42)]
        public string ReturnPack;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=43)]
        public string TransferDescription;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=44)]
        public string PrintAdress;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=45)]
        public string ReturnAvailable;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=46)]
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

    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="PutCustomerPackResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class PutCustomerPackResponse
    {
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public System.Data.DataSet PutCustomerPackResult;
        
        public PutCustomerPackResponse()
        {
        }
        
        public PutCustomerPackResponse(System.Data.DataSet PutCustomerPackResult)
        {
            this.PutCustomerPackResult = PutCustomerPackResult;
        }
    }

    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="GenerateNumberWaybills", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class GenerateNumberWaybillsRequest
    {
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string PartnerID;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        public string PartnerKey;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=2)]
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

    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="GenerateNumberWaybillsResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class GenerateNumberWaybillsResponse
    {
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public System.Data.DataSet GenerateNumberWaybillsResult;
        
        public GenerateNumberWaybillsResponse()
        {
        }
        
        public GenerateNumberWaybillsResponse(System.Data.DataSet GenerateNumberWaybillsResult)
        {
            this.GenerateNumberWaybillsResult = GenerateNumberWaybillsResult;
        }
    }

    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="CreateCustomer", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class CreateCustomerRequest
    {
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string PartnerID;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        public string PartnerKey;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=2)]
        public string Nip;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=3)]
        public string City;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=4)]
        public string FirstName;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=5)]
        public string LastName;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=6)]
        public string CompanyName;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=7)]
        public string StreetName;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=8)]
        public string BuildingNumber;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=9)]
        public string PostCode;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=10)]
        public string PhoneNumber;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=11)]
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

    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="CreateCustomerResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class CreateCustomerResponse
    {
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public System.Data.DataSet CreateCustomerResult;
        
        public CreateCustomerResponse()
        {
        }
        
        public CreateCustomerResponse(System.Data.DataSet CreateCustomerResult)
        {
            this.CreateCustomerResult = CreateCustomerResult;
        }
    }

    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="GivePaymentType", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class GivePaymentTypeRequest
    {
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string PartnerID;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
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

    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="GivePaymentTypeResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class GivePaymentTypeResponse
    {
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public System.Data.DataSet GivePaymentTypeResult;
        
        public GivePaymentTypeResponse()
        {
        }
        
        public GivePaymentTypeResponse(System.Data.DataSet GivePaymentTypeResult)
        {
            this.GivePaymentTypeResult = GivePaymentTypeResult;
        }
    }

    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="GivePartnerStatus", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class GivePartnerStatusRequest
    {
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string PartnerID;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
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

    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="GivePartnerStatusResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class GivePartnerStatusResponse
    {
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public System.Data.DataSet GivePartnerStatusResult;
        
        public GivePartnerStatusResponse()
        {
        }
        
        public GivePartnerStatusResponse(System.Data.DataSet GivePartnerStatusResult)
        {
            this.GivePartnerStatusResult = GivePartnerStatusResult;
        }
    }

    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="GetPartnerKey", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class GetPartnerKeyRequest
    {
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string partnerId;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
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

    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="GetPartnerKeyResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class GetPartnerKeyResponse
    {
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public PwrResponseOfString GetPartnerKeyResult;
        
        public GetPartnerKeyResponse()
        {
        }
        
        public GetPartnerKeyResponse(PwrResponseOfString GetPartnerKeyResult)
        {
            this.GetPartnerKeyResult = GetPartnerKeyResult;
        }
    }

    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="GenerateLabelBusinessPackList", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class GenerateLabelBusinessPackListRequest
    {
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string PartnerID;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        public string PartnerKey;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=2)]
        public FormatPliku Format;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=3)]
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

    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="GenerateLabelBusinessPackListResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class GenerateLabelBusinessPackListResponse
    {
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public System.Data.DataSet GenerateLabelBusinessPackListResult;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1), XmlElementAttribute(DataType="base64Binary")]
        public byte[] LabelData;
        
        public GenerateLabelBusinessPackListResponse()
        {
        }
        
        public GenerateLabelBusinessPackListResponse(System.Data.DataSet GenerateLabelBusinessPackListResult, byte[] LabelData)
        {
            this.GenerateLabelBusinessPackListResult = GenerateLabelBusinessPackListResult;
            this.LabelData = LabelData;
        }
    }

    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="GenerateLabelBusinessPackListTwo", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class GenerateLabelBusinessPackListTwoRequest
    {
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string PartnerID;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        public string PartnerKey;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=2)]
        public string AutoDestinationChange;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=3)]
        public FormatPliku3 Format;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=4)]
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

    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="GenerateLabelBusinessPackListTwoResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class GenerateLabelBusinessPackListTwoResponse
    {
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public System.Data.DataSet GenerateLabelBusinessPackListTwoResult;
        
        [MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1), XmlElementAttribute(DataType="base64Binary")]
        public byte[] LabelData;
        
        public GenerateLabelBusinessPackListTwoResponse()
        {
        }
        
        public GenerateLabelBusinessPackListTwoResponse(System.Data.DataSet GenerateLabelBusinessPackListTwoResult, byte[] LabelData)
        {
            this.GenerateLabelBusinessPackListTwoResult = GenerateLabelBusinessPackListTwoResult;
            this.LabelData = LabelData;
        }
    }
}
