namespace NORLETEC.UAD.AppraiserLicenseValidator.ASC.ASCSvc {
    

    /// <summary>
    /// The comparison a FilterCondition applies between its field and its operands.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum AvailableOperators {
        
        /// <remarks/>
        EqualTo,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="ASCSvc.ASCQuerySvcSoap")]
    public interface ASCQuerySvcSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetQueryableFields", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        NORLETEC.UAD.AppraiserLicenseValidator.ASC.ASCSvc.GetQueryableFieldsResponse GetQueryableFields(NORLETEC.UAD.AppraiserLicenseValidator.ASC.ASCSvc.GetQueryableFieldsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RunQuery", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        NORLETEC.UAD.AppraiserLicenseValidator.ASC.ASCSvc.RunQueryResponse RunQuery(NORLETEC.UAD.AppraiserLicenseValidator.ASC.ASCSvc.RunQueryRequest request);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetQueryableFields", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetQueryableFieldsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public NORLETEC.UAD.AppraiserLicenseValidator.ASC.ASCSvc.UserCredentialsSoapHeader UserCredentialsSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool bGetApplicableValues;
        
        public GetQueryableFieldsRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetQueryableFieldsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetQueryableFieldsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public NORLETEC.UAD.AppraiserLicenseValidator.ASC.ASCSvc.FieldHelper[] GetQueryableFieldsResult;
        
        public GetQueryableFieldsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RunQuery", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RunQueryRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public NORLETEC.UAD.AppraiserLicenseValidator.ASC.ASCSvc.UserCredentialsSoapHeader UserCredentialsSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string[] outputFields;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public NORLETEC.UAD.AppraiserLicenseValidator.ASC.ASCSvc.FilterCondition[] filters;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public bool showDiscipline;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int maxResults;
        
        public RunQueryRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RunQueryResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RunQueryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Data.DataSet RunQueryResult;
        
        public RunQueryResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ASCQuerySvcSoapChannel : NORLETEC.UAD.AppraiserLicenseValidator.ASC.ASCSvc.ASCQuerySvcSoap, System.ServiceModel.IClientChannel {
    }
}
