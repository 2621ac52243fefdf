#pragma warning disable 1591

namespace DorvaTor.External.Dpd.WebApi {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DPDPackageObjServicesClient : System.ServiceModel.ClientBase<DPDPackageObjServices>, DPDPackageObjServices {
        
        public DPDPackageObjServicesClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        generatePackagesNumbersV4Response DPDPackageObjServices.generatePackagesNumbersV4(generatePackagesNumbersV4Request request) {
            return base.Channel.generatePackagesNumbersV4(request);
        }
        
        public packagesGenerationResponseV2 generatePackagesNumbersV4(packageOpenUMLFeV3[] openUMLFeV3, pkgNumsGenerationPolicyV1 pkgNumsGenerationPolicyV1, string langCode, authDataV1 authDataV1) {
            generatePackagesNumbersV4Request inValue = new generatePackagesNumbersV4Request();
            inValue.openUMLFeV3 = openUMLFeV3;
            inValue.pkgNumsGenerationPolicyV1 = pkgNumsGenerationPolicyV1;
            inValue.langCode = langCode;
            inValue.authDataV1 = authDataV1;
            generatePackagesNumbersV4Response retVal = ((DPDPackageObjServices)(this)).generatePackagesNumbersV4(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        generateSpedLabelsV1Response DPDPackageObjServices.generateSpedLabelsV1(generateSpedLabelsV1Request request) {
            return base.Channel.generateSpedLabelsV1(request);
        }
        
        public documentGenerationResponseV1 generateSpedLabelsV1(dpdServicesParamsV1 dpdServicesParamsV1, outputDocFormatDSPEnumV1 outputDocFormatV1, outputDocPageFormatDSPEnumV1 outputDocPageFormatV1, authDataV1 authDataV1) {
            generateSpedLabelsV1Request inValue = new generateSpedLabelsV1Request();
            inValue.dpdServicesParamsV1 = dpdServicesParamsV1;
            inValue.outputDocFormatV1 = outputDocFormatV1;
            inValue.outputDocPageFormatV1 = outputDocPageFormatV1;
            inValue.authDataV1 = authDataV1;
            generateSpedLabelsV1Response retVal = ((DPDPackageObjServices)(this)).generateSpedLabelsV1(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        generateProtocolV1Response DPDPackageObjServices.generateProtocolV1(generateProtocolV1Request request) {
            return base.Channel.generateProtocolV1(request);
        }
        
        public documentGenerationResponseV1 generateProtocolV1(dpdServicesParamsV1 dpdServicesParamsV1, outputDocFormatDSPEnumV1 outputDocFormatV1, outputDocPageFormatDSPEnumV1 outputDocPageFormatV1, authDataV1 authDataV1) {
            generateProtocolV1Request inValue = new generateProtocolV1Request();
            inValue.dpdServicesParamsV1 = dpdServicesParamsV1;
            inValue.outputDocFormatV1 = outputDocFormatV1;
            inValue.outputDocPageFormatV1 = outputDocPageFormatV1;
            inValue.authDataV1 = authDataV1;
            generateProtocolV1Response retVal = ((DPDPackageObjServices)(this)).generateProtocolV1(inValue);
            return retVal.@return;
        }
    }
}

#pragma warning restore 1591
