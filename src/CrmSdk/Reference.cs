namespace CRM.Tools.ODataQueryDesigner.CrmSdk {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="AttributePrivilegeCollection", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", ItemName="AttributePrivilege")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class AttributePrivilegeCollection : System.Collections.ObjectModel.ObservableCollection<AttributePrivilege> {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AttributePrivilege", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class AttributePrivilege : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Guid AttributeIdField;
        
        private int CanCreateField;
        
        private int CanReadField;
        
        private int CanUpdateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AttributeId {
            get {
                return this.AttributeIdField;
            }
            set {
                if ((this.AttributeIdField.Equals(value) != true)) {
                    this.AttributeIdField = value;
                    this.RaisePropertyChanged("AttributeId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CanCreate {
            get {
                return this.CanCreateField;
            }
            set {
                if ((this.CanCreateField.Equals(value) != true)) {
                    this.CanCreateField = value;
                    this.RaisePropertyChanged("CanCreate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CanRead {
            get {
                return this.CanReadField;
            }
            set {
                if ((this.CanReadField.Equals(value) != true)) {
                    this.CanReadField = value;
                    this.RaisePropertyChanged("CanRead");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CanUpdate {
            get {
                return this.CanUpdateField;
            }
            set {
                if ((this.CanUpdateField.Equals(value) != true)) {
                    this.CanUpdateField = value;
                    this.RaisePropertyChanged("CanUpdate");
                }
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="RelationshipQueryCollection", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", ItemName="KeyValuePairOfRelationshipQueryBaseX_PsK4FkN")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class RelationshipQueryCollection : System.Collections.ObjectModel.ObservableCollection<CRM.Tools.ODataQueryDesigner.DataModel.KeyValuePair<Relationship, QueryBase>> {
    }

    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DiscoveryServiceFault))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OrganizationServiceFault))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BaseServiceFault", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class BaseServiceFault : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int ErrorCodeField;
        
        private ErrorDetailCollection ErrorDetailsField;
        
        private string MessageField;
        
        private System.DateTime TimestampField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ErrorCode {
            get {
                return this.ErrorCodeField;
            }
            set {
                if ((this.ErrorCodeField.Equals(value) != true)) {
                    this.ErrorCodeField = value;
                    this.RaisePropertyChanged("ErrorCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ErrorDetailCollection ErrorDetails {
            get {
                return this.ErrorDetailsField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorDetailsField, value) != true)) {
                    this.ErrorDetailsField = value;
                    this.RaisePropertyChanged("ErrorDetails");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Timestamp {
            get {
                return this.TimestampField;
            }
            set {
                if ((this.TimestampField.Equals(value) != true)) {
                    this.TimestampField = value;
                    this.RaisePropertyChanged("Timestamp");
                }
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrganizationServiceFault", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class OrganizationServiceFault : BaseServiceFault {
        
        private OrganizationServiceFault InnerFaultField;
        
        private string TraceTextField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OrganizationServiceFault InnerFault {
            get {
                return this.InnerFaultField;
            }
            set {
                if ((object.ReferenceEquals(this.InnerFaultField, value) != true)) {
                    this.InnerFaultField = value;
                    this.RaisePropertyChanged("InnerFault");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TraceText {
            get {
                return this.TraceTextField;
            }
            set {
                if ((object.ReferenceEquals(this.TraceTextField, value) != true)) {
                    this.TraceTextField = value;
                    this.RaisePropertyChanged("TraceText");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ErrorDetailCollection", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", ItemName="KeyValuePairOfstringanyType")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ErrorDetailCollection : System.Collections.ObjectModel.ObservableCollection<CRM.Tools.ODataQueryDesigner.DataModel.KeyValuePair<string, object>> {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DiscoveryServiceFault", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class DiscoveryServiceFault : BaseServiceFault {
        
        private DiscoveryServiceFault InnerFaultField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DiscoveryServiceFault InnerFault {
            get {
                return this.InnerFaultField;
            }
            set {
                if ((object.ReferenceEquals(this.InnerFaultField, value) != true)) {
                    this.InnerFaultField = value;
                    this.RaisePropertyChanged("InnerFault");
                }
            }
        }
    }

    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityFilters))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrganizationRequest", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class OrganizationRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ParameterCollection ParametersField;
        
        private System.Nullable<System.Guid> RequestIdField;
        
        private string RequestNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ParameterCollection Parameters {
            get {
                return this.ParametersField;
            }
            set {
                if ((object.ReferenceEquals(this.ParametersField, value) != true)) {
                    this.ParametersField = value;
                    this.RaisePropertyChanged("Parameters");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> RequestId {
            get {
                return this.RequestIdField;
            }
            set {
                if ((this.RequestIdField.Equals(value) != true)) {
                    this.RequestIdField = value;
                    this.RaisePropertyChanged("RequestId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RequestName {
            get {
                return this.RequestNameField;
            }
            set {
                if ((object.ReferenceEquals(this.RequestNameField, value) != true)) {
                    this.RequestNameField = value;
                    this.RaisePropertyChanged("RequestName");
                }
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ParameterCollection", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", ItemName="KeyValuePairOfstringanyType")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ParameterCollection : System.Collections.ObjectModel.ObservableCollection<CRM.Tools.ODataQueryDesigner.DataModel.KeyValuePair<string, object>> {
    }

    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<EntityMetadata>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityMetadata))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrganizationResponse", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class OrganizationResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string ResponseNameField;
        
        private ParameterCollection ResultsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseName {
            get {
                return this.ResponseNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ResponseNameField, value) != true)) {
                    this.ResponseNameField = value;
                    this.RaisePropertyChanged("ResponseName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ParameterCollection Results {
            get {
                return this.ResultsField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultsField, value) != true)) {
                    this.ResultsField = value;
                    this.RaisePropertyChanged("Results");
                }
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

    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RelationshipMetadataBase))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ManyToManyRelationshipMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OneToManyRelationshipMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StatusAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EnumAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OptionSetMetadataBase))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BooleanOptionSetMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OptionMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StatusOptionMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StateOptionMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OptionSetMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityNameAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PicklistAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StateAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DecimalAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LookupAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MemoAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ManagedPropertyAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DateTimeAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BooleanAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(IntegerAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DoubleAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BigIntAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MoneyAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StringAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ManagedPropertyMetadata))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MetadataBase", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class MetadataBase : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<System.Guid> MetadataIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> MetadataId {
            get {
                return this.MetadataIdField;
            }
            set {
                if ((this.MetadataIdField.Equals(value) != true)) {
                    this.MetadataIdField = value;
                    this.RaisePropertyChanged("MetadataId");
                }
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Relationship", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class Relationship : object {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryBase", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class QueryBase : object {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Label", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class Label : object, System.ComponentModel.INotifyPropertyChanged {
        
        private LocalizedLabel UserLocalizedLabelField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LocalizedLabel UserLocalizedLabel {
            get {
                return this.UserLocalizedLabelField;
            }
            set {
                if ((object.ReferenceEquals(this.UserLocalizedLabelField, value) != true)) {
                    this.UserLocalizedLabelField = value;
                    this.RaisePropertyChanged("UserLocalizedLabel");
                }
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LocalizedLabel", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class LocalizedLabel : MetadataBase {
        
        private string LabelField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Label {
            get {
                return this.LabelField;
            }
            set {
                if ((object.ReferenceEquals(this.LabelField, value) != true)) {
                    this.LabelField = value;
                    this.RaisePropertyChanged("Label");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EntityMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class EntityMetadata : MetadataBase {
        
        private System.Collections.ObjectModel.ObservableCollection<AttributeMetadata> AttributesField;
        
        private string LogicalNameField;
        
        private System.Collections.ObjectModel.ObservableCollection<ManyToManyRelationshipMetadata> ManyToManyRelationshipsField;
        
        private System.Collections.ObjectModel.ObservableCollection<OneToManyRelationshipMetadata> ManyToOneRelationshipsField;
        
        private System.Collections.ObjectModel.ObservableCollection<OneToManyRelationshipMetadata> OneToManyRelationshipsField;
        
        private string SchemaNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<AttributeMetadata> Attributes {
            get {
                return this.AttributesField;
            }
            set {
                if ((object.ReferenceEquals(this.AttributesField, value) != true)) {
                    this.AttributesField = value;
                    this.RaisePropertyChanged("Attributes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LogicalName {
            get {
                return this.LogicalNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LogicalNameField, value) != true)) {
                    this.LogicalNameField = value;
                    this.RaisePropertyChanged("LogicalName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<ManyToManyRelationshipMetadata> ManyToManyRelationships {
            get {
                return this.ManyToManyRelationshipsField;
            }
            set {
                if ((object.ReferenceEquals(this.ManyToManyRelationshipsField, value) != true)) {
                    this.ManyToManyRelationshipsField = value;
                    this.RaisePropertyChanged("ManyToManyRelationships");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<OneToManyRelationshipMetadata> ManyToOneRelationships {
            get {
                return this.ManyToOneRelationshipsField;
            }
            set {
                if ((object.ReferenceEquals(this.ManyToOneRelationshipsField, value) != true)) {
                    this.ManyToOneRelationshipsField = value;
                    this.RaisePropertyChanged("ManyToOneRelationships");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<OneToManyRelationshipMetadata> OneToManyRelationships {
            get {
                return this.OneToManyRelationshipsField;
            }
            set {
                if ((object.ReferenceEquals(this.OneToManyRelationshipsField, value) != true)) {
                    this.OneToManyRelationshipsField = value;
                    this.RaisePropertyChanged("OneToManyRelationships");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SchemaName {
            get {
                return this.SchemaNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SchemaNameField, value) != true)) {
                    this.SchemaNameField = value;
                    this.RaisePropertyChanged("SchemaName");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AttributeMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class AttributeMetadata : MetadataBase {
        
        private string AttributeOfField;
        
        private System.Nullable<AttributeTypeCode> AttributeTypeField;
        
        private Label DisplayNameField;
        
        private string EntityLogicalNameField;
        
        private string SchemaNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AttributeOf {
            get {
                return this.AttributeOfField;
            }
            set {
                if ((object.ReferenceEquals(this.AttributeOfField, value) != true)) {
                    this.AttributeOfField = value;
                    this.RaisePropertyChanged("AttributeOf");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<AttributeTypeCode> AttributeType {
            get {
                return this.AttributeTypeField;
            }
            set {
                if ((this.AttributeTypeField.Equals(value) != true)) {
                    this.AttributeTypeField = value;
                    this.RaisePropertyChanged("AttributeType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Label DisplayName {
            get {
                return this.DisplayNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DisplayNameField, value) != true)) {
                    this.DisplayNameField = value;
                    this.RaisePropertyChanged("DisplayName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EntityLogicalName {
            get {
                return this.EntityLogicalNameField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityLogicalNameField, value) != true)) {
                    this.EntityLogicalNameField = value;
                    this.RaisePropertyChanged("EntityLogicalName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SchemaName {
            get {
                return this.SchemaNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SchemaNameField, value) != true)) {
                    this.SchemaNameField = value;
                    this.RaisePropertyChanged("SchemaName");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BooleanAttributeMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class BooleanAttributeMetadata : AttributeMetadata {
        
        private BooleanOptionSetMetadata OptionSetField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BooleanOptionSetMetadata OptionSet {
            get {
                return this.OptionSetField;
            }
            set {
                if ((object.ReferenceEquals(this.OptionSetField, value) != true)) {
                    this.OptionSetField = value;
                    this.RaisePropertyChanged("OptionSet");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumAttributeMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class EnumAttributeMetadata : AttributeMetadata {
        
        private OptionSetMetadata OptionSetField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OptionSetMetadata OptionSet {
            get {
                return this.OptionSetField;
            }
            set {
                if ((object.ReferenceEquals(this.OptionSetField, value) != true)) {
                    this.OptionSetField = value;
                    this.RaisePropertyChanged("OptionSet");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PicklistAttributeMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PicklistAttributeMetadata : EnumAttributeMetadata {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StateAttributeMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class StateAttributeMetadata : EnumAttributeMetadata {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StatusAttributeMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class StatusAttributeMetadata : EnumAttributeMetadata {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EntityNameAttributeMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class EntityNameAttributeMetadata : EnumAttributeMetadata {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BigIntAttributeMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class BigIntAttributeMetadata : AttributeMetadata {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DateTimeAttributeMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class DateTimeAttributeMetadata : AttributeMetadata {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DecimalAttributeMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class DecimalAttributeMetadata : AttributeMetadata {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DoubleAttributeMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class DoubleAttributeMetadata : AttributeMetadata {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IntegerAttributeMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class IntegerAttributeMetadata : AttributeMetadata {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LookupAttributeMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class LookupAttributeMetadata : AttributeMetadata {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ManagedPropertyAttributeMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ManagedPropertyAttributeMetadata : AttributeMetadata {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MemoAttributeMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class MemoAttributeMetadata : AttributeMetadata {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MoneyAttributeMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class MoneyAttributeMetadata : AttributeMetadata {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StringAttributeMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class StringAttributeMetadata : AttributeMetadata {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OptionSetMetadataBase", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class OptionSetMetadataBase : MetadataBase {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BooleanOptionSetMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class BooleanOptionSetMetadata : OptionSetMetadataBase {
        
        private OptionMetadata FalseOptionField;
        
        private OptionMetadata TrueOptionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OptionMetadata FalseOption {
            get {
                return this.FalseOptionField;
            }
            set {
                if ((object.ReferenceEquals(this.FalseOptionField, value) != true)) {
                    this.FalseOptionField = value;
                    this.RaisePropertyChanged("FalseOption");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OptionMetadata TrueOption {
            get {
                return this.TrueOptionField;
            }
            set {
                if ((object.ReferenceEquals(this.TrueOptionField, value) != true)) {
                    this.TrueOptionField = value;
                    this.RaisePropertyChanged("TrueOption");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OptionSetMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class OptionSetMetadata : OptionSetMetadataBase {
        
        private System.Collections.ObjectModel.ObservableCollection<OptionMetadata> OptionsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<OptionMetadata> Options {
            get {
                return this.OptionsField;
            }
            set {
                if ((object.ReferenceEquals(this.OptionsField, value) != true)) {
                    this.OptionsField = value;
                    this.RaisePropertyChanged("Options");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OptionMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class OptionMetadata : MetadataBase {
        
        private Label LabelField;
        
        private System.Nullable<int> ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Label Label {
            get {
                return this.LabelField;
            }
            set {
                if ((object.ReferenceEquals(this.LabelField, value) != true)) {
                    this.LabelField = value;
                    this.RaisePropertyChanged("Label");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Value {
            get {
                return this.ValueField;
            }
            set {
                if ((this.ValueField.Equals(value) != true)) {
                    this.ValueField = value;
                    this.RaisePropertyChanged("Value");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StateOptionMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class StateOptionMetadata : OptionMetadata {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StatusOptionMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class StatusOptionMetadata : OptionMetadata {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ManagedPropertyMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ManagedPropertyMetadata : MetadataBase {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RelationshipMetadataBase", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class RelationshipMetadataBase : MetadataBase {
        
        private System.Nullable<bool> IsValidForAdvancedFindField;
        
        private string SchemaNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsValidForAdvancedFind {
            get {
                return this.IsValidForAdvancedFindField;
            }
            set {
                if ((this.IsValidForAdvancedFindField.Equals(value) != true)) {
                    this.IsValidForAdvancedFindField = value;
                    this.RaisePropertyChanged("IsValidForAdvancedFind");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SchemaName {
            get {
                return this.SchemaNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SchemaNameField, value) != true)) {
                    this.SchemaNameField = value;
                    this.RaisePropertyChanged("SchemaName");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OneToManyRelationshipMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class OneToManyRelationshipMetadata : RelationshipMetadataBase {
        
        private string ReferencedEntityField;
        
        private string ReferencingEntityField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReferencedEntity {
            get {
                return this.ReferencedEntityField;
            }
            set {
                if ((object.ReferenceEquals(this.ReferencedEntityField, value) != true)) {
                    this.ReferencedEntityField = value;
                    this.RaisePropertyChanged("ReferencedEntity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReferencingEntity {
            get {
                return this.ReferencingEntityField;
            }
            set {
                if ((object.ReferenceEquals(this.ReferencingEntityField, value) != true)) {
                    this.ReferencingEntityField = value;
                    this.RaisePropertyChanged("ReferencingEntity");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ManyToManyRelationshipMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ManyToManyRelationshipMetadata : RelationshipMetadataBase {
        
        private string Entity1LogicalNameField;
        
        private string Entity2LogicalNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Entity1LogicalName {
            get {
                return this.Entity1LogicalNameField;
            }
            set {
                if ((object.ReferenceEquals(this.Entity1LogicalNameField, value) != true)) {
                    this.Entity1LogicalNameField = value;
                    this.RaisePropertyChanged("Entity1LogicalName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Entity2LogicalName {
            get {
                return this.Entity2LogicalNameField;
            }
            set {
                if ((object.ReferenceEquals(this.Entity2LogicalNameField, value) != true)) {
                    this.Entity2LogicalNameField = value;
                    this.RaisePropertyChanged("Entity2LogicalName");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Contracts/Services", ConfigurationName="CrmSdk.IOrganizationService")]
    public interface IOrganizationService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://schemas.microsoft.com/xrm/2011/Contracts/Services/IOrganizationService/Execute", ReplyAction="http://schemas.microsoft.com/xrm/2011/Contracts/Services/IOrganizationService/ExecuteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OrganizationServiceFault), Action="http://schemas.microsoft.com/xrm/2011/Contracts/Services/IOrganizationService/ExecuteOrganizationServiceFaultFault", Name="OrganizationServiceFault", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
        System.IAsyncResult BeginExecute(OrganizationRequest request, System.AsyncCallback callback, object asyncState);
        
        OrganizationResponse EndExecute(System.IAsyncResult result);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExecuteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExecuteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public OrganizationResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((OrganizationResponse)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class OrganizationServiceClient : System.ServiceModel.ClientBase<IOrganizationService>, IOrganizationService {
        
        private BeginOperationDelegate onBeginExecuteDelegate;
        
        private EndOperationDelegate onEndExecuteDelegate;
        
        private System.Threading.SendOrPostCallback onExecuteCompletedDelegate;
        
        public OrganizationServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<ExecuteCompletedEventArgs> ExecuteCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IOrganizationService.BeginExecute(OrganizationRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExecute(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OrganizationResponse IOrganizationService.EndExecute(System.IAsyncResult result) {
            return base.Channel.EndExecute(result);
        }
        
        private System.IAsyncResult OnBeginExecute(object[] inValues, System.AsyncCallback callback, object asyncState) {
            OrganizationRequest request = ((OrganizationRequest)(inValues[0]));
            return ((IOrganizationService)(this)).BeginExecute(request, callback, asyncState);
        }
        
        private object[] OnEndExecute(System.IAsyncResult result) {
            OrganizationResponse retVal = ((IOrganizationService)(this)).EndExecute(result);
            return new object[] {
                    retVal};
        }
        
        private void OnExecuteCompleted(object state) {
            if ((this.ExecuteCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ExecuteCompleted(this, new ExecuteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ExecuteAsync(OrganizationRequest request) {
            this.ExecuteAsync(request, null);
        }
        
        public void ExecuteAsync(OrganizationRequest request, object userState) {
            if ((this.onBeginExecuteDelegate == null)) {
                this.onBeginExecuteDelegate = new BeginOperationDelegate(this.OnBeginExecute);
            }
            if ((this.onEndExecuteDelegate == null)) {
                this.onEndExecuteDelegate = new EndOperationDelegate(this.OnEndExecute);
            }
            if ((this.onExecuteCompletedDelegate == null)) {
                this.onExecuteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExecuteCompleted);
            }
            base.InvokeAsync(this.onBeginExecuteDelegate, new object[] {
                        request}, this.onEndExecuteDelegate, this.onExecuteCompletedDelegate, userState);
        }
    }
}
