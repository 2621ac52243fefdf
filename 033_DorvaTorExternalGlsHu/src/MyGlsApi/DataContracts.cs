using System.Runtime.Serialization;

namespace DorvaTor.External.GlsHu.MyGlsApi
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "APIRequestBase", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.Common")]
    [KnownType(typeof(PrintLabelsRequest1))]
    [KnownType(typeof(GetPrintedLabelsRequest1))]
    [KnownType(typeof(DeleteLabelsRequest1))]
    [KnownType(typeof(GetParcelStatusesRequest1))]
    [KnownType(typeof(PrepareLabelsRequest1))]
    [KnownType(typeof(GetPrintDataRequest1))]
    [KnownType(typeof(ModifyCODRequest1))]
    [KnownType(typeof(GetParcelListRequest1))]
    internal partial class APIRequestBase
    {
        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public byte[] Password { get; set; }

        [DataMember]
        public int[] ClientNumberList { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ErrorInfo", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.Common")]
    internal partial class ErrorInfo
    {
        [DataMember]
        public int ErrorCode { get; set; }

        [DataMember]
        public string ErrorDescription { get; set; }

        [DataMember]
        public string[] ClientReferenceList { get; set; }

        [DataMember]
        public int[] ParcelIdList { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "Address", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.LabelOperations")]
    internal partial class Address
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Street { get; set; }

        [DataMember]
        public string HouseNumber { get; set; }

        [DataMember]
        public string HouseNumberInfo { get; set; }

        [DataMember]
        public string City { get; set; }

        [DataMember]
        public string ZipCode { get; set; }

        [DataMember]
        public string CountryIsoCode { get; set; }

        [DataMember]
        public string ContactName { get; set; }

        [DataMember]
        public string ContactPhone { get; set; }

        [DataMember]
        public string ContactEmail { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "AOSParameter", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.LabelOperations")]
    internal partial class AOSParameter
    {
        [DataMember]
        public string Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "CS1Parameter", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.LabelOperations")]
    internal partial class CS1Parameter
    {
        [DataMember]
        public string Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "FDSParameter", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.LabelOperations")]
    internal partial class FDSParameter
    {
        [DataMember]
        public string Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "FSSParameter", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.LabelOperations")]
    internal partial class FSSParameter
    {
        [DataMember]
        public string Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "SM2Parameter", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.LabelOperations")]
    internal partial class SM2Parameter
    {
        [DataMember]
        public string Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "SZLParameter", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.LabelOperations")]
    internal partial class SZLParameter
    {
        [DataMember]
        public string Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DDSParameter", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.LabelOperations")]
    internal partial class DDSParameter
    {
        [DataMember]
        public System.DateTime Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "INSParameter", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.LabelOperations")]
    internal partial class INSParameter
    {
        [DataMember]
        public decimal Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DPVParameter", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.LabelOperations")]
    internal partial class DPVParameter
    {
        [DataMember]
        public string StringValue { get; set; }

        [DataMember]
        public decimal DecimalValue { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "PSDParameter", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.LabelOperations")]
    internal partial class PSDParameter
    {
        [DataMember]
        public string StringValue { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "SDSParameter", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.LabelOperations")]
    internal partial class SDSParameter
    {
        [DataMember]
        public System.DateTime TimeFrom { get; set; }

        [DataMember]
        public System.DateTime TimeTo { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "SM1Parameter", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.LabelOperations")]
    internal partial class SM1Parameter
    {
        [DataMember]
        public string Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "Service", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.LabelOperations")]
    internal partial class Service
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public AOSParameter AOSParameter { get; set; }

        [DataMember]
        public CS1Parameter CS1Parameter { get; set; }

        [DataMember]
        public DDSParameter DDSParameter { get; set; }

        [DataMember]
        public DPVParameter DPVParameter { get; set; }

        [DataMember]
        public FDSParameter FDSParameter { get; set; }

        [DataMember]
        public FSSParameter FSSParameter { get; set; }

        [DataMember]
        public INSParameter INSParameter { get; set; }

        [DataMember]
        public PSDParameter PSDParameter { get; set; }

        [DataMember]
        public SDSParameter SDSParameter { get; set; }

        [DataMember]
        public SM1Parameter SM1Parameter { get; set; }

        [DataMember]
        public SM2Parameter SM2Parameter { get; set; }

        [DataMember]
        public SZLParameter SZLParameter { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "Parcel", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.LabelOperations")]
    internal partial class Parcel
    {
        [DataMember]
        public int ClientNumber { get; set; }

        [DataMember]
        public string ClientReference { get; set; }

        [DataMember]
        public decimal? CODAmount { get; set; }

        [DataMember]
        public string CODCurrency { get; set; }

        [DataMember]
        public string CODReference { get; set; }

        [DataMember]
        public string Content { get; set; }

        [DataMember]
        public int Count { get; set; }

        [DataMember]
        public Address DeliveryAddress { get; set; }

        [DataMember]
        public Address PickupAddress { get; set; }

        [DataMember]
        public System.DateTime? PickupDate { get; set; }

        [DataMember]
        public Service[] ServiceList { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "PrintLabelsRequest", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.LabelOperations")]
    internal partial class PrintLabelsRequest1 : APIRequestBase
    {
        [DataMember]
        public Parcel[] ParcelList { get; set; }

        [DataMember]
        public string TypeOfPrinter { get; set; }

        [DataMember]
        public int? PrintPosition { get; set; }

        [DataMember]
        public bool ShowPrintDialog { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "PrintLabelsInfo", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.LabelOperations")]
    internal partial class PrintLabelsInfo
    {
        [DataMember]
        public string ClientReference { get; set; }

        [DataMember]
        public int ParcelId { get; set; }

        [DataMember]
        public long ParcelNumber { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "PrintLabelsResponse", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.LabelOperations")]
    internal partial class PrintLabelsResponse1
    {
        [DataMember]
        public byte[] Labels { get; set; }

        [DataMember]
        public ErrorInfo[] PrintLabelsErrorList { get; set; }

        [DataMember]
        public PrintLabelsInfo[] PrintLabelsInfoList { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "GetPrintedLabelsRequest", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.LabelOperations")]
    internal partial class GetPrintedLabelsRequest1 : APIRequestBase
    {
        [DataMember]
        public int[] ParcelIdList { get; set; }

        [DataMember]
        public int? PrintPosition { get; set; }

        [DataMember]
        public bool ShowPrintDialog { get; set; }

        [DataMember]
        public string TypeOfPrinter { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "GetPrintedLabelsResponse", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.LabelOperations")]
    internal partial class GetPrintedLabelsResponse1
    {
        [DataMember]
        public ErrorInfo[] GetPrintedLabelsErrorList { get; set; }

        [DataMember]
        public byte[] Labels { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DeleteLabelsRequest", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.LabelOperations")]
    internal partial class DeleteLabelsRequest1 : APIRequestBase
    {
        [DataMember]
        public int[] ParcelIdList { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DeleteLabelsInfo", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.LabelOperations")]
    internal partial class DeleteLabelsInfo
    {
        [DataMember]
        public string ClientReference { get; set; }

        [DataMember]
        public int ParcelId { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DeleteLabelsResponse", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.LabelOperations")]
    internal partial class DeleteLabelsResponse1
    {
        [DataMember]
        public ErrorInfo[] DeleteLabelsErrorList { get; set; }

        [DataMember]
        public DeleteLabelsInfo[] SuccessfullyDeletedList { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "GetParcelStatusesRequest", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.ParcelOperations")]
    internal partial class GetParcelStatusesRequest1 : APIRequestBase
    {
        [DataMember]
        public long ParcelNumber { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ParcelStatus", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.ParcelOperations")]
    internal partial class ParcelStatus
    {
        [DataMember]
        public string DepotCity { get; set; }

        [DataMember]
        public string DepotNumber { get; set; }

        [DataMember]
        public string StatusCode { get; set; }

        [DataMember]
        public System.DateTime StatusDate { get; set; }

        [DataMember]
        public string StatusDescription { get; set; }

        [DataMember]
        public string StatusInfo { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "GetParcelStatusesResponse", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.ParcelOperations")]
    internal partial class GetParcelStatusResponse1
    {
        [DataMember]
        public ErrorInfo[] GetParcelStatusErrors { get; set; }

        [DataMember]
        public ParcelStatus[] ParcelStatusList { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "PrepareLabelsRequest", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.LabelOperations")]
    internal partial class PrepareLabelsRequest1 : APIRequestBase
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "PrepareLabelsResponse", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.LabelOperations")]
    internal partial class PrepareLabelsResponse1
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "GetPrintDataRequest", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.LabelOperations")]
    internal partial class GetPrintDataRequest1 : APIRequestBase
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "GetPrintDataResponse", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.LabelOperations")]
    internal partial class GetPrintDataResponse2
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ModifyCODRequest", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.LabelOperations")]
    internal partial class ModifyCODRequest1 : APIRequestBase
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ModifyCODResponse", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.LabelOperations")]
    internal partial class ModifyCODResponse1
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "GetParcelListRequest", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.ParcelOperations")]
    internal partial class GetParcelListRequest1 : APIRequestBase
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "GetParcelListResponse", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.ParcelOperations")]
    internal partial class GetParcelListResponse1
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DeleteLabelsRequest", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.Legacy.Version20190201.LabelOperations")]
    internal partial class DeleteLabelsRequest
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DeleteLabelsResponse", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.Legacy.Version20190201.LabelOperations")]
    internal partial class DeleteLabelsResponse
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "GetPrintDataRequest", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.Legacy.Version20190201.LabelOperations")]
    internal partial class GetPrintDataRequest
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "GetPrintDataResponse", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.Legacy.Version20190201.LabelOperations")]
    internal partial class GetPrintDataResponse1
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "GetPrintedLabelsRequest", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.Legacy.Version20190201.LabelOperations")]
    internal partial class GetPrintedLabelsRequest
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "GetPrintedLabelsResponse", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.Legacy.Version20190201.LabelOperations")]
    internal partial class GetPrintedLabelsResponse
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "PrepareLabelsRequest", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.Legacy.Version20190201.LabelOperations")]
    internal partial class PrepareLabelsRequest
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "PrepareLabelsResponse", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.Legacy.Version20190201.LabelOperations")]
    internal partial class PrepareLabelsResponse
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "PrintLabelsRequest", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.Legacy.Version20190201.LabelOperations")]
    internal partial class PrintLabelsRequest
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "PrintLabelsResponse", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.Legacy.Version20190201.LabelOperations")]
    internal partial class PrintLabelsResponse
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ModifyCODRequest", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.Legacy.Version20190201.LabelOperations")]
    internal partial class ModifyCODRequest
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ModifyCODResponse", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.Legacy.Version20190201.LabelOperations")]
    internal partial class ModifyCODResponse
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "GetParcelListRequest", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.Legacy.Version20190201.LabelOperations")]
    internal partial class GetParcelListRequest
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "GetParcelListResponse", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.Legacy.Version20190201.LabelOperations")]
    internal partial class GetParcelListResponse
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "GetParcelStatusesRequest", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.Legacy.Version20190201.LabelOperations")]
    internal partial class GetParcelStatusesRequest
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "GetParcelStatusesResponse", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.Legacy.Version20190201.LabelOperations")]
    internal partial class GetParcelStatusResponse
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "GetPrintDataRequest", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.Legacy.Version20210216.LabelOperations")]
    internal partial class GetPrintDataRequest2
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "GetPrintDataResponse", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.Legacy.Version20210216.LabelOperations")]
    internal partial class GetPrintDataResponse
    {
    }
}
