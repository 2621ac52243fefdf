namespace DorvaTor.External.Ruch.ApiRuch {
    using System.Diagnostics;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateLabelBusinessPackAllegro", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class GenerateLabelBusinessPackAllegroRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string PartnerID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        public string PartnerKey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=2)]
        public string DestinationCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=3)]
        public string AlternativeDestinationCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=4)]
        public string BoxSize;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=5)]
        public string PackValue;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=6)]
        public string CashOnDelivery;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=7)]
        public string AmountCashOnDelivery;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=8)]
        public string Insurance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=9)]
        public string EMail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=10)]
        public string FirstName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=11)]
        public string LastName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=12)]
        public string CompanyName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=13)]
        public string StreetName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=14)]
        public string BuildingNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=15)]
        public string FlatNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=16)]
        public string City;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=17)]
        public string PostCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=18)]
        public string PhoneNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=19)]
        public string SenderEMail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=20)]
        public string SenderFirstName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=21)]
        public string SenderLastName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=22)]
        public string SenderCompanyName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=23)]
        public string SenderStreetName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=24)]
        public string SenderBuildingNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=25)]
        public string SenderFlatNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=26)]
        public string SenderCity;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=27)]
        public string SenderPostCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=28)]
        public string SenderPhoneNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=29)]
        public string SenderOrders;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=30)]
        public string ReturnDestinationCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=31)]
        public string ReturnEMail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=32)]
        public string ReturnFirstName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=33)]
        public string ReturnLastName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=34)]
        public string ReturnCompanyName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=35)]
        public string ReturnStreetName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=36)]
        public string ReturnBuildingNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=37)]
        public string ReturnFlatNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=38)]
        public string ReturnCity;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=39)]
        public string ReturnPostCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=40)]
        public string ReturnPhoneNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=41)]
        public string ReturnPack;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=42)]
        public string TransferDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=43)]
        public string PrintAdress;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=44)]
        public string ReturnAvailable;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=45)]
        public string ReturnQuantity;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=46)]
        public string PrintType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=47)]
        public string AutoDestinationChange;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=48)]
        public string ConfirmTermsOfUse;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=49)]
        public string ConfirmMarketing;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=50)]
        public string CofirmMailing;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=51)]
        public string AllegroId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=52)]
        public string AllegroOrderId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=53)]
        public string AllegroCustomerLogin;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=54)]
        public string AllegroTransactionId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=55)]
        public string AllegroSellerId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=56)]
        public string AllegroDeliveryType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=57)]
        public string AllegroPaymentType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=58)]
        public string AllegroDealId;
        
        public GenerateLabelBusinessPackAllegroRequest() {
        }
        
        public GenerateLabelBusinessPackAllegroRequest(string PartnerID, string PartnerKey, string DestinationCode, string AlternativeDestinationCode, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string PhoneNumber, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity, string PrintType, string AutoDestinationChange, string ConfirmTermsOfUse, string ConfirmMarketing, string CofirmMailing, string AllegroId, string AllegroOrderId, string AllegroCustomerLogin, string AllegroTransactionId, string AllegroSellerId, string AllegroDeliveryType, string AllegroPaymentType, string AllegroDealId) {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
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
            this.PhoneNumber = PhoneNumber;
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
            this.PrintType = PrintType;
            this.AutoDestinationChange = AutoDestinationChange;
            this.ConfirmTermsOfUse = ConfirmTermsOfUse;
            this.ConfirmMarketing = ConfirmMarketing;
            this.CofirmMailing = CofirmMailing;
            this.AllegroId = AllegroId;
            this.AllegroOrderId = AllegroOrderId;
            this.AllegroCustomerLogin = AllegroCustomerLogin;
            this.AllegroTransactionId = AllegroTransactionId;
            this.AllegroSellerId = AllegroSellerId;
            this.AllegroDeliveryType = AllegroDeliveryType;
            this.AllegroPaymentType = AllegroPaymentType;
            this.AllegroDealId = AllegroDealId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateLabelBusinessPackAllegroResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class GenerateLabelBusinessPackAllegroResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public System.Data.DataSet GenerateLabelBusinessPackAllegroResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] LabelData;
        
        public GenerateLabelBusinessPackAllegroResponse() {
        }
        
        public GenerateLabelBusinessPackAllegroResponse(System.Data.DataSet GenerateLabelBusinessPackAllegroResult, byte[] LabelData) {
            this.GenerateLabelBusinessPackAllegroResult = GenerateLabelBusinessPackAllegroResult;
            this.LabelData = LabelData;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateLabelBusinessPackListAllegro", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class GenerateLabelBusinessPackListAllegroRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string PartnerID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        public string PartnerKey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=2)]
        public string AutoDestinationChange;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=3)]
        public FormatPliku3 Format;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=4)]
        public BusinessPackAllegro[] BusinessPackList;
        
        public GenerateLabelBusinessPackListAllegroRequest() {
        }
        
        public GenerateLabelBusinessPackListAllegroRequest(string PartnerID, string PartnerKey, string AutoDestinationChange, FormatPliku3 Format, BusinessPackAllegro[] BusinessPackList) {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
            this.AutoDestinationChange = AutoDestinationChange;
            this.Format = Format;
            this.BusinessPackList = BusinessPackList;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateLabelBusinessPackListAllegroResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class GenerateLabelBusinessPackListAllegroResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public System.Data.DataSet GenerateLabelBusinessPackListAllegroResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] LabelData;
        
        public GenerateLabelBusinessPackListAllegroResponse() {
        }
        
        public GenerateLabelBusinessPackListAllegroResponse(System.Data.DataSet GenerateLabelBusinessPackListAllegroResult, byte[] LabelData) {
            this.GenerateLabelBusinessPackListAllegroResult = GenerateLabelBusinessPackListAllegroResult;
            this.LabelData = LabelData;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CustomerConfirmPackReturn", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class CustomerConfirmPackReturnRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string PartnerID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        public string PartnerKey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=2)]
        public string PackCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=3)]
        public string ScanPerson;
        
        public CustomerConfirmPackReturnRequest() {
        }
        
        public CustomerConfirmPackReturnRequest(string PartnerID, string PartnerKey, string PackCode, string ScanPerson) {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
            this.PackCode = PackCode;
            this.ScanPerson = ScanPerson;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CustomerConfirmPackReturnResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class CustomerConfirmPackReturnResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public PwrResponseOfString CustomerConfirmPackReturnResult;
        
        public CustomerConfirmPackReturnResponse() {
        }
        
        public CustomerConfirmPackReturnResponse(PwrResponseOfString CustomerConfirmPackReturnResult) {
            this.CustomerConfirmPackReturnResult = CustomerConfirmPackReturnResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CustomerGetPackagesToBeReturned", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class CustomerGetPackagesToBeReturnedRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string PartnerID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        public string PartnerKey;
        
        public CustomerGetPackagesToBeReturnedRequest() {
        }
        
        public CustomerGetPackagesToBeReturnedRequest(string PartnerID, string PartnerKey) {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CustomerGetPackagesToBeReturnedResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class CustomerGetPackagesToBeReturnedResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public PwrResponseOfListOfPackagesToBeReturned CustomerGetPackagesToBeReturnedResult;
        
        public CustomerGetPackagesToBeReturnedResponse() {
        }
        
        public CustomerGetPackagesToBeReturnedResponse(PwrResponseOfListOfPackagesToBeReturned CustomerGetPackagesToBeReturnedResult) {
            this.CustomerGetPackagesToBeReturnedResult = CustomerGetPackagesToBeReturnedResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CallPickup", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class CallPickupRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string partnerId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        public string partnerKey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=2)]
        public string[] packList;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=3)]
        public System.DateTime readyDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=4)]
        public System.DateTime pickupDate;
        
        public CallPickupRequest() {
        }
        
        public CallPickupRequest(string partnerId, string partnerKey, string[] packList, System.DateTime readyDate, System.DateTime pickupDate) {
            this.partnerId = partnerId;
            this.partnerKey = partnerKey;
            this.packList = packList;
            this.readyDate = readyDate;
            this.pickupDate = pickupDate;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CallPickupResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class CallPickupResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public PwrResponseOfString CallPickupResult;
        
        public CallPickupResponse() {
        }
        
        public CallPickupResponse(PwrResponseOfString CallPickupResult) {
            this.CallPickupResult = CallPickupResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CallPickupAllegro", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class CallPickupAllegroRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string PartnerID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        public string PartnerKey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=2)]
        public string[] PackList;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=3)]
        public System.DateTime ReadyDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=4)]
        public System.DateTime PickupDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=5)]
        public string PostCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=6)]
        public string City;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=7)]
        public string Street;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=8)]
        public string BuildingNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=9)]
        public string Email;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=10)]
        public string PartnerName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=11)]
        public string PersonName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=12)]
        public string PersonSurname;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=13)]
        public string Telephone;
        
        public CallPickupAllegroRequest() {
        }
        
        public CallPickupAllegroRequest(string PartnerID, string PartnerKey, string[] PackList, System.DateTime ReadyDate, System.DateTime PickupDate, string PostCode, string City, string Street, string BuildingNo, string Email, string PartnerName, string PersonName, string PersonSurname, string Telephone) {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
            this.PackList = PackList;
            this.ReadyDate = ReadyDate;
            this.PickupDate = PickupDate;
            this.PostCode = PostCode;
            this.City = City;
            this.Street = Street;
            this.BuildingNo = BuildingNo;
            this.Email = Email;
            this.PartnerName = PartnerName;
            this.PersonName = PersonName;
            this.PersonSurname = PersonSurname;
            this.Telephone = Telephone;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CallPickupAllegroResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class CallPickupAllegroResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public PwrResponseOfString CallPickupAllegroResult;
        
        public CallPickupAllegroResponse() {
        }
        
        public CallPickupAllegroResponse(PwrResponseOfString CallPickupAllegroResult) {
            this.CallPickupAllegroResult = CallPickupAllegroResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAvailablePickups", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class GetAvailablePickupsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string PartnerID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        public string PartnerKey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=2)]
        public string PostCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=3)]
        public string City;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=4)]
        public string Street;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=5)]
        public string BuildingNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=6)]
        public string Email;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=7)]
        public string PartnerName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=8)]
        public string PersonName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=9)]
        public string PersonSurname;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=10)]
        public string Telephone;
        
        public GetAvailablePickupsRequest() {
        }
        
        public GetAvailablePickupsRequest(string PartnerID, string PartnerKey, string PostCode, string City, string Street, string BuildingNo, string Email, string PartnerName, string PersonName, string PersonSurname, string Telephone) {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
            this.PostCode = PostCode;
            this.City = City;
            this.Street = Street;
            this.BuildingNo = BuildingNo;
            this.Email = Email;
            this.PartnerName = PartnerName;
            this.PersonName = PersonName;
            this.PersonSurname = PersonSurname;
            this.Telephone = Telephone;
        }
    }
}
