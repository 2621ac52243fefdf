namespace DorvaTor.External.Schenker.TransportOrders {
    using System;

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getAdrDictionaryRequest", WrapperNamespace="http://api.schenker.pl/TransportOrders/", IsWrapped=true)]
    class getAdrDictionaryRequest {
    }
}
