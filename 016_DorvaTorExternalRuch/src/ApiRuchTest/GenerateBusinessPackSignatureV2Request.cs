namespace DorvaTor.External.Ruch.ApiRuchTest
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateBusinessPackSignatureV2", WrapperNamespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", IsWrapped=true)]
    public partial class GenerateBusinessPackSignatureV2Request
    {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=0)]
        public string PartnerID;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=1)]
        public string PartnerKey;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=2)]
        public string DestinationCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=3)]
        public string AlternativeDestinationCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=4)]
        public string BoxSize;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=5)]
        public string PackValue;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=6)]
        public string CashOnDelivery;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=7)]
        public string AmountCashOnDelivery;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=8)]
        public string Insurance;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=9)]
        public string EMail;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=10)]
        public string FirstName;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=11)]
        public string LastName;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=12)]
        public string CompanyName;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=13)]
        public string StreetName;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=14)]
        public string BuildingNumber;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=15)]
        public string FlatNumber;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=16)]
        public string City;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=17)]
        public string PostCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=18)]
        public string PhoneNumber;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=19)]
        public string SenderEMail;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=20)]
        public string SenderFirstName;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=21)]
        public string SenderLastName;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=22)]
        public string SenderCompanyName;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=23)]
        public string SenderStreetName;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=24)]
        public string SenderBuildingNumber;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=25)]
        public string SenderFlatNumber;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=26)]
        public string SenderCity;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=27)]
        public string SenderPostCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=28)]
        public string SenderPhoneNumber;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=29)]
        public string SenderOrders;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=30)]
        public string ReturnDestinationCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=31)]
        public string ReturnEMail;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=32)]
        public string ReturnFirstName;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=33)]
        public string ReturnLastName;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=34)]
        public string ReturnCompanyName;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=35)]
        public string ReturnStreetName;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=36)]
        public string ReturnBuildingNumber;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=37)]
        public string ReturnFlatNumber;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=38)]
        public string ReturnCity;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=39)]
        public string ReturnPostCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=40)]
        public string ReturnPhoneNumber;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=41)]
        public string ReturnPack;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=42)]
        public string TransferDescription;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=43)]
        public string PrintAdress;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=44)]
        public string ReturnAvailable;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=45)]
        public string ReturnQuantity;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=46)]
        public string PrintType;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=47)]
        public bool Signature;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=48)]
        public string SignatureInstrA1;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=49)]
        public string SignatureInstrA2;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=50)]
        public bool SignatureB;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=51)]
        public string SignatureInstrB1;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=52)]
        public string SignatureInstrB2;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=53)]
        public bool SignatureC;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=54)]
        public string SignatureInstrC1;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=55)]
        public string SignatureInstrC2;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=56)]
        public bool SignatureD;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=57)]
        public string SignatureInstrD1;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=58)]
        public string SignatureInstrD2;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=59)]
        public string SignatureInstrD3;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=60)]
        public string SignatureInstrD4;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=61)]
        public string SignaturePDFNumber;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=62)]
        public bool Signaturequality;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=63)]
        public bool WindowType;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=64)]
        public string WindowText;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=65)]
        public string WindowTextVerification;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=66)]
        public string AutoDestinationChange;
        
        /// <remarks/>
        public GenerateBusinessPackSignatureV2Request()
        {
        }
        
        /// <remarks/>
        public GenerateBusinessPackSignatureV2Request(string PartnerID, string PartnerKey, string DestinationCode, 
                string AlternativeDestinationCode, string BoxSize, string PackValue, string CashOnDelivery, 
                string AmountCashOnDelivery, string Insurance, string EMail, string FirstName, string LastName, 
                string CompanyName, string StreetName, string BuildingNumber, string FlatNumber, string City, 
                string PostCode, string PhoneNumber, string SenderEMail, string SenderFirstName, string SenderLastName, 
                string SenderCompanyName, string SenderStreetName, string SenderBuildingNumber, string SenderFlatNumber, 
                string SenderCity, string SenderPostCode, string SenderPhoneNumber, string SenderOrders, string ReturnDestinationCode, 
                string ReturnEMail, string ReturnFirstName, string ReturnLastName, string ReturnCompanyName, string ReturnStreetName, 
                string ReturnBuildingNumber, string ReturnFlatNumber, string ReturnCity, string ReturnPostCode, string ReturnPhoneNumber, 
                string ReturnPack, string TransferDescription, string PrintAdress, string ReturnAvailable, string ReturnQuantity, 
                string PrintType, bool Signature, string SignatureInstrA1, string SignatureInstrA2, bool SignatureB, 
                string SignatureInstrB1, string SignatureInstrB2, bool SignatureC, string SignatureInstrC1, string SignatureInstrC2, 
                bool SignatureD, string SignatureInstrD1, string SignatureInstrD2, string SignatureInstrD3, string SignatureInstrD4, 
                string SignaturePDFNumber, bool Signaturequality, bool WindowType, string WindowText, string WindowTextVerification, 
                string AutoDestinationChange)
        {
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
            this.SignatureInstrD3 = SignatureInstrD3;
            this.SignatureInstrD4 = SignatureInstrD4;
            this.SignaturePDFNumber = SignaturePDFNumber;
            this.Signaturequality = Signaturequality;
            this.WindowType = WindowType;
            this.WindowText = WindowText;
            this.WindowTextVerification = WindowTextVerification;
            this.AutoDestinationChange = AutoDestinationChange;
        }
    }
}
