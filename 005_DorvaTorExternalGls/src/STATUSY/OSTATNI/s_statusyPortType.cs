namespace DorvaTor.External.Gls.STATUSY.OSTATNI {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://statusy.gls-poland.com.pl", ConfigurationName="DorvaTor.External.Gls.STATUSY.OSTATNI.s_statusyPortType")]
    internal interface s_statusyPortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://statusy.gls-poland.com.pl#f_Statusy", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        DorvaTor.External.Gls.STATUSY.OSTATNI.re_statusy f_Statusy(string q_nr_paczki);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://statusy.gls-poland.com.pl#f_Statusy", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        System.Threading.Tasks.Task<DorvaTor.External.Gls.STATUSY.OSTATNI.re_statusy> f_StatusyAsync(string q_nr_paczki);
    }
}
