namespace DorvaTor.External.GlsCz.API {
    using System.Diagnostics;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="preparelabels", WrapperNamespace="http://online.gls-czech.com/soap/ApplicationServices", IsWrapped=true)]
    internal class preparelabelsRequest {
        
        [MessageBodyMember(Namespace="", Order=0)]
        public string username;
        
        [MessageBodyMember(Namespace="", Order=1)]
        public string password;
        
        [MessageBodyMember(Namespace="", Order=2)]
        public string senderid;
        
        [MessageBodyMember(Namespace="", Order=3)]
        public string data;
    }
}
