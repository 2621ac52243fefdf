namespace DorvaTor.External.GlsCz.API {
    using System.Diagnostics;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="getprintedlabels_xml", WrapperNamespace="http://online.gls-czech.com/soap/ApplicationServices", IsWrapped=true)]
    internal class getprintedlabels_xmlRequest {
        
        [MessageBodyMember(Namespace="", Order=0)]
        public string username;
        
        [MessageBodyMember(Namespace="", Order=1)]
        public string password;
        
        [MessageBodyMember(Namespace="", Order=2)]
        public string senderid;
        
        [MessageBodyMember(Namespace="", Order=3)]
        public string data;
        
        [MessageBodyMember(Namespace="", Order=4)]
        public string printertemplate;
        
        [MessageBodyMember(Namespace="", Order=5)]
        public bool is_autoprint_pdfs;
    }
}
