namespace DorvaTor.External.GlsCz.API {
    using System.Diagnostics;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="getglshash", WrapperNamespace="http://online.gls-czech.com/soap/ApplicationServices", IsWrapped=true)]
    internal class getglshashRequest {
        
        [MessageBodyMember(Namespace="", Order=0)]
        public string username;
        
        [MessageBodyMember(Namespace="", Order=1)]
        public string password;
        
        [MessageBodyMember(Namespace="", Order=2)]
        public string senderid;
        
        [MessageBodyMember(Namespace="", Order=3)]
        public string sender_name;
        
        [MessageBodyMember(Namespace="", Order=4)]
        public string sender_address;
        
        [MessageBodyMember(Namespace="", Order=5)]
        public string sender_city;
        
        [MessageBodyMember(Namespace="", Order=6)]
        public string sender_zipcode;
        
        [MessageBodyMember(Namespace="", Order=7)]
        public string sender_country;
        
        [MessageBodyMember(Namespace="", Order=8)]
        public string sender_contact;
        
        [MessageBodyMember(Namespace="", Order=9)]
        public string sender_phone;
        
        [MessageBodyMember(Namespace="", Order=10)]
        public string sender_email;
        
        [MessageBodyMember(Namespace="", Order=11)]
        public string consig_name;
        
        [MessageBodyMember(Namespace="", Order=12)]
        public string consig_address;
        
        [MessageBodyMember(Namespace="", Order=13)]
        public string consig_city;
        
        [MessageBodyMember(Namespace="", Order=14)]
        public string consig_zipcode;
        
        [MessageBodyMember(Namespace="", Order=15)]
        public string consig_country;
        
        [MessageBodyMember(Namespace="", Order=16)]
        public string consig_contact;
        
        [MessageBodyMember(Namespace="", Order=17)]
        public string consig_phone;
        
        [MessageBodyMember(Namespace="", Order=18)]
        public string consig_email;
        
        [MessageBodyMember(Namespace="", Order=19)]
        public int pcount;
        
        [MessageBodyMember(Namespace="", Order=20)]
        public string pickupdate;
        
        [MessageBodyMember(Namespace="", Order=21)]
        public string content;
        
        [MessageBodyMember(Namespace="", Order=22)]
        public string clientref;
        
        [MessageBodyMember(Namespace="", Order=23)]
        public decimal codamount;
        
        [MessageBodyMember(Namespace="", Order=24)]
        public string codref;
    }
}
