namespace DorvaTor.External.Geis.API {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Language", Namespace = "http://schemas.datacontract.org/2004/07/GService.Manager")]
    internal enum Language : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PL,
    }
}
