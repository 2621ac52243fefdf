#pragma warning disable 1591

namespace DorvaTor.External.Ruch.ApiRuch {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateShippingCodeRuch2Home", WrapperNamespace="https://91.242.220.103/WebServicePwR", IsWrapped=true)]
    internal partial class GenerateShippingCodeRuch2HomeRequest {
        
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=0)]
        public string PartnerID;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=1)]
        public string PartnerKey;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=2)]
        public string PhoneNumber;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=3)]
        public string BoxSize;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=4)]
        public string PackValue;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=5)]
        public string CashOnDelivery;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=6)]
        public string AmountCashOnDelivery;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=7)]
        public string Insurance;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=8)]
        public string EMail;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=9)]
        public string FirstName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=10)]
        public string LastName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=11)]
        public string CompanyName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=12)]
        public string StreetName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=13)]
        public string BuildingNumber;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=14)]
        public string FlatNumber;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=15)]
        public string City;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=16)]
        public string PostCode;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=17)]
        public string SenderEMail;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=18)]
        public string SenderFirstName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=19)]
        public string SenderLastName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=20)]
        public string SenderCompanyName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=21)]
        public string SenderStreetName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=22)]
        public string SenderBuildingNumber;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=23)]
        public string SenderFlatNumber;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=24)]
        public string SenderCity;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=25)]
        public string SenderPostCode;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=26)]
        public string SenderPhoneNumber;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=27)]
        public string SenderOrders;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=28)]
        public string ReturnDestinationCode;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=29)]
        public string ReturnEMail;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=30)]
        public string ReturnFirstName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=31)]
        public string ReturnLastName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=32)]
        public string ReturnCompanyName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=33)]
        public string ReturnStreetName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=34)]
        public string ReturnBuildingNumber;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=35)]
        public string ReturnFlatNumber;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=36)]
        public string ReturnCity;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=37)]
        public string ReturnPostCode;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=38)]
        public string ReturnPhoneNumber;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=39)]
        public string ReturnPack;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=40)]
        public string TransferDescription;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=41)]
        public string PrintAdress;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=42)]
        public string ReturnAvailable;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=43)]
        public string ReturnQuantity;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=44)]
        public string ConfirmTermsOfUse;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=45)]
        public string ConfirmMarketing;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=46)]
        public string ConfirmMailing;
        
        public GenerateShippingCodeRuch2HomeRequest() {
        }
        
        public GenerateShippingCodeRuch2HomeRequest(string PartnerID, string PartnerKey, string PhoneNumber, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity, string ConfirmTermsOfUse, string ConfirmMarketing, string ConfirmMailing) {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
            this.PhoneNumber = PhoneNumber;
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
            this.ConfirmTermsOfUse = ConfirmTermsOfUse;
            this.ConfirmMarketing = ConfirmMarketing;
            this.ConfirmMailing = ConfirmMailing;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateShippingCodeRuch2HomeResponse", WrapperNamespace="https://91.242.220.103/WebServicePwR", IsWrapped=true)]
    internal partial class GenerateShippingCodeRuch2HomeResponse {
        
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=0)]
        public System.Data.DataSet GenerateShippingCodeRuch2HomeResult;
        
        public GenerateShippingCodeRuch2HomeResponse() {
        }
        
        public GenerateShippingCodeRuch2HomeResponse(System.Data.DataSet GenerateShippingCodeRuch2HomeResult) {
            this.GenerateShippingCodeRuch2HomeResult = GenerateShippingCodeRuch2HomeResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateLabelBusinessPackRuch2Home", WrapperNamespace="https://91.242.220.103/WebServicePwR", IsWrapped=true)]
    internal partial class GenerateLabelBusinessPackRuch2HomeRequest {
        
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=0)]
        public string PartnerID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=1)]
        public string PartnerKey;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=2)]
        public string BoxSize;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=3)]
        public string PackValue;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=4)]
        public string CashOnDelivery;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=5)]
        public string AmountCashOnDelivery;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=6)]
        public string Insurance;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=7)]
        public string EMail;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=8)]
        public string FirstName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=9)]
        public string LastName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=10)]
        public string CompanyName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=11)]
        public string StreetName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=12)]
        public string BuildingNumber;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=13)]
        public string FlatNumber;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=14)]
        public string City;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=15)]
        public string PostCode;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=16)]
        public string PhoneNumber;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=17)]
        public string SenderEMail;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=18)]
        public string SenderFirstName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=19)]
        public string SenderLastName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=20)]
        public string SenderCompanyName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=21)]
        public string SenderStreetName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=22)]
        public string SenderBuildingNumber;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=23)]
        public string SenderFlatNumber;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=24)]
        public string SenderCity;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=25)]
        public string SenderPostCode;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=26)]
        public string SenderPhoneNumber;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=27)]
        public string SenderOrders;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=28)]
        public string ReturnDestinationCode;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=29)]
        public string ReturnEMail;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=30)]
        public string ReturnFirstName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=31)]
        public string ReturnLastName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=32)]
        public string ReturnCompanyName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=33)]
        public string ReturnStreetName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=34)]
        public string ReturnBuildingNumber;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=35)]
        public string ReturnFlatNumber;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=36)]
        public string ReturnCity;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=37)]
        public string ReturnPostCode;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=38)]
        public string ReturnPhoneNumber;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=39)]
        public string ReturnPack;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=40)]
        public string TransferDescription;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=41)]
        public string PrintAdress;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=42)]
        public string ReturnAvailable;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=43)]
        public string ReturnQuantity;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=44)]
        public string ConfirmTermsOfUse;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=45)]
        public string ConfirmMarketing;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=46)]
        public string ConfirmMailing;
        
        public GenerateLabelBusinessPackRuch2HomeRequest() {
        }
        
        public GenerateLabelBusinessPackRuch2HomeRequest(string PartnerID, string PartnerKey, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string PhoneNumber, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity, string ConfirmTermsOfUse, string ConfirmMarketing, string ConfirmMailing) {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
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
            this.ConfirmTermsOfUse = ConfirmTermsOfUse;
            this.ConfirmMarketing = ConfirmMarketing;
            this.ConfirmMailing = ConfirmMailing;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateLabelBusinessPackRuch2HomeResponse", WrapperNamespace="https://91.242.220.103/WebServicePwR", IsWrapped=true)]
    internal partial class GenerateLabelBusinessPackRuch2HomeResponse {
        
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=0)]
        public System.Data.DataSet GenerateLabelBusinessPackRuch2HomeResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] LabelData;
        
        public GenerateLabelBusinessPackRuch2HomeResponse() {
        }
        
        public GenerateLabelBusinessPackRuch2HomeResponse(System.Data.DataSet GenerateLabelBusinessPackRuch2HomeResult, byte[] LabelData) {
            this.GenerateLabelBusinessPackRuch2HomeResult = GenerateLabelBusinessPackRuch2HomeResult;
            this.LabelData = LabelData;
        }
    }
}

#pragma warning restore 1591
