#pragma warning disable
namespace DorvaTor.External.Gls.Ade2 {
    using System.ServiceModel;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Ade2PortTypeClient : System.ServiceModel.ClientBase<Ade2PortType>, Ade2PortType {
        
        public Ade2PortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        adeLoginResponse Ade2PortType.adeLogin(adeLoginRequest request) {
            return base.Channel.adeLogin(request);
        }
        
        public cSession adeLogin(string user_name, string user_password) {
            adeLoginRequest inValue = new adeLoginRequest();
            inValue.user_name = user_name;
            inValue.user_password = user_password;
            adeLoginResponse retVal = ((Ade2PortType)(this)).adeLogin(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        adeLoginIntegratorResponse Ade2PortType.adeLoginIntegrator(adeLoginIntegratorRequest request) {
            return base.Channel.adeLoginIntegrator(request);
        }
        
        public cSession adeLoginIntegrator(string user_name, string user_password, string integrator) {
            adeLoginIntegratorRequest inValue = new adeLoginIntegratorRequest();
            inValue.user_name = user_name;
            inValue.user_password = user_password;
            inValue.integrator = integrator;
            adeLoginIntegratorResponse retVal = ((Ade2PortType)(this)).adeLoginIntegrator(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        adePreparingBox_InsertResponse Ade2PortType.adePreparingBox_Insert(adePreparingBox_InsertRequest request) {
            return base.Channel.adePreparingBox_Insert(request);
        }
        
        public cID adePreparingBox_Insert(string session, cConsign consign_prep_data) {
            adePreparingBox_InsertRequest inValue = new adePreparingBox_InsertRequest();
            inValue.session = session;
            inValue.consign_prep_data = consign_prep_data;
            adePreparingBox_InsertResponse retVal = ((Ade2PortType)(this)).adePreparingBox_Insert(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        adePreparingBox_GetConsignResponse Ade2PortType.adePreparingBox_GetConsign(adePreparingBox_GetConsignRequest request) {
            return base.Channel.adePreparingBox_GetConsign(request);
        }
        
        public cConsign adePreparingBox_GetConsign(string session, int id) {
            adePreparingBox_GetConsignRequest inValue = new adePreparingBox_GetConsignRequest();
            inValue.session = session;
            inValue.id = id;
            adePreparingBox_GetConsignResponse retVal = ((Ade2PortType)(this)).adePreparingBox_GetConsign(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        adePreparingBox_GetConsignLabelsResponse Ade2PortType.adePreparingBox_GetConsignLabels(adePreparingBox_GetConsignLabelsRequest request) {
            return base.Channel.adePreparingBox_GetConsignLabels(request);
        }
        
        public cLabels adePreparingBox_GetConsignLabels(string session, int id, string mode) {
            adePreparingBox_GetConsignLabelsRequest inValue = new adePreparingBox_GetConsignLabelsRequest();
            inValue.session = session;
            inValue.id = id;
            inValue.mode = mode;
            adePreparingBox_GetConsignLabelsResponse retVal = ((Ade2PortType)(this)).adePreparingBox_GetConsignLabels(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        adePreparingBox_DeleteConsignResponse Ade2PortType.adePreparingBox_DeleteConsign(adePreparingBox_DeleteConsignRequest request) {
            return base.Channel.adePreparingBox_DeleteConsign(request);
        }
        
        public cID adePreparingBox_DeleteConsign(string session, int id) {
            adePreparingBox_DeleteConsignRequest inValue = new adePreparingBox_DeleteConsignRequest();
            inValue.session = session;
            inValue.id = id;
            adePreparingBox_DeleteConsignResponse retVal = ((Ade2PortType)(this)).adePreparingBox_DeleteConsign(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        adePickup_GetParcelLabelResponse Ade2PortType.adePickup_GetParcelLabel(adePickup_GetParcelLabelRequest request) {
            return base.Channel.adePickup_GetParcelLabel(request);
        }
        
        public cLabels adePickup_GetParcelLabel(string session, string number, string mode) {
            adePickup_GetParcelLabelRequest inValue = new adePickup_GetParcelLabelRequest();
            inValue.session = session;
            inValue.number = number;
            inValue.mode = mode;
            adePickup_GetParcelLabelResponse retVal = ((Ade2PortType)(this)).adePickup_GetParcelLabel(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        adePickup_GetParcelsLabelsResponse Ade2PortType.adePickup_GetParcelsLabels(adePickup_GetParcelsLabelsRequest request) {
            return base.Channel.adePickup_GetParcelsLabels(request);
        }
        
        public cLabels adePickup_GetParcelsLabels(string session, string[] numbers, string mode) {
            adePickup_GetParcelsLabelsRequest inValue = new adePickup_GetParcelsLabelsRequest();
            inValue.session = session;
            inValue.numbers = numbers;
            inValue.mode = mode;
            adePickup_GetParcelsLabelsResponse retVal = ((Ade2PortType)(this)).adePickup_GetParcelsLabels(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        adePickup_GetReceiptResponse Ade2PortType.adePickup_GetReceipt(adePickup_GetReceiptRequest request) {
            return base.Channel.adePickup_GetReceipt(request);
        }
        
        public cReceipt adePickup_GetReceipt(string session, int id, string mode) {
            adePickup_GetReceiptRequest inValue = new adePickup_GetReceiptRequest();
            inValue.session = session;
            inValue.id = id;
            inValue.mode = mode;
            adePickup_GetReceiptResponse retVal = ((Ade2PortType)(this)).adePickup_GetReceipt(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        adePickup_CreateResponse Ade2PortType.adePickup_Create(adePickup_CreateRequest request) {
            return base.Channel.adePickup_Create(request);
        }
        
        public cID adePickup_Create(string session, int[] consigns_ids, string desc) {
            adePickup_CreateRequest inValue = new adePickup_CreateRequest();
            inValue.session = session;
            inValue.consigns_ids = consigns_ids;
            inValue.desc = desc;
            adePickup_CreateResponse retVal = ((Ade2PortType)(this)).adePickup_Create(inValue);
            return retVal.@return;
        }
    }
}
#pragma warning restore
