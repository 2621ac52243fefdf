namespace DorvaTor.External.Ruch.ApiRuchTest {
    using System.Data;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateLabelBusinessPackListThree", WrapperNamespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", IsWrapped=true)]
    public class GenerateLabelBusinessPackListThreeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=0)]
        public string PartnerID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=1)]
        public string PartnerKey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=2)]
        public string AutoDestinationChange;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=3)]
        public DorvaTor.External.Ruch.ApiRuchTest.FormatPliku3 Format;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=4)]
        public DorvaTor.External.Ruch.ApiRuchTest.BusinessPack[] BusinessPackList;
        
        public GenerateLabelBusinessPackListThreeRequest() {
        }
        
        public GenerateLabelBusinessPackListThreeRequest(string PartnerID, string PartnerKey, string AutoDestinationChange, DorvaTor.External.Ruch.ApiRuchTest.FormatPliku3 Format, DorvaTor.External.Ruch.ApiRuchTest.BusinessPack[] BusinessPackList) {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
            this.AutoDestinationChange = AutoDestinationChange;
            this.Format = Format;
            this.BusinessPackList = BusinessPackList;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateLabelBusinessPackListThreeResponse", WrapperNamespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", IsWrapped=true)]
    public class GenerateLabelBusinessPackListThreeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=0)]
        public System.Data.DataSet GenerateLabelBusinessPackListThreeResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] LabelData;
        
        public GenerateLabelBusinessPackListThreeResponse() {
        }
        
        public GenerateLabelBusinessPackListThreeResponse(System.Data.DataSet GenerateLabelBusinessPackListThreeResult, byte[] LabelData) {
            this.GenerateLabelBusinessPackListThreeResult = GenerateLabelBusinessPackListThreeResult;
            this.LabelData = LabelData;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateBusinessPackSignature", WrapperNamespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", IsWrapped=true)]
    public class GenerateBusinessPackSignatureRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=0)]
        public string PartnerID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=1)]
        public string PartnerKey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=2)]
        public string DestinationCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=3)]
        public string AlternativeDestinationCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=4)]
        public string BoxSize;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=5)]
        public string PackValue;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=6)]
        public string CashOnDelivery;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=7)]
        public string AmountCashOnDelivery;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=8)]
        public string Insurance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=9)]
        public string EMail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=10)]
        public string FirstName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=11)]
        public string LastName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=12)]
        public string CompanyName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=13)]
        public string StreetName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=14)]
        public string BuildingNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=15)]
        public string FlatNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=16)]
        public string City;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=17)]
        public string PostCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=18)]
        public string PhoneNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=19)]
        public string SenderEMail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=20)]
        public string SenderFirstName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=21)]
        public string SenderLastName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=22)]
        public string SenderCompanyName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=23)]
        public string SenderStreetName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=24)]
        public string SenderBuildingNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=25)]
        public string SenderFlatNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=26)]
        public string SenderCity;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=27)]
        public string SenderPostCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=28)]
        public string SenderPhoneNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=29)]
        public string SenderOrders;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=30)]
        public string ReturnDestinationCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=31)]
        public string ReturnEMail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=32)]
        public string ReturnFirstName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=33)]
        public string ReturnLastName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=34)]
        public string ReturnCompanyName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=35)]
        public string ReturnStreetName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=36)]
        public string ReturnBuildingNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=37)]
        public string ReturnFlatNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=38)]
        public string ReturnCity;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=39)]
        public string ReturnPostCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=40)]
        public string ReturnPhoneNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=41)]
        public string ReturnPack;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=42)]
        public string TransferDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=43)]
        public string PrintAdress;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=44)]
        public string ReturnAvailable;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=45)]
        public string ReturnQuantity;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=46)]
        public string PrintType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=47)]
        public bool Signature;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=48)]
        public string SignatureInstrA1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=49)]
        public string SignatureInstrA2;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=50)]
        public bool SignatureB;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=51)]
        public string SignatureInstrB1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=52)]
        public string SignatureInstrB2;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=53)]
        public bool SignatureC;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=54)]
        public string SignatureInstrC1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=55)]
        public string SignatureInstrC2;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=56)]
        public bool SignatureD;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=57)]
        public string SignatureInstrD1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=58)]
        public string SignatureInstrD2;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=59)]
        public string SignaturePDFNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=60)]
        public bool Signaturequality;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=61)]
        public bool WindowType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=62)]
        public string WindowText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=63)]
        public string AutoDestinationChange;
        
        public GenerateBusinessPackSignatureRequest() {
        }
        
        public GenerateBusinessPackSignatureRequest(string PartnerID, string PartnerKey, string DestinationCode, string AlternativeDestinationCode, string BoxSize, string PackValue, string CashOnDelivery, string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, string PostCode, string PhoneNumber, string SenderEMail, string SenderFirstName, string SenderLastName, string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity, string PrintType, bool Signature, string SignatureInstrA1, string SignatureInstrA2, bool SignatureB, string SignatureInstrB1, string SignatureInstrB2, bool SignatureC, string SignatureInstrC1, string SignatureInstrC2, bool SignatureD, string SignatureInstrD1, string SignatureInstrD2, string SignaturePDFNumber, bool Signaturequality, bool WindowType, string WindowText, string AutoDestinationChange) {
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
            this.Signature = Signature;
            this.SignatureInstrA1 = SignatureInstrA1;
            this.SignatureInstrA2 = SignatureInstrA2;
            this.SignatureB = SignatureB;
            this.SignatureInstrB1 = SignatureInstrB1;
            this.SignatureInstrB2 = SignatureInstrB2;
            this.SignatureC = SignatureC;
            this.SignatureInstrC1 = SignatureInstrC1;
            this.SignatureInstrC2 = SignatureInstrC2;
            this.SignatureD = SignatureD;
            this.SignatureInstrD1 = SignatureInstrD1;
            this.SignatureInstrD2 = SignatureInstrD2;
            this.SignaturePDFNumber = SignaturePDFNumber;
            this.Signaturequality = Signaturequality;
            this.WindowType = WindowType;
            this.WindowText = WindowText;
            this.AutoDestinationChange = AutoDestinationChange;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateBusinessPackSignatureResponse", WrapperNamespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", IsWrapped=true)]
    public class GenerateBusinessPackSignatureResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=0)]
        public System.Data.DataSet GenerateBusinessPackSignatureResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] LabelData;
        
        public GenerateBusinessPackSignatureResponse() {
        }
        
        public GenerateBusinessPackSignatureResponse(System.Data.DataSet GenerateBusinessPackSignatureResult, byte[] LabelData) {
            this.GenerateBusinessPackSignatureResult = GenerateBusinessPackSignatureResult;
            this.LabelData = LabelData;
        }
    }
}
