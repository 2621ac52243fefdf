namespace DorvaTor.External.Geis.API {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ResponseStatus", Namespace = "http://schemas.datacontract.org/2004/07/GService.Manager")]
    internal enum ResponseStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Processed,
    }
}
