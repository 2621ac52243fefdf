namespace DorvaTor.External.Ruch.ApiRuchTest {
    using System.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", ConfigurationName="ApiRuchTest.WebServicePwRTestSoap")]
    internal interface WebServicePwRTestSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GiveMeAllRUCHZipcode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GiveMeAllRUCHZipcode(string PartnerID, string PartnerKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GiveMeAllRUCHZipcode", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GiveMeAllRUCHZipcodeAsync(string PartnerID, string PartnerKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GiveMeAllRUCHLocation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GiveMeAllRUCHLocation(string PartnerID, string PartnerKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GiveMeAllRUCHLocation", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GiveMeAllRUCHLocationAsync(string PartnerID, string PartnerKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GiveMeAllPSDLocation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GiveMeAllPSDLocation();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GiveMeAllPSDLocation", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GiveMeAllPSDLocationAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GiveMePSDProvince", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GiveMePSDProvince(string Province);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GiveMePSDProvince", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GiveMePSDProvinceAsync(string Province);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GiveMePSDZipcode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GiveMePSDZipcode();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GiveMePSDZipcode", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GiveMePSDZipcodeAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GiveMeCityPSDLocation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GiveMeCityPSDLocation(string City);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GiveMeCityPSDLocation", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GiveMeCityPSDLocationAsync(string City);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GiveMePackStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GiveMePackStatus(string PhoneNumber, string PackCode, string PartnerID, string PartnerKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GiveMePackStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GiveMePackStatusAsync(string PhoneNumber, string PackCode, string PartnerID, string PartnerKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GiveMePackStatusRenamed", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GiveMePackStatusRenamed(string PhoneNumber, string PackCode, string PartnerID, string PartnerKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GiveMePackStatusRenamed", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GiveMePackStatusRenamedAsync(string PhoneNumber, string PackCode, string PartnerID, string PartnerKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateBusinessPack", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GenerateBusinessPack(string PartnerID, string PartnerKey, string PhoneNumber, string DestinationCode, string AlternativeDestinationCode, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateBusinessPack", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GenerateBusinessPackAsync(string PartnerID, string PartnerKey, string PhoneNumber, string DestinationCode, string AlternativeDestinationCode, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateBusinessPackTwo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GenerateBusinessPackTwo(string PartnerID, string PartnerKey, string PhoneNumber, string DestinationCode, string AlternativeDestinationCode, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity, string AutoDestinationChange, string ConfirmTermsOfUse, string ConfirmMarketing, string CofirmMailing);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateBusinessPackTwo", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GenerateBusinessPackTwoAsync(string PartnerID, string PartnerKey, string PhoneNumber, string DestinationCode, string AlternativeDestinationCode, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity, string AutoDestinationChange, string ConfirmTermsOfUse, string ConfirmMarketing, string CofirmMailing);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/PutCustomerPackCanceled", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet PutCustomerPackCanceled(string PackCode, string PartnerID, string PartnerKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/PutCustomerPackCanceled", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> PutCustomerPackCanceledAsync(string PackCode, string PartnerID, string PartnerKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/PutCustomerPack", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet PutCustomerPack(string PartnerID, string PartnerKey, string PackCode, string PhoneNumber, string DestinationCode, string AlternativeDestinationCode, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/PutCustomerPack", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> PutCustomerPackAsync(string PartnerID, string PartnerKey, string PackCode, string PhoneNumber, string DestinationCode, string AlternativeDestinationCode, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/PutCustomerPackTwo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet PutCustomerPackTwo(string PartnerID, string PartnerKey, string PackCode, string PhoneNumber, string DestinationCode, string AlternativeDestinationCode, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity, string AutoDestinationChange, string ConfirmTermsOfUse, string ConfirmMarketing, string CofirmMailing);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/PutCustomerPackTwo", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> PutCustomerPackTwoAsync(string PartnerID, string PartnerKey, string PackCode, string PhoneNumber, string DestinationCode, string AlternativeDestinationCode, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity, string AutoDestinationChange, string ConfirmTermsOfUse, string ConfirmMarketing, string CofirmMailing);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateNumberWaybills", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GenerateNumberWaybills(string PartnerID, string PartnerKey, string NumberOfWaybills);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateNumberWaybills", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GenerateNumberWaybillsAsync(string PartnerID, string PartnerKey, string NumberOfWaybills);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/CreateCustomer", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet CreateCustomer(string PartnerID, string PartnerKey, string Nip, string City, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string PostCode, string PhoneNumber, string EMail);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/CreateCustomer", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> CreateCustomerAsync(string PartnerID, string PartnerKey, string Nip, string City, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string PostCode, string PhoneNumber, string EMail);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GivePaymentType", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GivePaymentType(string PartnerID, string PartnerKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GivePaymentType", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GivePaymentTypeAsync(string PartnerID, string PartnerKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GivePartnerStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GivePartnerStatus(string PartnerID, string PartnerKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GivePartnerStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GivePartnerStatusAsync(string PartnerID, string PartnerKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GivePartnerStatusTwo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GivePartnerStatusTwo(string PartnerID, string PartnerKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GivePartnerStatusTwo", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GivePartnerStatusTwoAsync(string PartnerID, string PartnerKey);
        
        // CODEGEN: Generating message contract since operation GenerateLabelBusinessPackList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateLabelBusinessPackList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GenerateLabelBusinessPackListResponse GenerateLabelBusinessPackList(GenerateLabelBusinessPackListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateLabelBusinessPackList", ReplyAction="*")]
        System.Threading.Tasks.Task<GenerateLabelBusinessPackListResponse> GenerateLabelBusinessPackListAsync(GenerateLabelBusinessPackListRequest request);
        
        // CODEGEN: Generating message contract since operation GenerateLabelBusinessPackListTwo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateLabelBusinessPackListTwo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GenerateLabelBusinessPackListTwoResponse GenerateLabelBusinessPackListTwo(GenerateLabelBusinessPackListTwoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateLabelBusinessPackListTwo", ReplyAction="*")]
        System.Threading.Tasks.Task<GenerateLabelBusinessPackListTwoResponse> GenerateLabelBusinessPackListTwoAsync(GenerateLabelBusinessPackListTwoRequest request);
        
        // CODEGEN: Generating message contract since operation GenerateLabelBusinessPackListThree is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateLabelBusinessPackListThree", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GenerateLabelBusinessPackListThreeResponse GenerateLabelBusinessPackListThree(GenerateLabelBusinessPackListThreeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateLabelBusinessPackListThree", ReplyAction="*")]
        System.Threading.Tasks.Task<GenerateLabelBusinessPackListThreeResponse> GenerateLabelBusinessPackListThreeAsync(GenerateLabelBusinessPackListThreeRequest request);
        
        // CODEGEN: Generating message contract since operation GenerateLabelBusinessPack is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateLabelBusinessPack", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GenerateLabelBusinessPackResponse GenerateLabelBusinessPack(GenerateLabelBusinessPackRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateLabelBusinessPack", ReplyAction="*")]
        System.Threading.Tasks.Task<GenerateLabelBusinessPackResponse> GenerateLabelBusinessPackAsync(GenerateLabelBusinessPackRequest request);
        
        // CODEGEN: Generating message contract since operation GenerateLabelBusinessPackTwo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateLabelBusinessPackTwo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GenerateLabelBusinessPackTwoResponse GenerateLabelBusinessPackTwo(GenerateLabelBusinessPackTwoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateLabelBusinessPackTwo", ReplyAction="*")]
        System.Threading.Tasks.Task<GenerateLabelBusinessPackTwoResponse> GenerateLabelBusinessPackTwoAsync(GenerateLabelBusinessPackTwoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GetGeneratedParcels", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetGeneratedParcels(string PartnerID, string PartnerKey, System.DateTime dateFrom, System.DateTime dateTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GetGeneratedParcels", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetGeneratedParcelsAsync(string PartnerID, string PartnerKey, System.DateTime dateFrom, System.DateTime dateTo);
        
        // CODEGEN: Generating message contract since operation GenerateProtocol is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateProtocol", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GenerateProtocolResponse GenerateProtocol(GenerateProtocolRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateProtocol", ReplyAction="*")]
        System.Threading.Tasks.Task<GenerateProtocolResponse> GenerateProtocolAsync(GenerateProtocolRequest request);
        
        // CODEGEN: Generating message contract since operation LabelPrintDuplicateList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/LabelPrintDuplicateList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        LabelPrintDuplicateListResponse LabelPrintDuplicateList(LabelPrintDuplicateListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/LabelPrintDuplicateList", ReplyAction="*")]
        System.Threading.Tasks.Task<LabelPrintDuplicateListResponse> LabelPrintDuplicateListAsync(LabelPrintDuplicateListRequest request);
        
        // CODEGEN: Generating message contract since operation LabelPrintDuplicateListTwo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/LabelPrintDuplicateListTwo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        LabelPrintDuplicateListTwoResponse LabelPrintDuplicateListTwo(LabelPrintDuplicateListTwoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/LabelPrintDuplicateListTwo", ReplyAction="*")]
        System.Threading.Tasks.Task<LabelPrintDuplicateListTwoResponse> LabelPrintDuplicateListTwoAsync(LabelPrintDuplicateListTwoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/LabelPrintDuplicate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        LabelBundle LabelPrintDuplicate(string PartnerID, string PartnerKey, string PackCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/LabelPrintDuplicate", ReplyAction="*")]
        System.Threading.Tasks.Task<LabelBundle> LabelPrintDuplicateAsync(string PartnerID, string PartnerKey, string PackCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/LabelPrintDuplicateTwo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        LabelBundle LabelPrintDuplicateTwo(string PartnerID, string PartnerKey, string PackCode, FormatPliku3 Format);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/LabelPrintDuplicateTwo", ReplyAction="*")]
        System.Threading.Tasks.Task<LabelBundle> LabelPrintDuplicateTwoAsync(string PartnerID, string PartnerKey, string PackCode, FormatPliku3 Format);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateShippingCode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GenerateShippingCode(string PartnerID, string PartnerKey, string PhoneNumber, string DestinationCode, string AlternativeDestinationCode, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity, string AutoDestinationChange, string ConfirmTermsOfUse, string ConfirmMarketing, string CofirmMailing);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateShippingCode", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GenerateShippingCodeAsync(string PartnerID, string PartnerKey, string PhoneNumber, string DestinationCode, string AlternativeDestinationCode, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity, string AutoDestinationChange, string ConfirmTermsOfUse, string ConfirmMarketing, string CofirmMailing);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GiveShippingCodeStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GiveShippingCodeStatus(string PartnerID, string PartnerKey, string[] Codes);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GiveShippingCodeStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GiveShippingCodeStatusAsync(string PartnerID, string PartnerKey, string[] Codes);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateShippingCodeRuch2Home", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GenerateShippingCodeRuch2Home(string PartnerID, string PartnerKey, string PhoneNumber, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity, string ConfirmTermsOfUse, string ConfirmMarketing, string ConfirmMailing);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateShippingCodeRuch2Home", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GenerateShippingCodeRuch2HomeAsync(string PartnerID, string PartnerKey, string PhoneNumber, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity, string ConfirmTermsOfUse, string ConfirmMarketing, string ConfirmMailing);
        
        // CODEGEN: Generating message contract since operation GenerateLabelBusinessPackRuch2Home is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateLabelBusinessPackRuch2Home", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GenerateLabelBusinessPackRuch2HomeResponse GenerateLabelBusinessPackRuch2Home(GenerateLabelBusinessPackRuch2HomeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateLabelBusinessPackRuch2Home", ReplyAction="*")]
        System.Threading.Tasks.Task<GenerateLabelBusinessPackRuch2HomeResponse> GenerateLabelBusinessPackRuch2HomeAsync(GenerateLabelBusinessPackRuch2HomeRequest request);
        
        // CODEGEN: Generating message contract since operation GenerateBusinessPackSignature is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateBusinessPackSignature", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GenerateBusinessPackSignatureResponse GenerateBusinessPackSignature(GenerateBusinessPackSignatureRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateBusinessPackSignature", ReplyAction="*")]
        System.Threading.Tasks.Task<GenerateBusinessPackSignatureResponse> GenerateBusinessPackSignatureAsync(GenerateBusinessPackSignatureRequest request);
        
        // CODEGEN: Generating message contract since operation GenerateBusinessPackSignatureV2 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateBusinessPackSignatureV2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GenerateBusinessPackSignatureV2Response GenerateBusinessPackSignatureV2(GenerateBusinessPackSignatureV2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateBusinessPackSignatureV2", ReplyAction="*")]
        System.Threading.Tasks.Task<GenerateBusinessPackSignatureV2Response> GenerateBusinessPackSignatureV2Async(GenerateBusinessPackSignatureV2Request request);
        
        // CODEGEN: Generating message contract since operation ManualSignature is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/ManualSignature", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ManualSignatureResponse ManualSignature(ManualSignatureRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/ManualSignature", ReplyAction="*")]
        System.Threading.Tasks.Task<ManualSignatureResponse> ManualSignatureAsync(ManualSignatureRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/SimOperatorsActive", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet SimOperatorsActive();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/SimOperatorsActive", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> SimOperatorsActiveAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateNumberWaybillsSignature", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GenerateNumberWaybillsSignature(string PartnerID, string PartnerKey, string NumberOfWaybills);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateNumberWaybillsSignature", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GenerateNumberWaybillsSignatureAsync(string PartnerID, string PartnerKey, string NumberOfWaybills);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/PutCustomerPackSignature", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet PutCustomerPackSignature(string PartnerID, string PartnerKey, string PackCode, string DestinationCode, string AlternativeDestinationCode, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string PhoneNumber, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity, string PrintType, bool Signature, string SignatureInstrA1, string SignatureInstrA2, bool SignatureB, string SignatureInstrB1, string SignatureInstrB2, bool SignatureC, string SignatureInstrC1, string SignatureInstrC2, bool SignatureD, string SignatureInstrD1, string SignatureInstrD2, string SignatureInstrD3, string SignatureInstrD4, string SignaturePDFNumber, bool Signaturequality, bool WindowType, string WindowText, string WindowTextVerification, string AutoDestinationChange);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/PutCustomerPackSignature", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> PutCustomerPackSignatureAsync(string PartnerID, string PartnerKey, string PackCode, string DestinationCode, string AlternativeDestinationCode, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string PhoneNumber, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity, string PrintType, bool Signature, string SignatureInstrA1, string SignatureInstrA2, bool SignatureB, string SignatureInstrB1, string SignatureInstrB2, bool SignatureC, string SignatureInstrC1, string SignatureInstrC2, bool SignatureD, string SignatureInstrD1, string SignatureInstrD2, string SignatureInstrD3, string SignatureInstrD4, string SignaturePDFNumber, bool Signaturequality, bool WindowType, string WindowText, string WindowTextVerification, string AutoDestinationChange);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GiveMePackStatusFromHistoryCache", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GiveMePackStatusFromHistoryCache(string PhoneNumber, string PackCode, string PartnerID, string PartnerKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GiveMePackStatusFromHistoryCache", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GiveMePackStatusFromHistoryCacheAsync(string PhoneNumber, string PackCode, string PartnerID, string PartnerKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GiveMePackStatusFullHistory", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GiveMePackStatusFullHistory(string PackCode, string PartnerID, string PartnerKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GiveMePackStatusFullHistory", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GiveMePackStatusFullHistoryAsync(string PackCode, string PartnerID, string PartnerKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GiveMePackStatusList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GiveMePackStatusList(string[] PackCodes, string PartnerID, string PartnerKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GiveMePackStatusList", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GiveMePackStatusListAsync(string[] PackCodes, string PartnerID, string PartnerKey);
        
        // CODEGEN: Generating message contract since operation GenerateLabelBusinessPackListAllegro is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateLabelBusinessPackListAllegro", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GenerateLabelBusinessPackListAllegroResponse GenerateLabelBusinessPackListAllegro(GenerateLabelBusinessPackListAllegroRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateLabelBusinessPackListAllegro", ReplyAction="*")]
        System.Threading.Tasks.Task<GenerateLabelBusinessPackListAllegroResponse> GenerateLabelBusinessPackListAllegroAsync(GenerateLabelBusinessPackListAllegroRequest request);
        
        // CODEGEN: Generating message contract since operation GenerateLabelBusinessPackAllegro is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateLabelBusinessPackAllegro", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GenerateLabelBusinessPackAllegroResponse GenerateLabelBusinessPackAllegro(GenerateLabelBusinessPackAllegroRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GenerateLabelBusinessPackAllegro", ReplyAction="*")]
        System.Threading.Tasks.Task<GenerateLabelBusinessPackAllegroResponse> GenerateLabelBusinessPackAllegroAsync(GenerateLabelBusinessPackAllegroRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GiveMeAllRUCHWithFilled", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PwrResponseOfListOfPointPwR GiveMeAllRUCHWithFilled(string PartnerID, string PartnerKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/GiveMeAllRUCHWithFilled", ReplyAction="*")]
        System.Threading.Tasks.Task<PwrResponseOfListOfPointPwR> GiveMeAllRUCHWithFilledAsync(string PartnerID, string PartnerKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/CustomerConfirmPackReturn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PwrResponseOfString CustomerConfirmPackReturn(string PartnerID, string PartnerKey, string PackCode, string ScanPerson);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/CustomerConfirmPackReturn", ReplyAction="*")]
        System.Threading.Tasks.Task<PwrResponseOfString> CustomerConfirmPackReturnAsync(string PartnerID, string PartnerKey, string PackCode, string ScanPerson);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/CustomerGetPackagesToBeReturned", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PwrResponseOfListOfPackagesToBeReturned CustomerGetPackagesToBeReturned(string PartnerID, string PartnerKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://api-test.paczkawruchu.pl/WebServicePwRTest/CustomerGetPackagesToBeReturned", ReplyAction="*")]
        System.Threading.Tasks.Task<PwrResponseOfListOfPackagesToBeReturned> CustomerGetPackagesToBeReturnedAsync(string PartnerID, string PartnerKey);
    }
}
