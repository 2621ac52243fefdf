#pragma warning disable 1591

namespace DorvaTor.External.Ruch.ApiRuchTest {
    using System.Data;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LabelPrintDuplicateListResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class LabelPrintDuplicateListResponse {
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public System.Data.DataSet LabelPrintDuplicateListResult;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] LabelData;
        
        /// <remarks/>
        public LabelPrintDuplicateListResponse() {
        }
        
        public LabelPrintDuplicateListResponse(System.Data.DataSet LabelPrintDuplicateListResult, byte[] LabelData) {
            this.LabelPrintDuplicateListResult = LabelPrintDuplicateListResult;
            this.LabelData = LabelData;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LabelPrintDuplicateListTwo", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class LabelPrintDuplicateListTwoRequest {
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string PartnerID;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        public string PartnerKey;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=2)]
        public FormatPliku3 Format;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=3)]
        public string[] PackCodeList;
        
        /// <remarks/>
        public LabelPrintDuplicateListTwoRequest() {
        }
        
        public LabelPrintDuplicateListTwoRequest(string PartnerID, string PartnerKey, FormatPliku3 Format, string[] PackCodeList) {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
            this.Format = Format;
            this.PackCodeList = PackCodeList;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LabelPrintDuplicateListTwoResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class LabelPrintDuplicateListTwoResponse {
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public System.Data.DataSet LabelPrintDuplicateListTwoResult;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] LabelData;
        
        /// <remarks/>
        public LabelPrintDuplicateListTwoResponse() {
        }
        
        public LabelPrintDuplicateListTwoResponse(System.Data.DataSet LabelPrintDuplicateListTwoResult, byte[] LabelData) {
            this.LabelPrintDuplicateListTwoResult = LabelPrintDuplicateListTwoResult;
            this.LabelData = LabelData;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LabelPrintDuplicate", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class LabelPrintDuplicateRequest {
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string PartnerID;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        public string PartnerKey;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=2)]
        public string PackCode;
        
        /// <remarks/>
        public LabelPrintDuplicateRequest() {
        }
        
        public LabelPrintDuplicateRequest(string PartnerID, string PartnerKey, string PackCode) {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
            this.PackCode = PackCode;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LabelPrintDuplicateResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class LabelPrintDuplicateResponse {
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public LabelBundle LabelPrintDuplicateResult;
        
        /// <remarks/>
        public LabelPrintDuplicateResponse() {
        }
        
        public LabelPrintDuplicateResponse(LabelBundle LabelPrintDuplicateResult) {
            this.LabelPrintDuplicateResult = LabelPrintDuplicateResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LabelPrintDuplicateTwo", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class LabelPrintDuplicateTwoRequest {
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string PartnerID;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        public string PartnerKey;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=2)]
        public string PackCode;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=3)]
        public FormatPliku3 Format;
        
        /// <remarks/>
        public LabelPrintDuplicateTwoRequest() {
        }
        
        public LabelPrintDuplicateTwoRequest(string PartnerID, string PartnerKey, string PackCode, FormatPliku3 Format) {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
            this.PackCode = PackCode;
            this.Format = Format;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LabelPrintDuplicateTwoResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class LabelPrintDuplicateTwoResponse {
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public LabelBundle LabelPrintDuplicateTwoResult;
        
        /// <remarks/>
        public LabelPrintDuplicateTwoResponse() {
        }
        
        public LabelPrintDuplicateTwoResponse(LabelBundle LabelPrintDuplicateTwoResult) {
            this.LabelPrintDuplicateTwoResult = LabelPrintDuplicateTwoResult;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateShippingCode", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class GenerateShippingCodeRequest {
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string PartnerID;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        public string PartnerKey;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=2)]
        public string PhoneNumber;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=3)]
        public string DestinationCode;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=4)]
        public string AlternativeDestinationCode;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=5)]
        public string BoxSize;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=6)]
        public string PackValue;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=7)]
        public string CashOnDelivery;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=8)]
        public string AmountCashOnDelivery;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=9)]
        public string Insurance;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=10)]
        public string EMail;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=11)]
        public string FirstName;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=12)]
        public string LastName;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=13)]
        public string CompanyName;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=14)]
        public string StreetName;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=15)]
        public string BuildingNumber;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=16)]
        public string FlatNumber;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=17)]
        public string City;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=18)]
        public string PostCode;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=19)]
        public string SenderEMail;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=20)]
        public string SenderFirstName;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=21)]
        public string SenderLastName;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=22)]
        public string SenderCompanyName;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=23)]
        public string SenderStreetName;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=24)]
        public string SenderBuildingNumber;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=25)]
        public string SenderFlatNumber;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=26)]
        public string SenderCity;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=27)]
        public string SenderPostCode;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=28)]
        public string SenderPhoneNumber;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=29)]
        public string SenderOrders;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=30)]
        public string ReturnDestinationCode;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=31)]
        public string ReturnEMail;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=32)]
        public string ReturnFirstName;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=33)]
        public string ReturnLastName;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=34)]
        public string ReturnCompanyName;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=35)]
        public string ReturnStreetName;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=36)]
        public string ReturnBuildingNumber;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=37)]
        public string ReturnFlatNumber;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=38)]
        public string ReturnCity;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=39)]
        public string ReturnPostCode;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=40)]
        public string ReturnPhoneNumber;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=41)]
        public string ReturnPack;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=42)]
        public string TransferDescription;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=43)]
        public string PrintAdress;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=44)]
        public string ReturnAvailable;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=45)]
        public string ReturnQuantity;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=46)]
        public string AutoDestinationChange;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=47)]
        public string ConfirmTermsOfUse;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=48)]
        public string ConfirmMarketing;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=49)]
        public string CofirmMailing;
        
        /// <remarks/>
        public GenerateShippingCodeRequest() {
        }
        
        public GenerateShippingCodeRequest(string PartnerID, string PartnerKey, string PhoneNumber, string DestinationCode, string AlternativeDestinationCode, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity, string AutoDestinationChange, string ConfirmTermsOfUse, string ConfirmMarketing, string CofirmMailing) {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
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
            this.AutoDestinationChange = AutoDestinationChange;
            this.ConfirmTermsOfUse = ConfirmTermsOfUse;
            this.ConfirmMarketing = ConfirmMarketing;
            this.CofirmMailing = CofirmMailing;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateShippingCodeResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class GenerateShippingCodeResponse {
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public System.Data.DataSet GenerateShippingCodeResult;
        
        /// <remarks/>
        public GenerateShippingCodeResponse() {
        }
        
        public GenerateShippingCodeResponse(System.Data.DataSet GenerateShippingCodeResult) {
            this.GenerateShippingCodeResult = GenerateShippingCodeResult;
        }
    }


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GiveShippingCodeStatus", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class GiveShippingCodeStatusRequest {
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string PartnerID;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        public string PartnerKey;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=2)]
        public string[] Codes;
        
        /// <remarks/>
        public GiveShippingCodeStatusRequest() {
        }
        
        public GiveShippingCodeStatusRequest(string PartnerID, string PartnerKey, string[] Codes) {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
            this.Codes = Codes;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GiveShippingCodeStatusResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class GiveShippingCodeStatusResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public System.Data.DataSet GiveShippingCodeStatusResult;
        
        /// <remarks/>
        public GiveShippingCodeStatusResponse() {
        }
        
        public GiveShippingCodeStatusResponse(System.Data.DataSet GiveShippingCodeStatusResult) {
            this.GiveShippingCodeStatusResult = GiveShippingCodeStatusResult;
        }
    }
}
#pragma warning restore 1591
