namespace DorvaTor.External.Jas.ApiSoap
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfString", Namespace="http://web.jasfgb.com.pl/", ItemName="string")]
    internal class ArrayOfString : System.Collections.Generic.List<string> {
    }
}
