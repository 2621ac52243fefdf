namespace DorvaTor.External.Ruch.ApiRuchTest {
    using System.Diagnostics;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CallPickupAllegro", WrapperNamespace="https://91.242.220.103/WebServicePwR", IsWrapped=true)]
    internal partial class CallPickupAllegroRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=0)]
        public string PartnerID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=1)]
        public string PartnerKey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=2)]
        public string[] PackList;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=3)]
        public System.DateTime ReadyDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=4)]
        public System.DateTime PickupDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=5)]
        public string PostCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=6)]
        public string City;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=7)]
        public string Street;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=8)]
        public string BuildingNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=9)]
        public string Email;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=10)]
        public string PartnerName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=11)]
        public string PersonName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=12)]
        public string PersonSurname;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=13)]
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
}
