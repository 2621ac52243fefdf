namespace DorvaTor.External.Ruch.ApiRuchTest
{
    using System.Data;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Threading.Tasks;

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    internal class WebServicePwRTestSoapClient : ClientBase<WebServicePwRTestSoap>, WebServicePwRTestSoap
    {
        
        public WebServicePwRTestSoapClient()
        {
        }
        
        public WebServicePwRTestSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public WebServicePwRTestSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public WebServicePwRTestSoapClient(string endpointConfigurationName, EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public WebServicePwRTestSoapClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public DataSet GiveMeAllRUCHZipcode(string PartnerID, string PartnerKey)
        {
            return base.Channel.GiveMeAllRUCHZipcode(PartnerID, PartnerKey);
        }
        
        public System.Threading.Tasks.Task<DataSet> GiveMeAllRUCHZipcodeAsync(string PartnerID, string PartnerKey)
        {
            return base.Channel.GiveMeAllRUCHZipcodeAsync(PartnerID, PartnerKey);
        }
        
        public DataSet GiveMeAllRUCHLocation(string PartnerID, string PartnerKey)
        {
            return base.Channel.GiveMeAllRUCHLocation(PartnerID, PartnerKey);
        }
        
        public System.Threading.Tasks.Task<DataSet> GiveMeAllRUCHLocationAsync(string PartnerID, string PartnerKey)
        {
            return base.Channel.GiveMeAllRUCHLocationAsync(PartnerID, PartnerKey);
        }
        
        public DataSet GiveMeAllPSDLocation()
        {
            return base.Channel.GiveMeAllPSDLocation();
        }
        
        public System.Threading.Tasks.Task<DataSet> GiveMeAllPSDLocationAsync()
        {
            return base.Channel.GiveMeAllPSDLocationAsync();
        }
        
        public DataSet GiveMePSDProvince(string Province)
        {
            return base.Channel.GiveMePSDProvince(Province);
        }
        
        public System.Threading.Tasks.Task<DataSet> GiveMePSDProvinceAsync(string Province)
        {
            return base.Channel.GiveMePSDProvinceAsync(Province);
        }
        
        public DataSet GiveMePSDZipcode()
        {
            return base.Channel.GiveMePSDZipcode();
        }
        
        public System.Threading.Tasks.Task<DataSet> GiveMePSDZipcodeAsync()
        {
            return base.Channel.GiveMePSDZipcodeAsync();
        }
        
        public DataSet GiveMeCityPSDLocation(string City)
        {
            return base.Channel.GiveMeCityPSDLocation(City);
        }
        
        public System.Threading.Tasks.Task<DataSet> GiveMeCityPSDLocationAsync(string City)
        {
            return base.Channel.GiveMeCityPSDLocationAsync(City);
        }
        
        public DataSet GiveMePackStatus(string PhoneNumber, string PackCode, string PartnerID, string PartnerKey)
        {
            return base.Channel.GiveMePackStatus(PhoneNumber, PackCode, PartnerID, PartnerKey);
        }
        
        public System.Threading.Tasks.Task<DataSet> GiveMePackStatusAsync(string PhoneNumber, string PackCode, string PartnerID, string PartnerKey)
        {
            return base.Channel.GiveMePackStatusAsync(PhoneNumber, PackCode, PartnerID, PartnerKey);
        }
        
        public DataSet GiveMePackStatusRenamed(string PhoneNumber, string PackCode, string PartnerID, string PartnerKey)
        {
            return base.Channel.GiveMePackStatusRenamed(PhoneNumber, PackCode, PartnerID, PartnerKey);
        }
        
        public System.Threading.Tasks.Task<DataSet> GiveMePackStatusRenamedAsync(string PhoneNumber, string PackCode, string PartnerID, string PartnerKey)
        {
            return base.Channel.GiveMePackStatusRenamedAsync(PhoneNumber, PackCode, PartnerID, PartnerKey);
        }

        public DataSet GenerateBusinessPack(string PartnerID, string PartnerKey, string PhoneNumber, string DestinationCode, 
            string AlternativeDestinationCode, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, 
            string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, 
            string FlatNumber, string City, string PostCode, string SenderEMail, string SenderFirstName, string SenderLastName, 
            string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, 
            string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, 
            string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, 
            string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, 
            string PrintAdress, string ReturnAvailable, string ReturnQuantity)
        {
            return base.Channel.GenerateBusinessPack(PartnerID, PartnerKey, PhoneNumber, DestinationCode, AlternativeDestinationCode, BoxSize, PackValue, 
                CashOnDelivery, AmountCashOnDelivery, Insurance, EMail, FirstName, LastName, CompanyName, StreetName, BuildingNumber, FlatNumber, City, PostCode, 
                SenderEMail, SenderFirstName, SenderLastName, SenderCompanyName, SenderStreetName, SenderBuildingNumber, SenderFlatNumber, SenderCity, 
                SenderPostCode, SenderPhoneNumber, SenderOrders, ReturnDestinationCode, ReturnEMail, ReturnFirstName, ReturnLastName, ReturnCompanyName, 
                ReturnStreetName, ReturnBuildingNumber, ReturnFlatNumber, ReturnCity, ReturnPostCode, ReturnPhoneNumber, ReturnPack, TransferDescription, 
                PrintAdress, ReturnAvailable, ReturnQuantity);
        }

        public Task<DataSet> GenerateBusinessPackAsync(string PartnerID, string PartnerKey, string PhoneNumber, string DestinationCode, 
string AlternativeDestinationCode, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery,
string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber,
string FlatNumber, string City, string PostCode, string SenderEMail, string SenderFirstName, string SenderLastName,
string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity,
string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail,
string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber,
string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription,
string PrintAdress, string ReturnAvailable, string ReturnQuantity)
        {
            return base.Channel.GenerateBusinessPackAsync(PartnerID, PartnerKey, PhoneNumber, DestinationCode, AlternativeDestinationCode, BoxSize, PackValue,
                CashOnDelivery, AmountCashOnDelivery, Insurance, EMail, FirstName, LastName, CompanyName, StreetName, BuildingNumber, FlatNumber, City, PostCode,
                SenderEMail, SenderFirstName, SenderLastName, SenderCompanyName, SenderStreetName, SenderBuildingNumber, SenderFlatNumber, SenderCity,
                SenderPostCode, SenderPhoneNumber, SenderOrders, ReturnDestinationCode, ReturnEMail, ReturnFirstName, ReturnLastName, ReturnCompanyName,
                ReturnStreetName, ReturnBuildingNumber, ReturnFlatNumber, ReturnCity, ReturnPostCode, ReturnPhoneNumber, ReturnPack, TransferDescription,
                PrintAdress, ReturnAvailable, ReturnQuantity);
        }
        
        public DataSet GenerateBusinessPackTwo(string PartnerID, string PartnerKey, string PhoneNumber, string DestinationCode, string AlternativeDestinationCode, 
        string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, 
        string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string SenderEMail, string SenderFirstName, 
        string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, 
        string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, 
        string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, 
        string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity, 
        string AutoDestinationChange, string ConfirmTermsOfUse, string ConfirmMarketing, string CofirmMailing)
        {
            return base.Channel.GenerateBusinessPackTwo(PartnerID, PartnerKey, PhoneNumber, DestinationCode, AlternativeDestinationCode, BoxSize, PackValue, 
                CashOnDelivery, AmountCashOnDelivery, Insurance, EMail, FirstName, LastName, CompanyName, StreetName, BuildingNumber, FlatNumber, City, PostCode, 
                SenderEMail, SenderFirstName, SenderLastName, SenderCompanyName, SenderStreetName, SenderBuildingNumber, SenderFlatNumber, SenderCity, 
                SenderPostCode, SenderPhoneNumber, SenderOrders, ReturnDestinationCode, ReturnEMail, ReturnFirstName, ReturnLastName, ReturnCompanyName, 
                ReturnStreetName, ReturnBuildingNumber, ReturnFlatNumber, ReturnCity, ReturnPostCode, ReturnPhoneNumber, ReturnPack, TransferDescription, 
                    PrintAdress, ReturnAvailable, ReturnQuantity, AutoDestinationChange, ConfirmTermsOfUse, ConfirmMarketing, CofirmMailing);
        }

        public Task<DataSet> GenerateBusinessPackTwoAsync(string PartnerID, string PartnerKey, string PhoneNumber, string DestinationCode, string AlternativeDestinationCode,
string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName,
string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string SenderEMail, string SenderFirstName,
string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity,
string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName,
string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity,
string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity,
string AutoDestinationChange, string ConfirmTermsOfUse, string ConfirmMarketing, string CofirmMailing)
        {
            return base.Channel.GenerateBusinessPackTwoAsync(PartnerID, PartnerKey, PhoneNumber, DestinationCode, AlternativeDestinationCode, BoxSize, PackValue,
                CashOnDelivery, AmountCashOnDelivery, Insurance, EMail, FirstName, LastName, CompanyName, StreetName, BuildingNumber, FlatNumber, City, PostCode,
                SenderEMail, SenderFirstName, SenderLastName, SenderCompanyName, SenderStreetName, SenderBuildingNumber, SenderFlatNumber, SenderCity,
                SenderPostCode, SenderPhoneNumber, SenderOrders, ReturnDestinationCode, ReturnEMail, ReturnFirstName, ReturnLastName, ReturnCompanyName,
                ReturnStreetName, ReturnBuildingNumber, ReturnFlatNumber, ReturnCity, ReturnPostCode, ReturnPhoneNumber, ReturnPack, TransferDescription,
                PrintAdress, ReturnAvailable, ReturnQuantity, AutoDestinationChange, ConfirmTermsOfUse, ConfirmMarketing, CofirmMailing);
        }

        public DataSet PutCustomerPackCanceled(string PackCode, string PartnerID, string PartnerKey)
        {
            return base.Channel.PutCustomerPackCanceled(PackCode, PartnerID, PartnerKey);
        }
        
        public Task<DataSet> PutCustomerPackCanceledAsync(string PackCode, string PartnerID, string PartnerKey)
        {
            return base.Channel.PutCustomerPackCanceledAsync(PackCode, PartnerID, PartnerKey);
        }

        public DataSet PutCustomerPack(string PartnerID, string PartnerKey, string PackCode, string PhoneNumber, string DestinationCode, string AlternativeDestinationCode, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity)
        {
            return base.Channel.PutCustomerPack(PartnerID, PartnerKey, PackCode, PhoneNumber, DestinationCode, AlternativeDestinationCode, BoxSize, PackValue, CashOnDelivery, AmountCashOnDelivery, Insurance, EMail, FirstName, LastName, CompanyName, StreetName, BuildingNumber, FlatNumber, City, PostCode, SenderEMail, SenderFirstName, SenderLastName, SenderCompanyName, SenderStreetName, SenderBuildingNumber, SenderFlatNumber, SenderCity, SenderPostCode, SenderPhoneNumber, SenderOrders, ReturnDestinationCode, ReturnEMail, ReturnFirstName, ReturnLastName, ReturnCompanyName, ReturnStreetName, ReturnBuildingNumber, ReturnFlatNumber, ReturnCity, ReturnPostCode, ReturnPhoneNumber, ReturnPack, TransferDescription, PrintAdress, ReturnAvailable, ReturnQuantity);
        }
        
        public Task<DataSet> PutCustomerPackAsync(string PartnerID, string PartnerKey, string PackCode, string PhoneNumber, string DestinationCode, string AlternativeDestinationCode, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity)
        {
            return base.Channel.PutCustomerPackAsync(PartnerID, PartnerKey, PackCode, PhoneNumber, DestinationCode, AlternativeDestinationCode, BoxSize, PackValue, CashOnDelivery, AmountCashOnDelivery, Insurance, EMail, FirstName, LastName, CompanyName, StreetName, BuildingNumber, FlatNumber, City, PostCode, SenderEMail, SenderFirstName, SenderLastName, SenderCompanyName, SenderStreetName, SenderBuildingNumber, SenderFlatNumber, SenderCity, SenderPostCode, SenderPhoneNumber, SenderOrders, ReturnDestinationCode, ReturnEMail, ReturnFirstName, ReturnLastName, ReturnCompanyName, ReturnStreetName, ReturnBuildingNumber, ReturnFlatNumber, ReturnCity, ReturnPostCode, ReturnPhoneNumber, ReturnPack, TransferDescription, PrintAdress, ReturnAvailable, ReturnQuantity);
        }
        
        public DataSet PutCustomerPackTwo(string PartnerID, string PartnerKey, string PackCode, 
string PhoneNumber, string DestinationCode, string AlternativeDestinationCode, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance,
string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, 
        string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity, 
string AutoDestinationChange, string ConfirmTermsOfUse, string ConfirmMarketing, string CofirmMailing)
        {
            return base.Channel.PutCustomerPackTwo(PartnerID, PartnerKey, PackCode, PhoneNumber, DestinationCode,
                AlternativeDestinationCode, BoxSize, PackValue, CashOnDelivery, AmountCashOnDelivery, Insurance, EMail, FirstName, LastName, CompanyName, StreetName, BuildingNumber, FlatNumber, City, PostCode,
                SenderEMail, SenderFirstName, SenderLastName, SenderCompanyName, SenderStreetName, SenderBuildingNumber, SenderFlatNumber, SenderCity, SenderPostCode, SenderPhoneNumber, SenderOrders, ReturnDestinationCode, ReturnEMail, ReturnFirstName, ReturnLastName,
                ReturnCompanyName, ReturnStreetName, ReturnBuildingNumber, ReturnFlatNumber, ReturnCity, ReturnPostCode, ReturnPhoneNumber, ReturnPack, TransferDescription, PrintAdress, ReturnAvailable, ReturnQuantity,
                AutoDestinationChange, ConfirmTermsOfUse, ConfirmMarketing, CofirmMailing);
        }
        
        public Task<DataSet> PutCustomerPackTwoAsync(string PartnerID, string PartnerKey, string PackCode,
string PhoneNumber, string DestinationCode, string AlternativeDestinationCode, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance,
string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode,
        string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity,
string AutoDestinationChange, string ConfirmTermsOfUse, string ConfirmMarketing, string CofirmMailing)
        {
            return base.Channel.PutCustomerPackTwoAsync(PartnerID, PartnerKey, PackCode, PhoneNumber, DestinationCode,
                AlternativeDestinationCode, BoxSize, PackValue, CashOnDelivery, AmountCashOnDelivery, Insurance, EMail, FirstName, LastName, CompanyName, StreetName, BuildingNumber, FlatNumber, City, PostCode,
                SenderEMail, SenderFirstName, SenderLastName, SenderCompanyName, SenderStreetName, SenderBuildingNumber, SenderFlatNumber, SenderCity, SenderPostCode, SenderPhoneNumber, SenderOrders, ReturnDestinationCode, ReturnEMail, ReturnFirstName, ReturnLastName,
                ReturnCompanyName, ReturnStreetName, ReturnBuildingNumber, ReturnFlatNumber, ReturnCity, ReturnPostCode, ReturnPhoneNumber, ReturnPack, TransferDescription, PrintAdress, ReturnAvailable, ReturnQuantity,
                AutoDestinationChange, ConfirmTermsOfUse, ConfirmMarketing, CofirmMailing);
        }
        
        public DataSet GenerateNumberWaybills(string PartnerID, string PartnerKey, string NumberOfWaybills)
        {
            return base.Channel.GenerateNumberWaybills(PartnerID, PartnerKey, NumberOfWaybills);
        }
        
        public Task<DataSet> GenerateNumberWaybillsAsync(string PartnerID, string PartnerKey, string NumberOfWaybills)
        {
            return base.Channel.GenerateNumberWaybillsAsync(PartnerID, PartnerKey, NumberOfWaybills);
        }
        
        public DataSet CreateCustomer(string PartnerID, string PartnerKey, string Nip, string City, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string PostCode, string PhoneNumber, string EMail)
        {
            return base.Channel.CreateCustomer(PartnerID, PartnerKey, Nip, City, FirstName, LastName, CompanyName, StreetName, BuildingNumber, PostCode, PhoneNumber, EMail);
        }
        
        public Task<DataSet> CreateCustomerAsync(string PartnerID, string PartnerKey, string Nip, string City, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string PostCode, string PhoneNumber, string EMail)
        {
            return base.Channel.CreateCustomerAsync(PartnerID, PartnerKey, Nip, City, FirstName, LastName, CompanyName, StreetName, BuildingNumber, PostCode, PhoneNumber, EMail);
        }
        
        public DataSet GivePaymentType(string PartnerID, string PartnerKey)
        {
            return base.Channel.GivePaymentType(PartnerID, PartnerKey);
        }
        
        public Task<DataSet> GivePaymentTypeAsync(string PartnerID, string PartnerKey)
        {
            return base.Channel.GivePaymentTypeAsync(PartnerID, PartnerKey);
        }
        
        public DataSet GivePartnerStatus(string PartnerID, string PartnerKey)
        {
            return base.Channel.GivePartnerStatus(PartnerID, PartnerKey);
        }
        
        public Task<DataSet> GivePartnerStatusAsync(string PartnerID, string PartnerKey)
        {
            return base.Channel.GivePartnerStatusAsync(PartnerID, PartnerKey);
        }
        
        public DataSet GivePartnerStatusTwo(string PartnerID, string PartnerKey)
        {
            return base.Channel.GivePartnerStatusTwo(PartnerID, PartnerKey);
        }
        
        public Task<DataSet> GivePartnerStatusTwoAsync(string PartnerID, string PartnerKey)
        {
            return base.Channel.GivePartnerStatusTwoAsync(PartnerID, PartnerKey);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GenerateLabelBusinessPackListResponse WebServicePwRTestSoap.GenerateLabelBusinessPackList(GenerateLabelBusinessPackListRequest request)
        {
            return base.Channel.GenerateLabelBusinessPackList(request);
        }
        
        public DataSet GenerateLabelBusinessPackList(string PartnerID, string PartnerKey, FormatPliku Format, BusinessPack[] BusinessPackList, out byte[] LabelData)
        {
            GenerateLabelBusinessPackListRequest inValue = new GenerateLabelBusinessPackListRequest();
            inValue.PartnerID = PartnerID;
            inValue.PartnerKey = PartnerKey;
            inValue.Format = Format;
            inValue.BusinessPackList = BusinessPackList;
            GenerateLabelBusinessPackListResponse retVal = ((WebServicePwRTestSoap)(this)).GenerateLabelBusinessPackList(inValue);
            LabelData = retVal.LabelData;
            return retVal.GenerateLabelBusinessPackListResult;
        }
        
        public Task<GenerateLabelBusinessPackListResponse> GenerateLabelBusinessPackListAsync(GenerateLabelBusinessPackListRequest request)
        {
            return base.Channel.GenerateLabelBusinessPackListAsync(request);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GenerateLabelBusinessPackListTwoResponse WebServicePwRTestSoap.GenerateLabelBusinessPackListTwo(GenerateLabelBusinessPackListTwoRequest request)
        {
            return base.Channel.GenerateLabelBusinessPackListTwo(request);
        }
        
        public DataSet GenerateLabelBusinessPackListTwo(string PartnerID, string PartnerKey, string AutoDestinationChange, FormatPliku3 Format, BusinessPack[] BusinessPackList, out byte[] LabelData)
        {
            GenerateLabelBusinessPackListTwoRequest inValue = new GenerateLabelBusinessPackListTwoRequest();
            inValue.PartnerID = PartnerID;
            inValue.PartnerKey = PartnerKey;
            inValue.AutoDestinationChange = AutoDestinationChange;
            inValue.Format = Format;
            inValue.BusinessPackList = BusinessPackList;
            GenerateLabelBusinessPackListTwoResponse retVal = ((WebServicePwRTestSoap)(this)).GenerateLabelBusinessPackListTwo(inValue);
            LabelData = retVal.LabelData;
            return retVal.GenerateLabelBusinessPackListTwoResult;
        }
        
        public Task<GenerateLabelBusinessPackListTwoResponse> GenerateLabelBusinessPackListTwoAsync(GenerateLabelBusinessPackListTwoRequest request)
        {
            return base.Channel.GenerateLabelBusinessPackListTwoAsync(request);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GenerateLabelBusinessPackListThreeResponse WebServicePwRTestSoap.GenerateLabelBusinessPackListThree(GenerateLabelBusinessPackListThreeRequest request)
        {
            return base.Channel.GenerateLabelBusinessPackListThree(request);
        }
        
        public DataSet GenerateLabelBusinessPackListThree(string PartnerID, string PartnerKey, string AutoDestinationChange, FormatPliku3 Format, BusinessPack[] BusinessPackList, out byte[] LabelData)
        {
            GenerateLabelBusinessPackListThreeRequest inValue = new GenerateLabelBusinessPackListThreeRequest();
            inValue.PartnerID = PartnerID;
            inValue.PartnerKey = PartnerKey;
            inValue.AutoDestinationChange = AutoDestinationChange;
            inValue.Format = Format;
            inValue.BusinessPackList = BusinessPackList;
            GenerateLabelBusinessPackListThreeResponse retVal = ((WebServicePwRTestSoap)(this)).GenerateLabelBusinessPackListThree(inValue);
            LabelData = retVal.LabelData;
            return retVal.GenerateLabelBusinessPackListThreeResult;
        }
        
        public Task<GenerateLabelBusinessPackListThreeResponse> GenerateLabelBusinessPackListThreeAsync(GenerateLabelBusinessPackListThreeRequest request)
        {
            return base.Channel.GenerateLabelBusinessPackListThreeAsync(request);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GenerateLabelBusinessPackResponse WebServicePwRTestSoap.GenerateLabelBusinessPack(GenerateLabelBusinessPackRequest request)
        {
            return base.Channel.GenerateLabelBusinessPack(request);
        }

        public DataSet GenerateLabelBusinessPack(string PartnerID, string PartnerKey, string DestinationCode, string AlternativeDestinationCode,
    string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName,
    string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode,
    string PhoneNumber, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName,
    string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders,
    string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName,
    string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack,
    string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity, string PrintType, out byte[] LabelData)
        {
            GenerateLabelBusinessPackRequest inValue = new GenerateLabelBusinessPackRequest();
            inValue.PartnerID = PartnerID;
            inValue.PartnerKey = PartnerKey;
            inValue.DestinationCode = DestinationCode;
            inValue.AlternativeDestinationCode = AlternativeDestinationCode;
            inValue.BoxSize = BoxSize;
            inValue.PackValue = PackValue;
            inValue.CashOnDelivery = CashOnDelivery;
            inValue.AmountCashOnDelivery = AmountCashOnDelivery;
            inValue.Insurance = Insurance;
            inValue.EMail = EMail;
            inValue.FirstName = FirstName;
            inValue.LastName = LastName;
            inValue.CompanyName = CompanyName;
            inValue.StreetName = StreetName;
            inValue.BuildingNumber = BuildingNumber;
            inValue.FlatNumber = FlatNumber;
            inValue.City = City;
            inValue.PostCode = PostCode;
            inValue.PhoneNumber = PhoneNumber;
            inValue.SenderEMail = SenderEMail;
            inValue.SenderFirstName = SenderFirstName;
            inValue.SenderLastName = SenderLastName;
            inValue.SenderCompanyName = SenderCompanyName;
            inValue.SenderStreetName = SenderStreetName;
            inValue.SenderBuildingNumber = SenderBuildingNumber;
            inValue.SenderFlatNumber = SenderFlatNumber;
            inValue.SenderCity = SenderCity;
            inValue.SenderPostCode = SenderPostCode;
            inValue.SenderPhoneNumber = SenderPhoneNumber;
            inValue.SenderOrders = SenderOrders;
            inValue.ReturnDestinationCode = ReturnDestinationCode;
            inValue.ReturnEMail = ReturnEMail;
            inValue.ReturnFirstName = ReturnFirstName;
            inValue.ReturnLastName = ReturnLastName;
            inValue.ReturnCompanyName = ReturnCompanyName;
            inValue.ReturnStreetName = ReturnStreetName;
            inValue.ReturnBuildingNumber = ReturnBuildingNumber;
            inValue.ReturnFlatNumber = ReturnFlatNumber;
            inValue.ReturnCity = ReturnCity;
            inValue.ReturnPostCode = ReturnPostCode;
            inValue.ReturnPhoneNumber = ReturnPhoneNumber;
            inValue.ReturnPack = ReturnPack;
            inValue.TransferDescription = TransferDescription;
            inValue.PrintAdress = PrintAdress;
            inValue.ReturnAvailable = ReturnAvailable;
            inValue.ReturnQuantity = ReturnQuantity;
            inValue.PrintType = PrintType;
            GenerateLabelBusinessPackResponse retVal = ((WebServicePwRTestSoap)(this)).GenerateLabelBusinessPack(inValue);
            LabelData = retVal.LabelData;
            return retVal.GenerateLabelBusinessPackResult;
        }
        
        public Task<GenerateLabelBusinessPackResponse> GenerateLabelBusinessPackAsync(GenerateLabelBusinessPackRequest request)
        {
            return base.Channel.GenerateLabelBusinessPackAsync(request);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GenerateLabelBusinessPackTwoResponse WebServicePwRTestSoap.GenerateLabelBusinessPackTwo(GenerateLabelBusinessPackTwoRequest request)
        {
            return base.Channel.GenerateLabelBusinessPackTwo(request);
        }
        
        public DataSet GenerateLabelBusinessPackTwo(string PartnerID, 
        string PartnerKey, string DestinationCode, 
string AlternativeDestinationCode, string BoxSize, 
        string PackValue, string CashOnDelivery, 
        string AmountCashOnDelivery, string Insurance, 
        string EMail, string FirstName, 
        string LastName, string CompanyName, 
        string StreetName, string BuildingNumber, 
        string FlatNumber, string City, 
        string PostCode, string PhoneNumber, 
        string SenderEMail, string SenderFirstName, 
        string SenderLastName, string SenderCompanyName, 
        string SenderStreetName, string SenderBuildingNumber, 
        string SenderFlatNumber, string SenderCity, 
        string SenderPostCode, string SenderPhoneNumber, 
        string SenderOrders, string ReturnDestinationCode, 
        string ReturnEMail, string ReturnFirstName, 
string ReturnLastName, string ReturnCompanyName, 
string ReturnStreetName, string ReturnBuildingNumber, 
        string ReturnFlatNumber, string ReturnCity, 
        string ReturnPostCode, string ReturnPhoneNumber, 
        string ReturnPack, 
string TransferDescription, string PrintAdress, 
        string ReturnAvailable, string ReturnQuantity, 
        string PrintType, 
        string AutoDestinationChange, 
        string ConfirmTermsOfUse, 
        string ConfirmMarketing, 
        string CofirmMailing, out byte[] LabelData)
        {
            GenerateLabelBusinessPackTwoRequest inValue = new GenerateLabelBusinessPackTwoRequest();
            inValue.PartnerID = PartnerID;
            inValue.PartnerKey = PartnerKey;
            inValue.DestinationCode = DestinationCode;
            inValue.AlternativeDestinationCode = AlternativeDestinationCode;
            inValue.BoxSize = BoxSize;
            inValue.PackValue = PackValue;
            inValue.CashOnDelivery = CashOnDelivery;
            inValue.AmountCashOnDelivery = AmountCashOnDelivery;
            inValue.Insurance = Insurance;
            inValue.EMail = EMail;
            inValue.FirstName = FirstName;
            inValue.LastName = LastName;
            inValue.CompanyName = CompanyName;
            inValue.StreetName = StreetName;
            inValue.BuildingNumber = BuildingNumber;
            inValue.FlatNumber = FlatNumber;
            inValue.City = City;
            inValue.PostCode = PostCode;
            inValue.PhoneNumber = PhoneNumber;
            inValue.SenderEMail = SenderEMail;
            inValue.SenderFirstName = SenderFirstName;
            inValue.SenderLastName = SenderLastName;
            inValue.SenderCompanyName = SenderCompanyName;
            inValue.SenderStreetName = SenderStreetName;
            inValue.SenderBuildingNumber = SenderBuildingNumber;
            inValue.SenderFlatNumber = SenderFlatNumber;
            inValue.SenderCity = SenderCity;
            inValue.SenderPostCode = SenderPostCode;
            inValue.SenderPhoneNumber = SenderPhoneNumber;
            inValue.SenderOrders = SenderOrders;
            inValue.ReturnDestinationCode = ReturnDestinationCode;
            inValue.ReturnEMail = ReturnEMail;
            inValue.ReturnFirstName = ReturnFirstName;
            inValue.ReturnLastName = ReturnLastName;
            inValue.ReturnCompanyName = ReturnCompanyName;
            inValue.ReturnStreetName = ReturnStreetName;
            inValue.ReturnBuildingNumber = ReturnBuildingNumber;
            inValue.ReturnFlatNumber = ReturnFlatNumber;
            inValue.ReturnCity = ReturnCity;
            inValue.ReturnPostCode = ReturnPostCode;
            inValue.ReturnPhoneNumber = ReturnPhoneNumber;
            inValue.ReturnPack = ReturnPack;
            inValue.TransferDescription = TransferDescription;
            inValue.PrintAdress = PrintAdress;
            inValue.ReturnAvailable = ReturnAvailable;
            inValue.ReturnQuantity = ReturnQuantity;
            inValue.PrintType = PrintType;
            inValue.AutoDestinationChange = AutoDestinationChange;
            inValue.ConfirmTermsOfUse = ConfirmTermsOfUse;
            inValue.ConfirmMarketing = ConfirmMarketing;
            inValue.CofirmMailing = CofirmMailing;
            GenerateLabelBusinessPackTwoResponse retVal = ((WebServicePwRTestSoap)(this)).GenerateLabelBusinessPackTwo(inValue);
            LabelData = retVal.LabelData;
            return retVal.GenerateLabelBusinessPackTwoResult;
        }
        
        public Task<GenerateLabelBusinessPackTwoResponse> GenerateLabelBusinessPackTwoAsync(GenerateLabelBusinessPackTwoRequest request)
        {
            return base.Channel.GenerateLabelBusinessPackTwoAsync(request);
        }
        
        public DataSet GetGeneratedParcels(string PartnerID, string PartnerKey, System.DateTime dateFrom, System.DateTime dateTo)
        {
            return base.Channel.GetGeneratedParcels(PartnerID, PartnerKey, dateFrom, dateTo);
        }
        
        public Task<DataSet> GetGeneratedParcelsAsync(string PartnerID, string PartnerKey, System.DateTime dateFrom, System.DateTime dateTo)
        {
            return base.Channel.GetGeneratedParcelsAsync(PartnerID, PartnerKey, dateFrom, dateTo);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GenerateProtocolResponse WebServicePwRTestSoap.GenerateProtocol(GenerateProtocolRequest request)
        {
            return base.Channel.GenerateProtocol(request);
        }
        
        public DataSet GenerateProtocol(string PartnerID, string PartnerKey, ulong[] parcels, out byte[] LabelData)
        {
            GenerateProtocolRequest inValue = new GenerateProtocolRequest();
            inValue.PartnerID = PartnerID;
            inValue.PartnerKey = PartnerKey;
            inValue.parcels = parcels;
            GenerateProtocolResponse retVal = ((WebServicePwRTestSoap)(this)).GenerateProtocol(inValue);
            LabelData = retVal.LabelData;
            return retVal.GenerateProtocolResult;
        }

        public Task<GenerateProtocolResponse> GenerateProtocolAsync(GenerateProtocolRequest request)
        {
            return base.Channel.GenerateProtocolAsync(request);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        LabelPrintDuplicateListResponse WebServicePwRTestSoap.LabelPrintDuplicateList(LabelPrintDuplicateListRequest request)
        {
            return base.Channel.LabelPrintDuplicateList(request);
        }
        
        public DataSet LabelPrintDuplicateList(string PartnerID, string PartnerKey, FormatPliku Format, string[] PackCodeList, out byte[] LabelData)
        {
            LabelPrintDuplicateListRequest inValue = new LabelPrintDuplicateListRequest();
            inValue.PartnerID = PartnerID;
            inValue.PartnerKey = PartnerKey;
            inValue.Format = Format;
            inValue.PackCodeList = PackCodeList;
            LabelPrintDuplicateListResponse retVal = ((WebServicePwRTestSoap)(this)).LabelPrintDuplicateList(inValue);
            LabelData = retVal.LabelData;
            return retVal.LabelPrintDuplicateListResult;
        }
        
        public Task<LabelPrintDuplicateListResponse> LabelPrintDuplicateListAsync(LabelPrintDuplicateListRequest request)
        {
            return base.Channel.LabelPrintDuplicateListAsync(request);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        LabelPrintDuplicateListTwoResponse WebServicePwRTestSoap.LabelPrintDuplicateListTwo(LabelPrintDuplicateListTwoRequest request)
        {
            return base.Channel.LabelPrintDuplicateListTwo(request);
        }
        
        public DataSet LabelPrintDuplicateListTwo(string PartnerID, string PartnerKey, FormatPliku3 Format, string[] PackCodeList, out byte[] LabelData)
        {
            LabelPrintDuplicateListTwoRequest inValue = new LabelPrintDuplicateListTwoRequest();
            inValue.PartnerID = PartnerID;
            inValue.PartnerKey = PartnerKey;
            inValue.Format = Format;
            inValue.PackCodeList = PackCodeList;
            LabelPrintDuplicateListTwoResponse retVal = ((WebServicePwRTestSoap)(this)).LabelPrintDuplicateListTwo(inValue);
            LabelData = retVal.LabelData;
            return retVal.LabelPrintDuplicateListTwoResult;
        }
        
        public Task<LabelPrintDuplicateListTwoResponse> LabelPrintDuplicateListTwoAsync(LabelPrintDuplicateListTwoRequest request)
        {
            return base.Channel.LabelPrintDuplicateListTwoAsync(request);
        }

        public LabelBundle LabelPrintDuplicate(string PartnerID, string PartnerKey, string PackCode)
        {
            return base.Channel.LabelPrintDuplicate(PartnerID, PartnerKey, PackCode);
        }

        public Task<LabelBundle> LabelPrintDuplicateAsync(string PartnerID, string PartnerKey, string PackCode)
        {
            return base.Channel.LabelPrintDuplicateAsync(PartnerID, PartnerKey, PackCode);
        }

        public LabelBundle LabelPrintDuplicateTwo(string PartnerID, string PartnerKey, string PackCode, FormatPliku3 Format)
        {
            return base.Channel.LabelPrintDuplicateTwo(PartnerID, PartnerKey, PackCode, Format);
        }

        public Task<LabelBundle> LabelPrintDuplicateTwoAsync(string PartnerID, string PartnerKey, string PackCode, FormatPliku3 Format)
        {
            return base.Channel.LabelPrintDuplicateTwoAsync(PartnerID, PartnerKey, PackCode, Format);
        }
        
        public DataSet GenerateShippingCode(string PartnerID, string PartnerKey, string PhoneNumber, string DestinationCode, string AlternativeDestinationCode, 
string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, 
string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string SenderEMail, string SenderFirstName, 
string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, 
string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, 
string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, 
string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity, 
        string AutoDestinationChange, string ConfirmTermsOfUse, string ConfirmMarketing, string CofirmMailing)
        {
            return base.Channel.GenerateShippingCode(PartnerID, PartnerKey, PhoneNumber, DestinationCode, 
            AlternativeDestinationCode, BoxSize, PackValue, 
            CashOnDelivery, AmountCashOnDelivery, Insurance, EMail, FirstName, LastName, CompanyName, 
            StreetName, BuildingNumber, FlatNumber, City, PostCode, SenderEMail, SenderFirstName, 
            SenderLastName, SenderCompanyName, SenderStreetName, SenderBuildingNumber, SenderFlatNumber, SenderCity, 
            SenderPostCode, SenderPhoneNumber, SenderOrders, ReturnDestinationCode, ReturnEMail, ReturnFirstName, 
            ReturnLastName, ReturnCompanyName, ReturnStreetName, ReturnBuildingNumber, ReturnFlatNumber, ReturnCity, 
            ReturnPostCode, ReturnPhoneNumber, ReturnPack, TransferDescription, PrintAdress, ReturnAvailable, ReturnQuantity, 
                    AutoDestinationChange, ConfirmTermsOfUse, ConfirmMarketing, CofirmMailing);
        }
        
        public Task<DataSet> GenerateShippingCodeAsync(string PartnerID, string PartnerKey, string PhoneNumber, string DestinationCode, string AlternativeDestinationCode, 
string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, 
string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string SenderEMail, string SenderFirstName, 
string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, 
string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, 
string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, 
string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity, 
string AutoDestinationChange, string ConfirmTermsOfUse, string ConfirmMarketing, string CofirmMailing)
        {
            return base.Channel.GenerateShippingCodeAsync(PartnerID, PartnerKey, PhoneNumber, DestinationCode, 
            AlternativeDestinationCode, BoxSize, PackValue, 
            CashOnDelivery, AmountCashOnDelivery, Insurance, EMail, FirstName, LastName, CompanyName, 
            StreetName, BuildingNumber, FlatNumber, City, PostCode, SenderEMail, SenderFirstName, 
            SenderLastName, SenderCompanyName, SenderStreetName, SenderBuildingNumber, SenderFlatNumber, SenderCity, 
            SenderPostCode, SenderPhoneNumber, SenderOrders, ReturnDestinationCode, ReturnEMail, ReturnFirstName, 
            ReturnLastName, ReturnCompanyName, ReturnStreetName, ReturnBuildingNumber, ReturnFlatNumber, ReturnCity, 
            ReturnPostCode, ReturnPhoneNumber, ReturnPack, TransferDescription, PrintAdress, ReturnAvailable, ReturnQuantity, 
                    AutoDestinationChange, ConfirmTermsOfUse, ConfirmMarketing, CofirmMailing);
        }
        
        public DataSet GiveShippingCodeStatus(string PartnerID, string PartnerKey, string[] Codes)
        {
            return base.Channel.GiveShippingCodeStatus(PartnerID, PartnerKey, Codes);
        }
        
        public Task<DataSet> GiveShippingCodeStatusAsync(string PartnerID, string PartnerKey, string[] Codes)
        {
            return base.Channel.GiveShippingCodeStatusAsync(PartnerID, PartnerKey, Codes);
        }
        
        public DataSet GenerateShippingCodeRuch2Home(string PartnerID, string PartnerKey, string PhoneNumber, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity, string ConfirmTermsOfUse, string ConfirmMarketing, string ConfirmMailing)
        {
            return base.Channel.GenerateShippingCodeRuch2Home(PartnerID, PartnerKey, PhoneNumber, BoxSize, PackValue, CashOnDelivery, AmountCashOnDelivery, Insurance, EMail, FirstName, LastName, CompanyName, StreetName, BuildingNumber, FlatNumber, City, PostCode, SenderEMail, SenderFirstName, SenderLastName, SenderCompanyName, SenderStreetName, SenderBuildingNumber, SenderFlatNumber, SenderCity, SenderPostCode, SenderPhoneNumber, SenderOrders, ReturnDestinationCode, ReturnEMail, ReturnFirstName, ReturnLastName, ReturnCompanyName, ReturnStreetName, ReturnBuildingNumber, ReturnFlatNumber, ReturnCity, ReturnPostCode, ReturnPhoneNumber, ReturnPack, TransferDescription, PrintAdress, ReturnAvailable, ReturnQuantity, ConfirmTermsOfUse, ConfirmMarketing, ConfirmMailing);
        }
        
        public Task<DataSet> GenerateShippingCodeRuch2HomeAsync(string PartnerID, string PartnerKey, string PhoneNumber, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity, string ConfirmTermsOfUse, string ConfirmMarketing, string ConfirmMailing)
        {
            return base.Channel.GenerateShippingCodeRuch2HomeAsync(PartnerID, PartnerKey, PhoneNumber, BoxSize, PackValue, CashOnDelivery, AmountCashOnDelivery, Insurance, EMail, FirstName, LastName, CompanyName, StreetName, BuildingNumber, FlatNumber, City, PostCode, SenderEMail, SenderFirstName, SenderLastName, SenderCompanyName, SenderStreetName, SenderBuildingNumber, SenderFlatNumber, SenderCity, SenderPostCode, SenderPhoneNumber, SenderOrders, ReturnDestinationCode, ReturnEMail, ReturnFirstName, ReturnLastName, ReturnCompanyName, ReturnStreetName, ReturnBuildingNumber, ReturnFlatNumber, ReturnCity, ReturnPostCode, ReturnPhoneNumber, ReturnPack, TransferDescription, PrintAdress, ReturnAvailable, ReturnQuantity, ConfirmTermsOfUse, ConfirmMarketing, ConfirmMailing);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GenerateLabelBusinessPackRuch2HomeResponse WebServicePwRTestSoap.GenerateLabelBusinessPackRuch2Home(GenerateLabelBusinessPackRuch2HomeRequest request)
        {
            return base.Channel.GenerateLabelBusinessPackRuch2Home(request);
        }
        
        public DataSet GenerateLabelBusinessPackRuch2Home(string PartnerID, string PartnerKey, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string PhoneNumber, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity, string ConfirmTermsOfUse, string ConfirmMarketing, string ConfirmMailing, out byte[] LabelData)
        {
            GenerateLabelBusinessPackRuch2HomeRequest inValue = new GenerateLabelBusinessPackRuch2HomeRequest();
            inValue.PartnerID = PartnerID;
            inValue.PartnerKey = PartnerKey;
            inValue.BoxSize = BoxSize;
            inValue.PackValue = PackValue;
            inValue.CashOnDelivery = CashOnDelivery;
            inValue.AmountCashOnDelivery = AmountCashOnDelivery;
            inValue.Insurance = Insurance;
            inValue.EMail = EMail;
            inValue.FirstName = FirstName;
            inValue.LastName = LastName;
            inValue.CompanyName = CompanyName;
            inValue.StreetName = StreetName;
            inValue.BuildingNumber = BuildingNumber;
            inValue.FlatNumber = FlatNumber;
            inValue.City = City;
            inValue.PostCode = PostCode;
            inValue.PhoneNumber = PhoneNumber;
            inValue.SenderEMail = SenderEMail;
            inValue.SenderFirstName = SenderFirstName;
            inValue.SenderLastName = SenderLastName;
            inValue.SenderCompanyName = SenderCompanyName;
            inValue.SenderStreetName = SenderStreetName;
            inValue.SenderBuildingNumber = SenderBuildingNumber;
            inValue.SenderFlatNumber = SenderFlatNumber;
            inValue.SenderCity = SenderCity;
            inValue.SenderPostCode = SenderPostCode;
            inValue.SenderPhoneNumber = SenderPhoneNumber;
            inValue.SenderOrders = SenderOrders;
            inValue.ReturnDestinationCode = ReturnDestinationCode;
            inValue.ReturnEMail = ReturnEMail;
            inValue.ReturnFirstName = ReturnFirstName;
            inValue.ReturnLastName = ReturnLastName;
            inValue.ReturnCompanyName = ReturnCompanyName;
            inValue.ReturnStreetName = ReturnStreetName;
            inValue.ReturnBuildingNumber = ReturnBuildingNumber;
            inValue.ReturnFlatNumber = ReturnFlatNumber;
            inValue.ReturnCity = ReturnCity;
            inValue.ReturnPostCode = ReturnPostCode;
            inValue.ReturnPhoneNumber = ReturnPhoneNumber;
            inValue.ReturnPack = ReturnPack;
            inValue.TransferDescription = TransferDescription;
            inValue.PrintAdress = PrintAdress;
            inValue.ReturnAvailable = ReturnAvailable;
            inValue.ReturnQuantity = ReturnQuantity;
            inValue.ConfirmTermsOfUse = ConfirmTermsOfUse;
            inValue.ConfirmMarketing = ConfirmMarketing;
            inValue.ConfirmMailing = ConfirmMailing;
            GenerateLabelBusinessPackRuch2HomeResponse retVal = ((WebServicePwRTestSoap)(this)).GenerateLabelBusinessPackRuch2Home(inValue);
            LabelData = retVal.LabelData;
            return retVal.GenerateLabelBusinessPackRuch2HomeResult;
        }
        
        public Task<GenerateLabelBusinessPackRuch2HomeResponse> GenerateLabelBusinessPackRuch2HomeAsync(GenerateLabelBusinessPackRuch2HomeRequest request)
        {
            return base.Channel.GenerateLabelBusinessPackRuch2HomeAsync(request);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GenerateBusinessPackSignatureResponse WebServicePwRTestSoap.GenerateBusinessPackSignature(GenerateBusinessPackSignatureRequest request)
        {
            return base.Channel.GenerateBusinessPackSignature(request);
        }
        
        public DataSet GenerateBusinessPackSignature(string PartnerID, string PartnerKey, string DestinationCode, string AlternativeDestinationCode, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string PhoneNumber, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity, string PrintType, bool Signature, string SignatureInstrA1, string SignatureInstrA2, bool SignatureB, string SignatureInstrB1, string SignatureInstrB2, bool SignatureC, string SignatureInstrC1, string SignatureInstrC2, bool SignatureD, string SignatureInstrD1, string SignatureInstrD2, string SignaturePDFNumber, bool Signaturequality, bool WindowType, string WindowText, string AutoDestinationChange, out byte[] LabelData)
        {
            GenerateBusinessPackSignatureRequest inValue = new GenerateBusinessPackSignatureRequest();
            inValue.PartnerID = PartnerID;
            inValue.PartnerKey = PartnerKey;
            inValue.DestinationCode = DestinationCode;
            inValue.AlternativeDestinationCode = AlternativeDestinationCode;
            inValue.BoxSize = BoxSize;
            inValue.PackValue = PackValue;
            inValue.CashOnDelivery = CashOnDelivery;
            inValue.AmountCashOnDelivery = AmountCashOnDelivery;
            inValue.Insurance = Insurance;
            inValue.EMail = EMail;
            inValue.FirstName = FirstName;
            inValue.LastName = LastName;
            inValue.CompanyName = CompanyName;
            inValue.StreetName = StreetName;
            inValue.BuildingNumber = BuildingNumber;
            inValue.FlatNumber = FlatNumber;
            inValue.City = City;
            inValue.PostCode = PostCode;
            inValue.PhoneNumber = PhoneNumber;
            inValue.SenderEMail = SenderEMail;
            inValue.SenderFirstName = SenderFirstName;
            inValue.SenderLastName = SenderLastName;
            inValue.SenderCompanyName = SenderCompanyName;
            inValue.SenderStreetName = SenderStreetName;
            inValue.SenderBuildingNumber = SenderBuildingNumber;
            inValue.SenderFlatNumber = SenderFlatNumber;
            inValue.SenderCity = SenderCity;
            inValue.SenderPostCode = SenderPostCode;
            inValue.SenderPhoneNumber = SenderPhoneNumber;
            inValue.SenderOrders = SenderOrders;
            inValue.ReturnDestinationCode = ReturnDestinationCode;
            inValue.ReturnEMail = ReturnEMail;
            inValue.ReturnFirstName = ReturnFirstName;
            inValue.ReturnLastName = ReturnLastName;
            inValue.ReturnCompanyName = ReturnCompanyName;
            inValue.ReturnStreetName = ReturnStreetName;
            inValue.ReturnBuildingNumber = ReturnBuildingNumber;
            inValue.ReturnFlatNumber = ReturnFlatNumber;
            inValue.ReturnCity = ReturnCity;
            inValue.ReturnPostCode = ReturnPostCode;
            inValue.ReturnPhoneNumber = ReturnPhoneNumber;
            inValue.ReturnPack = ReturnPack;
            inValue.TransferDescription = TransferDescription;
            inValue.PrintAdress = PrintAdress;
            inValue.ReturnAvailable = ReturnAvailable;
            inValue.ReturnQuantity = ReturnQuantity;
            inValue.PrintType = PrintType;
            inValue.Signature = Signature;
            inValue.SignatureInstrA1 = SignatureInstrA1;
            inValue.SignatureInstrA2 = SignatureInstrA2;
            inValue.SignatureB = SignatureB;
            inValue.SignatureInstrB1 = SignatureInstrB1;
            inValue.SignatureInstrB2 = SignatureInstrB2;
            inValue.SignatureC = SignatureC;
            inValue.SignatureInstrC1 = SignatureInstrC1;
            inValue.SignatureInstrC2 = SignatureInstrC2;
            inValue.SignatureD = SignatureD;
            inValue.SignatureInstrD1 = SignatureInstrD1;
            inValue.SignatureInstrD2 = SignatureInstrD2;
            inValue.SignaturePDFNumber = SignaturePDFNumber;
            inValue.Signaturequality = Signaturequality;
            inValue.WindowType = WindowType;
            inValue.WindowText = WindowText;
            inValue.AutoDestinationChange = AutoDestinationChange;
            GenerateBusinessPackSignatureResponse retVal = ((WebServicePwRTestSoap)(this)).GenerateBusinessPackSignature(inValue);
            LabelData = retVal.LabelData;
            return retVal.GenerateBusinessPackSignatureResult;
        }
        
        public Task<GenerateBusinessPackSignatureResponse> GenerateBusinessPackSignatureAsync(GenerateBusinessPackSignatureRequest request)
        {
            return base.Channel.GenerateBusinessPackSignatureAsync(request);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GenerateBusinessPackSignatureV2Response WebServicePwRTestSoap.GenerateBusinessPackSignatureV2(GenerateBusinessPackSignatureV2Request request)
        {
            return base.Channel.GenerateBusinessPackSignatureV2(request);
        }
        
        public DataSet GenerateBusinessPackSignatureV2(string PartnerID, string PartnerKey, string DestinationCode, string AlternativeDestinationCode, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string PhoneNumber, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity, string PrintType, bool Signature, string SignatureInstrA1, string SignatureInstrA2, bool SignatureB, string SignatureInstrB1, string SignatureInstrB2, bool SignatureC, string SignatureInstrC1, string SignatureInstrC2, bool SignatureD, string SignatureInstrD1, string SignatureInstrD2, string SignatureInstrD3, string SignatureInstrD4, string SignaturePDFNumber, bool Signaturequality, bool WindowType, string WindowText, string WindowTextVerification, string AutoDestinationChange, out byte[] LabelData)
        {
            GenerateBusinessPackSignatureV2Request inValue = new GenerateBusinessPackSignatureV2Request();
            inValue.PartnerID = PartnerID;
            inValue.PartnerKey = PartnerKey;
            inValue.DestinationCode = DestinationCode;
            inValue.AlternativeDestinationCode = AlternativeDestinationCode;
            inValue.BoxSize = BoxSize;
            inValue.PackValue = PackValue;
            inValue.CashOnDelivery = CashOnDelivery;
            inValue.AmountCashOnDelivery = AmountCashOnDelivery;
            inValue.Insurance = Insurance;
            inValue.EMail = EMail;
            inValue.FirstName = FirstName;
            inValue.LastName = LastName;
            inValue.CompanyName = CompanyName;
            inValue.StreetName = StreetName;
            inValue.BuildingNumber = BuildingNumber;
            inValue.FlatNumber = FlatNumber;
            inValue.City = City;
            inValue.PostCode = PostCode;
            inValue.PhoneNumber = PhoneNumber;
            inValue.SenderEMail = SenderEMail;
            inValue.SenderFirstName = SenderFirstName;
            inValue.SenderLastName = SenderLastName;
            inValue.SenderCompanyName = SenderCompanyName;
            inValue.SenderStreetName = SenderStreetName;
            inValue.SenderBuildingNumber = SenderBuildingNumber;
            inValue.SenderFlatNumber = SenderFlatNumber;
            inValue.SenderCity = SenderCity;
            inValue.SenderPostCode = SenderPostCode;
            inValue.SenderPhoneNumber = SenderPhoneNumber;
            inValue.SenderOrders = SenderOrders;
            inValue.ReturnDestinationCode = ReturnDestinationCode;
            inValue.ReturnEMail = ReturnEMail;
            inValue.ReturnFirstName = ReturnFirstName;
            inValue.ReturnLastName = ReturnLastName;
            inValue.ReturnCompanyName = ReturnCompanyName;
            inValue.ReturnStreetName = ReturnStreetName;
            inValue.ReturnBuildingNumber = ReturnBuildingNumber;
            inValue.ReturnFlatNumber = ReturnFlatNumber;
            inValue.ReturnCity = ReturnCity;
            inValue.ReturnPostCode = ReturnPostCode;
            inValue.ReturnPhoneNumber = ReturnPhoneNumber;
            inValue.ReturnPack = ReturnPack;
            inValue.TransferDescription = TransferDescription;
            inValue.PrintAdress = PrintAdress;
            inValue.ReturnAvailable = ReturnAvailable;
            inValue.ReturnQuantity = ReturnQuantity;
            inValue.PrintType = PrintType;
            inValue.Signature = Signature;
            inValue.SignatureInstrA1 = SignatureInstrA1;
            inValue.SignatureInstrA2 = SignatureInstrA2;
            inValue.SignatureB = SignatureB;
            inValue.SignatureInstrB1 = SignatureInstrB1;
            inValue.SignatureInstrB2 = SignatureInstrB2;
            inValue.SignatureC = SignatureC;
            inValue.SignatureInstrC1 = SignatureInstrC1;
            inValue.SignatureInstrC2 = SignatureInstrC2;
            inValue.SignatureD = SignatureD;
            inValue.SignatureInstrD1 = SignatureInstrD1;
            inValue.SignatureInstrD2 = SignatureInstrD2;
            inValue.SignatureInstrD3 = SignatureInstrD3;
            inValue.SignatureInstrD4 = SignatureInstrD4;
            inValue.SignaturePDFNumber = SignaturePDFNumber;
            inValue.Signaturequality = Signaturequality;
            inValue.WindowType = WindowType;
            inValue.WindowText = WindowText;
            inValue.WindowTextVerification = WindowTextVerification;
            inValue.AutoDestinationChange = AutoDestinationChange;
            GenerateBusinessPackSignatureV2Response retVal = ((WebServicePwRTestSoap)(this)).GenerateBusinessPackSignatureV2(inValue);
            LabelData = retVal.LabelData;
            return retVal.GenerateBusinessPackSignatureV2Result;
        }
        
        public Task<GenerateBusinessPackSignatureV2Response> GenerateBusinessPackSignatureV2Async(GenerateBusinessPackSignatureV2Request request)
        {
            return base.Channel.GenerateBusinessPackSignatureV2Async(request);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        ManualSignatureResponse WebServicePwRTestSoap.ManualSignature(ManualSignatureRequest request)
        {
            return base.Channel.ManualSignature(request);
        }
        
        public DataSet ManualSignature(string PartnerID, string PartnerKey, string SignaturePDFNumber, byte[] SignaturePDF)
        {
            ManualSignatureRequest inValue = new ManualSignatureRequest();
            inValue.PartnerID = PartnerID;
            inValue.PartnerKey = PartnerKey;
            inValue.SignaturePDFNumber = SignaturePDFNumber;
            inValue.SignaturePDF = SignaturePDF;
            ManualSignatureResponse retVal = ((WebServicePwRTestSoap)(this)).ManualSignature(inValue);
            return retVal.ManualSignatureResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<ManualSignatureResponse> WebServicePwRTestSoap.ManualSignatureAsync(ManualSignatureRequest request)
        {
            return base.Channel.ManualSignatureAsync(request);
        }

        public Task<ManualSignatureResponse> ManualSignatureAsync(string PartnerID, string PartnerKey, string SignaturePDFNumber, byte[] SignaturePDF)
        {
            ManualSignatureRequest inValue = new ManualSignatureRequest();
            inValue.PartnerID = PartnerID;
            inValue.PartnerKey = PartnerKey;
            inValue.SignaturePDFNumber = SignaturePDFNumber;
            inValue.SignaturePDF = SignaturePDF;
            return ((WebServicePwRTestSoap)(this)).ManualSignatureAsync(inValue);
        }
        
        public DataSet SimOperatorsActive()
        {
            return base.Channel.SimOperatorsActive();
        }
        
        public Task<DataSet> SimOperatorsActiveAsync()
        {
            return base.Channel.SimOperatorsActiveAsync();
        }
        
        public DataSet GenerateNumberWaybillsSignature(string PartnerID, string PartnerKey, string NumberOfWaybills)
        {
            return base.Channel.GenerateNumberWaybillsSignature(PartnerID, PartnerKey, NumberOfWaybills);
        }
        
        public Task<DataSet> GenerateNumberWaybillsSignatureAsync(string PartnerID, string PartnerKey, string NumberOfWaybills)
        {
            return base.Channel.GenerateNumberWaybillsSignatureAsync(PartnerID, PartnerKey, NumberOfWaybills);
        }
        
        public DataSet PutCustomerPackSignature(string PartnerID, string PartnerKey, string PackCode, string DestinationCode, string AlternativeDestinationCode, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string PhoneNumber, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity, string PrintType, bool Signature, string SignatureInstrA1, string SignatureInstrA2, bool SignatureB, string SignatureInstrB1, string SignatureInstrB2, bool SignatureC, string SignatureInstrC1, string SignatureInstrC2, bool SignatureD, string SignatureInstrD1, string SignatureInstrD2, string SignatureInstrD3, string SignatureInstrD4, string SignaturePDFNumber, bool Signaturequality, bool WindowType, string WindowText, string WindowTextVerification, string AutoDestinationChange)
        {
            return base.Channel.PutCustomerPackSignature(PartnerID, PartnerKey, PackCode, DestinationCode, AlternativeDestinationCode, BoxSize, PackValue, CashOnDelivery, AmountCashOnDelivery, Insurance, EMail, FirstName, LastName, CompanyName, StreetName, BuildingNumber, FlatNumber, City, PostCode, PhoneNumber, SenderEMail, SenderFirstName, SenderLastName, SenderCompanyName, SenderStreetName, SenderBuildingNumber, SenderFlatNumber, SenderCity, SenderPostCode, SenderPhoneNumber, SenderOrders, ReturnDestinationCode, ReturnEMail, ReturnFirstName, ReturnLastName, ReturnCompanyName, ReturnStreetName, ReturnBuildingNumber, ReturnFlatNumber, ReturnCity, ReturnPostCode, ReturnPhoneNumber, ReturnPack, TransferDescription, PrintAdress, ReturnAvailable, ReturnQuantity, PrintType, Signature, SignatureInstrA1, SignatureInstrA2, SignatureB, SignatureInstrB1, SignatureInstrB2, SignatureC, SignatureInstrC1, SignatureInstrC2, SignatureD, SignatureInstrD1, SignatureInstrD2, SignatureInstrD3, SignatureInstrD4, SignaturePDFNumber, Signaturequality, WindowType, WindowText, WindowTextVerification, AutoDestinationChange);
        }
        
        public Task<DataSet> PutCustomerPackSignatureAsync(string PartnerID, string PartnerKey, string PackCode, string DestinationCode, string AlternativeDestinationCode, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string PhoneNumber, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity, string PrintType, bool Signature, string SignatureInstrA1, string SignatureInstrA2, bool SignatureB, string SignatureInstrB1, string SignatureInstrB2, bool SignatureC, string SignatureInstrC1, string SignatureInstrC2, bool SignatureD, string SignatureInstrD1, string SignatureInstrD2, string SignatureInstrD3, string SignatureInstrD4, string SignaturePDFNumber, bool Signaturequality, bool WindowType, string WindowText, string WindowTextVerification, string AutoDestinationChange)
        {
            return base.Channel.PutCustomerPackSignatureAsync(PartnerID, PartnerKey, PackCode, DestinationCode, AlternativeDestinationCode, BoxSize, PackValue, CashOnDelivery, AmountCashOnDelivery, Insurance, EMail, FirstName, LastName, CompanyName, StreetName, BuildingNumber, FlatNumber, City, PostCode, PhoneNumber, SenderEMail, SenderFirstName, SenderLastName, SenderCompanyName, SenderStreetName, SenderBuildingNumber, SenderFlatNumber, SenderCity, SenderPostCode, SenderPhoneNumber, SenderOrders, ReturnDestinationCode, ReturnEMail, ReturnFirstName, ReturnLastName, ReturnCompanyName, ReturnStreetName, ReturnBuildingNumber, ReturnFlatNumber, ReturnCity, ReturnPostCode, ReturnPhoneNumber, ReturnPack, TransferDescription, PrintAdress, ReturnAvailable, ReturnQuantity, PrintType, Signature, SignatureInstrA1, SignatureInstrA2, SignatureB, SignatureInstrB1, SignatureInstrB2, SignatureC, SignatureInstrC1, SignatureInstrC2, SignatureD, SignatureInstrD1, SignatureInstrD2, SignatureInstrD3, SignatureInstrD4, SignaturePDFNumber, Signaturequality, WindowType, WindowText, WindowTextVerification, AutoDestinationChange);
        }
        
        public DataSet GiveMePackStatusFromHistoryCache(string PhoneNumber, string PackCode, string PartnerID, string PartnerKey)
        {
            return base.Channel.GiveMePackStatusFromHistoryCache(PhoneNumber, PackCode, PartnerID, PartnerKey);
        }
        
        public Task<DataSet> GiveMePackStatusFromHistoryCacheAsync(string PhoneNumber, string PackCode, string PartnerID, string PartnerKey)
        {
            return base.Channel.GiveMePackStatusFromHistoryCacheAsync(PhoneNumber, PackCode, PartnerID, PartnerKey);
        }
        
        public DataSet GiveMePackStatusFullHistory(string PackCode, string PartnerID, string PartnerKey)
        {
            return base.Channel.GiveMePackStatusFullHistory(PackCode, PartnerID, PartnerKey);
        }
        
        public Task<DataSet> GiveMePackStatusFullHistoryAsync(string PackCode, string PartnerID, string PartnerKey)
        {
            return base.Channel.GiveMePackStatusFullHistoryAsync(PackCode, PartnerID, PartnerKey);
        }
        
        public DataSet GiveMePackStatusList(string[] PackCodes, string PartnerID, string PartnerKey)
        {
            return base.Channel.GiveMePackStatusList(PackCodes, PartnerID, PartnerKey);
        }
        
        public Task<DataSet> GiveMePackStatusListAsync(string[] PackCodes, string PartnerID, string PartnerKey)
        {
            return base.Channel.GiveMePackStatusListAsync(PackCodes, PartnerID, PartnerKey);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GenerateLabelBusinessPackListAllegroResponse WebServicePwRTestSoap.GenerateLabelBusinessPackListAllegro(GenerateLabelBusinessPackListAllegroRequest request)
        {
            return base.Channel.GenerateLabelBusinessPackListAllegro(request);
        }
        
        public DataSet GenerateLabelBusinessPackListAllegro(string PartnerID, string PartnerKey, string AutoDestinationChange, FormatPliku3 Format, BusinessPackAllegro[] BusinessPackList, out byte[] LabelData)
        {
            GenerateLabelBusinessPackListAllegroRequest inValue = new GenerateLabelBusinessPackListAllegroRequest();
            inValue.PartnerID = PartnerID;
            inValue.PartnerKey = PartnerKey;
            inValue.AutoDestinationChange = AutoDestinationChange;
            inValue.Format = Format;
            inValue.BusinessPackList = BusinessPackList;
            GenerateLabelBusinessPackListAllegroResponse retVal = ((WebServicePwRTestSoap)(this)).GenerateLabelBusinessPackListAllegro(inValue);
            LabelData = retVal.LabelData;
            return retVal.GenerateLabelBusinessPackListAllegroResult;
        }
        
        public Task<GenerateLabelBusinessPackListAllegroResponse> GenerateLabelBusinessPackListAllegroAsync(GenerateLabelBusinessPackListAllegroRequest request)
        {
            return base.Channel.GenerateLabelBusinessPackListAllegroAsync(request);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GenerateLabelBusinessPackAllegroResponse WebServicePwRTestSoap.GenerateLabelBusinessPackAllegro(GenerateLabelBusinessPackAllegroRequest request)
        {
            return base.Channel.GenerateLabelBusinessPackAllegro(request);
        }
        
        public DataSet GenerateLabelBusinessPackAllegro(string PartnerID, string PartnerKey, string DestinationCode, string AlternativeDestinationCode, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string PhoneNumber, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity, string PrintType, string AllegroId, string AllegroOrderId, string AllegroCustomerLogin, string AllegroTransactionId, string AllegroSellerId, string AllegroDeliveryType, string AllegroPaymentType, string AllegroDealId, out byte[] LabelData)
        {
            GenerateLabelBusinessPackAllegroRequest inValue = new GenerateLabelBusinessPackAllegroRequest();
            inValue.PartnerID = PartnerID;
            inValue.PartnerKey = PartnerKey;
            inValue.DestinationCode = DestinationCode;
            inValue.AlternativeDestinationCode = AlternativeDestinationCode;
            inValue.BoxSize = BoxSize;
            inValue.PackValue = PackValue;
            inValue.CashOnDelivery = CashOnDelivery;
            inValue.AmountCashOnDelivery = AmountCashOnDelivery;
            inValue.Insurance = Insurance;
            inValue.EMail = EMail;
            inValue.FirstName = FirstName;
            inValue.LastName = LastName;
            inValue.CompanyName = CompanyName;
            inValue.StreetName = StreetName;
            inValue.BuildingNumber = BuildingNumber;
            inValue.FlatNumber = FlatNumber;
            inValue.City = City;
            inValue.PostCode = PostCode;
            inValue.PhoneNumber = PhoneNumber;
            inValue.SenderEMail = SenderEMail;
            inValue.SenderFirstName = SenderFirstName;
            inValue.SenderLastName = SenderLastName;
            inValue.SenderCompanyName = SenderCompanyName;
            inValue.SenderStreetName = SenderStreetName;
            inValue.SenderBuildingNumber = SenderBuildingNumber;
            inValue.SenderFlatNumber = SenderFlatNumber;
            inValue.SenderCity = SenderCity;
            inValue.SenderPostCode = SenderPostCode;
            inValue.SenderPhoneNumber = SenderPhoneNumber;
            inValue.SenderOrders = SenderOrders;
            inValue.ReturnDestinationCode = ReturnDestinationCode;
            inValue.ReturnEMail = ReturnEMail;
            inValue.ReturnFirstName = ReturnFirstName;
            inValue.ReturnLastName = ReturnLastName;
            inValue.ReturnCompanyName = ReturnCompanyName;
            inValue.ReturnStreetName = ReturnStreetName;
            inValue.ReturnBuildingNumber = ReturnBuildingNumber;
            inValue.ReturnFlatNumber = ReturnFlatNumber;
            inValue.ReturnCity = ReturnCity;
            inValue.ReturnPostCode = ReturnPostCode;
            inValue.ReturnPhoneNumber = ReturnPhoneNumber;
            inValue.ReturnPack = ReturnPack;
            inValue.TransferDescription = TransferDescription;
            inValue.PrintAdress = PrintAdress;
            inValue.ReturnAvailable = ReturnAvailable;
            inValue.ReturnQuantity = ReturnQuantity;
            inValue.PrintType = PrintType;
            inValue.AllegroId = AllegroId;
            inValue.AllegroOrderId = AllegroOrderId;
            inValue.AllegroCustomerLogin = AllegroCustomerLogin;
            inValue.AllegroTransactionId = AllegroTransactionId;
            inValue.AllegroSellerId = AllegroSellerId;
            inValue.AllegroDeliveryType = AllegroDeliveryType;
            inValue.AllegroPaymentType = AllegroPaymentType;
            inValue.AllegroDealId = AllegroDealId;
            GenerateLabelBusinessPackAllegroResponse retVal = ((WebServicePwRTestSoap)(this)).GenerateLabelBusinessPackAllegro(inValue);
            LabelData = retVal.LabelData;
            return retVal.GenerateLabelBusinessPackAllegroResult;
        }
        
        public Task<GenerateLabelBusinessPackAllegroResponse> GenerateLabelBusinessPackAllegroAsync(GenerateLabelBusinessPackAllegroRequest request)
        {
            return base.Channel.GenerateLabelBusinessPackAllegroAsync(request);
        }
        
        public PwrResponseOfListOfPointPwR GiveMeAllRUCHWithFilled(string PartnerID, string PartnerKey)
        {
            return base.Channel.GiveMeAllRUCHWithFilled(PartnerID, PartnerKey);
        }
        
        public Task<PwrResponseOfListOfPointPwR> GiveMeAllRUCHWithFilledAsync(string PartnerID, string PartnerKey)
        {
            return base.Channel.GiveMeAllRUCHWithFilledAsync(PartnerID, PartnerKey);
        }
        
        public PwrResponseOfString CustomerConfirmPackReturn(string PartnerID, string PartnerKey, string PackCode, string ScanPerson)
        {
            return base.Channel.CustomerConfirmPackReturn(PartnerID, PartnerKey, PackCode, ScanPerson);
        }
        
        public Task<PwrResponseOfString> CustomerConfirmPackReturnAsync(string PartnerID, string PartnerKey, string PackCode, string ScanPerson)
        {
            return base.Channel.CustomerConfirmPackReturnAsync(PartnerID, PartnerKey, PackCode, ScanPerson);
        }
        
        public PwrResponseOfListOfPackagesToBeReturned CustomerGetPackagesToBeReturned(string PartnerID, string PartnerKey)
        {
            return base.Channel.CustomerGetPackagesToBeReturned(PartnerID, PartnerKey);
        }
        
        public Task<PwrResponseOfListOfPackagesToBeReturned> CustomerGetPackagesToBeReturnedAsync(string PartnerID, string PartnerKey)
        {
            return base.Channel.CustomerGetPackagesToBeReturnedAsync(PartnerID, PartnerKey);
        }
    }
}
