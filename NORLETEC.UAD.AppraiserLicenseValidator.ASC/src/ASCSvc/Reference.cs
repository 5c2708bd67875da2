namespace NORLETEC.UAD.AppraiserLicenseValidator.ASC.ASCSvc {
    using System.Data;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class UserCredentialsSoapHeader : System.ComponentModel.INotifyPropertyChanged {
        
        private string userNameField;
        
        private string passwordField;

        private System.Xml.XmlAttribute[] anyAttrField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
                this.RaisePropertyChanged("UserName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
                this.RaisePropertyChanged("Password");
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
                this.RaisePropertyChanged("AnyAttr");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class FilterCondition : System.ComponentModel.INotifyPropertyChanged {
        
        private string fieldNameField;

        private AvailableOperators operatorField;

        private string[] operandsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string FieldName {
            get {
                return this.fieldNameField;
            }
            set {
                this.fieldNameField = value;
                this.RaisePropertyChanged("FieldName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public AvailableOperators Operator {
            get {
                return this.operatorField;
            }
            set {
                this.operatorField = value;
                this.RaisePropertyChanged("Operator");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public string[] Operands {
            get {
                return this.operandsField;
            }
            set {
                this.operandsField = value;
                this.RaisePropertyChanged("Operands");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ValueHelper : System.ComponentModel.INotifyPropertyChanged {
        
        private string textField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
                this.RaisePropertyChanged("Text");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class FieldHelper : System.ComponentModel.INotifyPropertyChanged {
        
        private string fieldNameField;
        
        private string fieldTypeField;

        private ValueHelper[] applicableValuesField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string FieldName {
            get {
                return this.fieldNameField;
            }
            set {
                this.fieldNameField = value;
                this.RaisePropertyChanged("FieldName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string FieldType {
            get {
                return this.fieldTypeField;
            }
            set {
                this.fieldTypeField = value;
                this.RaisePropertyChanged("FieldType");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public ValueHelper[] ApplicableValues {
            get {
                return this.applicableValuesField;
            }
            set {
                this.applicableValuesField = value;
                this.RaisePropertyChanged("ApplicableValues");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ASCQuerySvcSoapClient : System.ServiceModel.ClientBase<global::NORLETEC.UAD.AppraiserLicenseValidator.ASC.ASCSvc.ASCQuerySvcSoap>, global::NORLETEC.UAD.AppraiserLicenseValidator.ASC.ASCSvc.ASCQuerySvcSoap {
        
        public ASCQuerySvcSoapClient() {
        }
        
        public ASCQuerySvcSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ASCQuerySvcSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ASCQuerySvcSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ASCQuerySvcSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NORLETEC.UAD.AppraiserLicenseValidator.ASC.ASCSvc.GetQueryableFieldsResponse NORLETEC.UAD.AppraiserLicenseValidator.ASC.ASCSvc.ASCQuerySvcSoap.GetQueryableFields(NORLETEC.UAD.AppraiserLicenseValidator.ASC.ASCSvc.GetQueryableFieldsRequest request) {
            return base.Channel.GetQueryableFields(request);
        }
        
        public NORLETEC.UAD.AppraiserLicenseValidator.ASC.ASCSvc.FieldHelper[] GetQueryableFields(NORLETEC.UAD.AppraiserLicenseValidator.ASC.ASCSvc.UserCredentialsSoapHeader UserCredentialsSoapHeader, bool bGetApplicableValues) {
            NORLETEC.UAD.AppraiserLicenseValidator.ASC.ASCSvc.GetQueryableFieldsRequest inValue = new NORLETEC.UAD.AppraiserLicenseValidator.ASC.ASCSvc.GetQueryableFieldsRequest();
            inValue.UserCredentialsSoapHeader = UserCredentialsSoapHeader;
            inValue.bGetApplicableValues = bGetApplicableValues;
            NORLETEC.UAD.AppraiserLicenseValidator.ASC.ASCSvc.GetQueryableFieldsResponse retVal = ((NORLETEC.UAD.AppraiserLicenseValidator.ASC.ASCSvc.ASCQuerySvcSoap)(this)).GetQueryableFields(inValue);
            return retVal.GetQueryableFieldsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NORLETEC.UAD.AppraiserLicenseValidator.ASC.ASCSvc.RunQueryResponse NORLETEC.UAD.AppraiserLicenseValidator.ASC.ASCSvc.ASCQuerySvcSoap.RunQuery(NORLETEC.UAD.AppraiserLicenseValidator.ASC.ASCSvc.RunQueryRequest request) {
            return base.Channel.RunQuery(request);
        }
        
        public System.Data.DataSet RunQuery(NORLETEC.UAD.AppraiserLicenseValidator.ASC.ASCSvc.UserCredentialsSoapHeader UserCredentialsSoapHeader, string[] outputFields, NORLETEC.UAD.AppraiserLicenseValidator.ASC.ASCSvc.FilterCondition[] filters, bool showDiscipline, int maxResults) {
            NORLETEC.UAD.AppraiserLicenseValidator.ASC.ASCSvc.RunQueryRequest inValue = new NORLETEC.UAD.AppraiserLicenseValidator.ASC.ASCSvc.RunQueryRequest();
            inValue.UserCredentialsSoapHeader = UserCredentialsSoapHeader;
            inValue.outputFields = outputFields;
            inValue.filters = filters;
            inValue.showDiscipline = showDiscipline;
            inValue.maxResults = maxResults;
            NORLETEC.UAD.AppraiserLicenseValidator.ASC.ASCSvc.RunQueryResponse retVal = ((NORLETEC.UAD.AppraiserLicenseValidator.ASC.ASCSvc.ASCQuerySvcSoap)(this)).RunQuery(inValue);
            return retVal.RunQueryResult;
        }
    }
}
