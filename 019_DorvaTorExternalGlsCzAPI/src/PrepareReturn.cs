namespace DorvaTor.External.GlsCz.API {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [SoapType(Namespace="http://online.gls-czech.com/soap/ApplicationServices")]
    internal class PrepareReturn {
        public bool successfull;
        public string errcode;
        public string errdesc;
        public string[] pcls;
    }
}
