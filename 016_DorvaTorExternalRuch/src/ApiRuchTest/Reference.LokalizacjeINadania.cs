namespace DorvaTor.External.Ruch.ApiRuchTest {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GiveMeAllGallenexLocationResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class GiveMeAllGallenexLocationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public System.Data.DataSet GiveMeAllGallenexLocationResult;
        
        public GiveMeAllGallenexLocationResponse() {
        }
        
        public GiveMeAllGallenexLocationResponse(System.Data.DataSet GiveMeAllGallenexLocationResult) {
            this.GiveMeAllGallenexLocationResult = GiveMeAllGallenexLocationResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GiveMePSDProvince", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class GiveMePSDProvinceRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string Province;
        
        public GiveMePSDProvinceRequest() {
        }
        
        public GiveMePSDProvinceRequest(string Province) {
            this.Province = Province;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GiveMePSDProvinceResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class GiveMePSDProvinceResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public System.Data.DataSet GiveMePSDProvinceResult;
        
        public GiveMePSDProvinceResponse() {
        }
        
        public GiveMePSDProvinceResponse(System.Data.DataSet GiveMePSDProvinceResult) {
            this.GiveMePSDProvinceResult = GiveMePSDProvinceResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GiveMePSDZipcode", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class GiveMePSDZipcodeRequest {
        
        public GiveMePSDZipcodeRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GiveMePSDZipcodeResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class GiveMePSDZipcodeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public System.Data.DataSet GiveMePSDZipcodeResult;
        
        public GiveMePSDZipcodeResponse() {
        }
        
        public GiveMePSDZipcodeResponse(System.Data.DataSet GiveMePSDZipcodeResult) {
            this.GiveMePSDZipcodeResult = GiveMePSDZipcodeResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GiveMeCityPSDLocation", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class GiveMeCityPSDLocationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string City;
        
        public GiveMeCityPSDLocationRequest() {
        }
        
        public GiveMeCityPSDLocationRequest(string City) {
            this.City = City;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GiveMeCityPSDLocationResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class GiveMeCityPSDLocationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public System.Data.DataSet GiveMeCityPSDLocationResult;
        
        public GiveMeCityPSDLocationResponse() {
        }
        
        public GiveMeCityPSDLocationResponse(System.Data.DataSet GiveMeCityPSDLocationResult) {
            this.GiveMeCityPSDLocationResult = GiveMeCityPSDLocationResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateBusinessPack", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class GenerateBusinessPackRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string PartnerID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        public string PartnerKey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=2)]
        public string PhoneNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=3)]
        public string DestinationCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=4)]
        public string AlternativeDestinationCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=5)]
        public string BoxSize;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=6)]
        public string PackValue;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=7)]
        public string CashOnDelivery;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=8)]
        public string AmountCashOnDelivery;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=9)]
        public string Insurance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=10)]
        public string EMail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=11)]
        public string FirstName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=12)]
        public string LastName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=13)]
        public string CompanyName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=14)]
        public string StreetName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=15)]
        public string BuildingNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=16)]
        public string FlatNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=17)]
        public string City;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=18)]
        public string PostCode;
        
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
        
        public GenerateBusinessPackRequest() {
        }
        
        public GenerateBusinessPackRequest(
                    string PartnerID, 
                    string PartnerKey, 
                    string PhoneNumber, 
                    string DestinationCode, 
                    string AlternativeDestinationCode, 
                    string BoxSize, 
                    string PackValue, 
                    string CashOnDelivery, 
                    string AmountCashOnDelivery, 
                    string Insurance, 
                    string EMail, 
                    string FirstName, 
                    string LastName, 
                    string CompanyName, 
                    string StreetName, 
                    string BuildingNumber, 
                    string FlatNumber, 
                    string City, 
                    string PostCode, 
                    string SenderEMail, 
                    string SenderFirstName, 
                    string SenderLastName, 
                    string SenderCompanyName, 
                    string SenderStreetName, 
                    string SenderBuildingNumber, 
                    string SenderFlatNumber, 
                    string SenderCity, 
                    string SenderPostCode, 
                    string SenderPhoneNumber, 
                    string SenderOrders, 
                    string ReturnDestinationCode, 
                    string ReturnEMail, 
                    string ReturnFirstName, 
                    string ReturnLastName, 
                    string ReturnCompanyName, 
                    string ReturnStreetName, 
                    string ReturnBuildingNumber, 
                    string ReturnFlatNumber, 
                    string ReturnCity, 
                    string ReturnPostCode, 
                    string ReturnPhoneNumber, 
                    string ReturnPack, 
                    string TransferDescription, 
                    string PrintAdress, 
                    string ReturnAvailable, 
                    string ReturnQuantity) {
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
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateBusinessPackResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class GenerateBusinessPackResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public System.Data.DataSet GenerateBusinessPackResult;
        
        public GenerateBusinessPackResponse() {
        }
        
        public GenerateBusinessPackResponse(System.Data.DataSet GenerateBusinessPackResult) {
            this.GenerateBusinessPackResult = GenerateBusinessPackResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateBusinessPackTwo", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class GenerateBusinessPackTwoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string PartnerID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        public string PartnerKey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=2)]
        public string PhoneNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=3)]
        public string DestinationCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=4)]
        public string AlternativeDestinationCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=5)]
        public string BoxSize;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=6)]
        public string PackValue;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=7)]
        public string CashOnDelivery;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=8)]
        public string AmountCashOnDelivery;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=9)]
        public string Insurance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=10)]
        public string EMail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=11)]
        public string FirstName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=12)]
        public string LastName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=13)]
        public string CompanyName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=14)]
        public string StreetName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=15)]
        public string BuildingNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=16)]
        public string FlatNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=17)]
        public string City;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=18)]
        public string PostCode;
        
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
        public string AutoDestinationChange;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=47)]
        public string ConfirmTermsOfUse;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=48)]
        public string ConfirmMarketing;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=49)]
        public string CofirmMailing;
        
        public GenerateBusinessPackTwoRequest() {
        }
        
        public GenerateBusinessPackTwoRequest(
                    string PartnerID, 
                    string PartnerKey, 
                    string PhoneNumber, 
                    string DestinationCode, 
                    string AlternativeDestinationCode, 
                    string BoxSize, 
                    string PackValue, 
                    string CashOnDelivery, 
                    string AmountCashOnDelivery, 
                    string Insurance, 
                    string EMail, 
                    string FirstName, 
                    string LastName, 
                    string CompanyName, 
                    string StreetName, 
                    string BuildingNumber, 
                    string FlatNumber, 
                    string City, 
                    string PostCode, 
                    string SenderEMail, 
                    string SenderFirstName, 
                    string SenderLastName, 
                    string SenderCompanyName, 
                    string SenderStreetName, 
                    string SenderBuildingNumber, 
                    string SenderFlatNumber, 
                    string SenderCity, 
                    string SenderPostCode, 
                    string SenderPhoneNumber, 
                    string SenderOrders, 
                    string ReturnDestinationCode, 
                    string ReturnEMail, 
                    string ReturnFirstName, 
                    string ReturnLastName, 
                    string ReturnCompanyName, 
                    string ReturnStreetName, 
                    string ReturnBuildingNumber, 
                    string ReturnFlatNumber, 
                    string ReturnCity, 
                    string ReturnPostCode, 
                    string ReturnPhoneNumber, 
                    string ReturnPack, 
                    string TransferDescription, 
                    string PrintAdress, 
                    string ReturnAvailable, 
                    string ReturnQuantity, 
                    string AutoDestinationChange, 
                    string ConfirmTermsOfUse, 
                    string ConfirmMarketing, 
                    string CofirmMailing) {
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateBusinessPackTwoResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class GenerateBusinessPackTwoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public System.Data.DataSet GenerateBusinessPackTwoResult;
        
        public GenerateBusinessPackTwoResponse() {
        }
        
        public GenerateBusinessPackTwoResponse(System.Data.DataSet GenerateBusinessPackTwoResult) {
            this.GenerateBusinessPackTwoResult = GenerateBusinessPackTwoResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PutCustomerPackCanceled", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class PutCustomerPackCanceledRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string PackCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        public string PartnerID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=2)]
        public string PartnerKey;
        
        public PutCustomerPackCanceledRequest() {
        }
        
        public PutCustomerPackCanceledRequest(string PackCode, string PartnerID, string PartnerKey) {
            this.PackCode = PackCode;
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PutCustomerPackCanceledResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class PutCustomerPackCanceledResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public System.Data.DataSet PutCustomerPackCanceledResult;
        
        public PutCustomerPackCanceledResponse() {
        }
        
        public PutCustomerPackCanceledResponse(System.Data.DataSet PutCustomerPackCanceledResult) {
            this.PutCustomerPackCanceledResult = PutCustomerPackCanceledResult;
        }
    }
}
