namespace DorvaTor.External.GlsCz.API {
    using System.Diagnostics;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="getglshashResponse", WrapperNamespace="http://online.gls-czech.com/soap/ApplicationServices", IsWrapped=true)]
    internal class getglshashResponse {
        
        [MessageBodyMember(Namespace="", Order=0)]
        public string @return;
    }
}
