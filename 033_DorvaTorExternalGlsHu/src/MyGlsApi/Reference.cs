using System.Runtime.Serialization;
using System.ServiceModel;
using System.Diagnostics;
using System.CodeDom.Compiler;

namespace DorvaTor.External.GlsHu.MyGlsApi
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    internal class ParcelServiceClient : ClientBase<ParcelService>, ParcelService
    {
        public ParcelServiceClient()
        {
        }

        public ParcelServiceClient(string endpointConfigurationName)
            : base(endpointConfigurationName)
        {
        }

        public ParcelServiceClient(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public ParcelServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public ParcelServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public GetPrintDataResponse GetPrintData_20210216(GetPrintDataRequest2 getPrintDataRequest)
        {
            return base.Channel.GetPrintData_20210216(getPrintDataRequest);
        }

        public System.Threading.Tasks.Task<GetPrintDataResponse> GetPrintData_20210216Async(GetPrintDataRequest2 getPrintDataRequest)
        {
            return Channel.GetPrintData_20210216Async(getPrintDataRequest);
        }

        public DeleteLabelsResponse DeleteLabels_20190201(DeleteLabelsRequest deleteLabelsRequest)
        {
            return base.Channel.DeleteLabels_20190201(deleteLabelsRequest);
        }

        public System.Threading.Tasks.Task<DeleteLabelsResponse> DeleteLabels_20190201Async(DeleteLabelsRequest deleteLabelsRequest)
        {
            return Channel.DeleteLabels_20190201Async(deleteLabelsRequest);
        }

        public GetPrintDataResponse1 GetPrintData_20190201(GetPrintDataRequest getPrintDataRequest)
        {
            return base.Channel.GetPrintData_20190201(getPrintDataRequest);
        }

        public System.Threading.Tasks.Task<GetPrintDataResponse1> GetPrintData_20190201Async(GetPrintDataRequest getPrintDataRequest)
        {
            return Channel.GetPrintData_20190201Async(getPrintDataRequest);
        }

        public GetPrintedLabelsResponse GetPrintedLabels_20190201(GetPrintedLabelsRequest getPrintedLabelsRequest)
        {
            return base.Channel.GetPrintedLabels_20190201(getPrintedLabelsRequest);
        }

        public System.Threading.Tasks.Task<GetPrintedLabelsResponse> GetPrintedLabels_20190201Async(GetPrintedLabelsRequest getPrintedLabelsRequest)
        {
            return Channel.GetPrintedLabels_20190201Async(getPrintedLabelsRequest);
        }

        public PrepareLabelsResponse PrepareLabels_20190201(PrepareLabelsRequest prepareLabelsRequest)
        {
            return base.Channel.PrepareLabels_20190201(prepareLabelsRequest);
        }

        public System.Threading.Tasks.Task<PrepareLabelsResponse> PrepareLabels_20190201Async(PrepareLabelsRequest prepareLabelsRequest)
        {
            return Channel.PrepareLabels_20190201Async(prepareLabelsRequest);
        }

        public PrintLabelsResponse PrintLabels_20190201(PrintLabelsRequest printLabelsRequest)
        {
            return base.Channel.PrintLabels_20190201(printLabelsRequest);
        }

        public System.Threading.Tasks.Task<PrintLabelsResponse> PrintLabels_20190201Async(PrintLabelsRequest printLabelsRequest)
        {
            return Channel.PrintLabels_20190201Async(printLabelsRequest);
        }

        public ModifyCODResponse ModifyCOD_20190201(ModifyCODRequest modifyCODRequest)
        {
            return base.Channel.ModifyCOD_20190201(modifyCODRequest);
        }

        public System.Threading.Tasks.Task<ModifyCODResponse> ModifyCOD_20190201Async(ModifyCODRequest modifyCODRequest)
        {
            return Channel.ModifyCOD_20190201Async(modifyCODRequest);
        }

        public GetParcelListResponse GetParcelList_20190201(GetParcelListRequest getParcelListRequest)
        {
            return base.Channel.GetParcelList_20190201(getParcelListRequest);
        }

        public System.Threading.Tasks.Task<GetParcelListResponse> GetParcelList_20190201Async(GetParcelListRequest getParcelListRequest)
        {
            return Channel.GetParcelList_20190201Async(getParcelListRequest);
        }

        public GetParcelStatusResponse GetParcelStatuses_20190201(GetParcelStatusesRequest getParcelStatusesRequest)
        {
            return base.Channel.GetParcelStatuses_20190201(getParcelStatusesRequest);
        }

        public System.Threading.Tasks.Task<GetParcelStatusResponse> GetParcelStatuses_20190201Async(GetParcelStatusesRequest getParcelStatusesRequest)
        {
            return Channel.GetParcelStatuses_20190201Async(getParcelStatusesRequest);
        }

        public DeleteLabelsResponse1 DeleteLabels(DeleteLabelsRequest1 deleteLabelsRequest)
        {
            return base.Channel.DeleteLabels(deleteLabelsRequest);
        }

        public System.Threading.Tasks.Task<DeleteLabelsResponse1> DeleteLabelsAsync(DeleteLabelsRequest1 deleteLabelsRequest)
        {
            return Channel.DeleteLabelsAsync(deleteLabelsRequest);
        }

        public GetPrintDataResponse2 GetPrintData(GetPrintDataRequest1 getPrintDataRequest)
        {
            return base.Channel.GetPrintData(getPrintDataRequest);
        }

        public System.Threading.Tasks.Task<GetPrintDataResponse2> GetPrintDataAsync(GetPrintDataRequest1 getPrintDataRequest)
        {
            return Channel.GetPrintDataAsync(getPrintDataRequest);
        }

        public GetPrintedLabelsResponse1 GetPrintedLabels(GetPrintedLabelsRequest1 getPrintedLabelsRequest)
        {
            return base.Channel.GetPrintedLabels(getPrintedLabelsRequest);
        }

        public System.Threading.Tasks.Task<GetPrintedLabelsResponse1> GetPrintedLabelsAsync(GetPrintedLabelsRequest1 getPrintedLabelsRequest)
        {
            return Channel.GetPrintedLabelsAsync(getPrintedLabelsRequest);
        }

        public PrepareLabelsResponse1 PrepareLabels(PrepareLabelsRequest1 prepareLabelsRequest)
        {
            return base.Channel.PrepareLabels(prepareLabelsRequest);
        }

        public System.Threading.Tasks.Task<PrepareLabelsResponse1> PrepareLabelsAsync(PrepareLabelsRequest1 prepareLabelsRequest)
        {
            return Channel.PrepareLabelsAsync(prepareLabelsRequest);
        }

        public PrintLabelsResponse1 PrintLabels(PrintLabelsRequest1 printLabelsRequest)
        {
            return base.Channel.PrintLabels(printLabelsRequest);
        }

        public System.Threading.Tasks.Task<PrintLabelsResponse1> PrintLabelsAsync(PrintLabelsRequest1 printLabelsRequest)
        {
            return Channel.PrintLabelsAsync(printLabelsRequest);
        }

        public ModifyCODResponse1 ModifyCOD(ModifyCODRequest1 modifyCODRequest)
        {
            return base.Channel.ModifyCOD(modifyCODRequest);
        }

        public System.Threading.Tasks.Task<ModifyCODResponse1> ModifyCODAsync(ModifyCODRequest1 modifyCODRequest)
        {
            return Channel.ModifyCODAsync(modifyCODRequest);
        }

        public GetParcelListResponse1 GetParcelList(GetParcelListRequest1 getParcelListRequest)
        {
            return base.Channel.GetParcelList(getParcelListRequest);
        }

        public System.Threading.Tasks.Task<GetParcelListResponse1> GetParcelListAsync(GetParcelListRequest1 getParcelListRequest)
        {
            return Channel.GetParcelListAsync(getParcelListRequest);
        }

        public GetParcelStatusResponse1 GetParcelStatuses(GetParcelStatusesRequest1 getParcelStatusesRequest)
        {
            return base.Channel.GetParcelStatuses(getParcelStatusesRequest);
        }

        public System.Threading.Tasks.Task<GetParcelStatusResponse1> GetParcelStatusesAsync(GetParcelStatusesRequest1 getParcelStatusesRequest)
        {
            return Channel.GetParcelStatusesAsync(getParcelStatusesRequest);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "AmountUnit", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.Legacy.Version20190201.LabelOperations")]
    internal enum AmountUnit
    {

        [System.Runtime.Serialization.EnumMember()]
        block = 6,

        [System.Runtime.Serialization.EnumMember()]
        g = 2,

        [System.Runtime.Serialization.EnumMember()]
        kg = 1,

        [System.Runtime.Serialization.EnumMember()]
        l = 3,

        [System.Runtime.Serialization.EnumMember()]
        mg = 8,

        [System.Runtime.Serialization.EnumMember()]
        ml = 4,

        [System.Runtime.Serialization.EnumMember()]
        pcs = 5,

        [System.Runtime.Serialization.EnumMember()]
        roll = 7,

        [System.Runtime.Serialization.EnumMember()]
        sheet = 9,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "AmountUnit", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.LabelOperations")]
    internal enum AmountUnit1
    {

        [System.Runtime.Serialization.EnumMember()]
        block = 6,

        [System.Runtime.Serialization.EnumMember()]
        g = 2,

        [System.Runtime.Serialization.EnumMember()]
        kg = 1,

        [System.Runtime.Serialization.EnumMember()]
        l = 3,

        [System.Runtime.Serialization.EnumMember()]
        mg = 8,

        [System.Runtime.Serialization.EnumMember()]
        ml = 4,

        [System.Runtime.Serialization.EnumMember()]
        pcs = 5,

        [System.Runtime.Serialization.EnumMember()]
        roll = 7,

        [System.Runtime.Serialization.EnumMember()]
        sheet = 9,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "AmountUnit", Namespace = "http://schemas.datacontract.org/2004/07/GLS.MyGLS.ServiceData.APIDTOs.Legacy.Version20210216.LabelOperations")]
    internal enum AmountUnit2
    {

        [System.Runtime.Serialization.EnumMember()]
        block = 6,

        [System.Runtime.Serialization.EnumMember()]
        g = 2,

        [System.Runtime.Serialization.EnumMember()]
        kg = 1,

        [System.Runtime.Serialization.EnumMember()]
        l = 3,

        [System.Runtime.Serialization.EnumMember()]
        mg = 8,

        [System.Runtime.Serialization.EnumMember()]
        ml = 4,

        [System.Runtime.Serialization.EnumMember()]
        pcs = 5,

        [System.Runtime.Serialization.EnumMember()]
        roll = 7,

        [System.Runtime.Serialization.EnumMember()]
        sheet = 9,
    }
}
