namespace CRM.Tools.ODataQueryDesigner
{
    using System.Linq;
    using System;

    public enum SortDirection
    {
        asc = 0,
        desc = 1,
    }
}

namespace CRM.Tools.ODataQueryDesigner.CrmSdk
{
    /// <summary>
    /// AccessRights
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.FlagsAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccessRights", Namespace="http://schemas.microsoft.com/crm/2011/Contracts")]
    public enum AccessRights : int {

        /// <summary>
        /// None
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,

        /// <summary>
        /// ReadAccess
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReadAccess = 1,

        /// <summary>
        /// WriteAccess
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WriteAccess = 2,

        /// <summary>
        /// AppendAccess
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AppendAccess = 4,

        /// <summary>
        /// AppendToAccess
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AppendToAccess = 16,

        /// <summary>
        /// CreateAccess
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CreateAccess = 32,

        /// <summary>
        /// DeleteAccess
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeleteAccess = 65536,

        /// <summary>
        /// ShareAccess
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ShareAccess = 262144,

        /// <summary>
        /// AssignAccess
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AssignAccess = 524288,
    }

    /// <summary>
    /// Contains the different kinds of behavior for displaying Associated Menus
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AssociatedMenuBehavior", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    public enum AssociatedMenuBehavior : int {

        /// <summary>
        /// The collection name will be used for the menu when rendering the menu
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UseCollectionName = 0,

        /// <summary>
        /// The label text will be used for the menu when rendering the menu
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UseLabel = 1,

        /// <summary>
        /// The menu will not be displayed.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DoNotDisplay = 2,
    }

    /// <summary>
    /// Contains predefined values that are used by the system when rendering menus for associated entities
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AssociatedMenuGroup", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    public enum AssociatedMenuGroup : int {

        /// <summary>
        /// Associated menu will be displayed in the Details group
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Details = 0,

        /// <summary>
        /// Associated Menu will be displayed in the Sales group
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sales = 1,

        /// <summary>
        /// Associated Menu will be displayed in the Service group
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Service = 2,

        /// <summary>
        /// Associated Menu will be displayed in the Marketing group
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Marketing = 3,
    }

    /// <summary>
    /// Contains values that specify if an attribute value is required when a record is created or updated.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AttributeRequiredLevel", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    public enum AttributeRequiredLevel : int {

        /// <summary>
        /// No enforcement is made for creating or updating the attribute value.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,

        /// <summary>
        /// The attribute is required for creating and updating the attribute value and cannot have a null value when the record is saved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemRequired = 1,

        /// <summary>
        /// When creating a record, the attribute is required and cannot have a null value. When updating a record, the attribute is not required.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ApplicationRequired = 2,

        /// <summary>
        /// The attribute is required for creating and updating the attribute value and cannot have a null value when the record is saved but the warning will be ignored.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Recommended = 3,
    }

    /// <summary>
    /// Contains values that specify the kind of data contained by an attribute.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="AttributeTypeCode", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum AttributeTypeCode : int {

        /// <summary>
        /// Represents a Boolean, or bit value.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Boolean = 0,

        /// <summary>
        /// Represents a customer record, such as a lead or opportunity.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Customer = 1,

        /// <summary>
        /// Represents a date and time value.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DateTime = 2,

        /// <summary>
        /// Represents a decimal.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Decimal = 3,

        /// <summary>
        /// Represents a floating point, or double value.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Double = 4,

        /// <summary>
        /// Represents a whole number with a maximum value of "2,147,483,647" and a minimum value of "-2,147,483,648".
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Integer = 5,

        /// <summary>
        /// Represents a lookup search type.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Lookup = 6,

        /// <summary>
        /// Represents a multiline string.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Memo = 7,

        /// <summary>
        /// Represents a monetary value.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Money = 8,

        /// <summary>
        /// Represents an owner.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Owner = 9,

        /// <summary>
        /// Represents a list of e-mail addresses.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PartyList = 10,

        /// <summary>
        /// Represents a set of options or OptionSetValue.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Picklist = 11,

        /// <summary>
        /// Represents a state value.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        State = 12,

        /// <summary>
        /// Represents a status value.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Status = 13,

        /// <summary>
        /// Represents a string.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        String = 14,

        /// <summary>
        /// Represents a Guid, or unique identifier.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Uniqueidentifier = 15,

        /// <summary>
        /// Represents a CalendarRules value.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CalendarRules = 16,

        /// <summary>
        /// Represents a virtual value type.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Virtual = 17,

        /// <summary>
        /// Represents a number with a maximum value of "9,223,372,036,854,775,807" and minimum value of "-9,223,372,036,854,775,808"
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BigInt = 18,

        /// <summary>
        /// Represents a managed property value type.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ManagedProperty = 19,

        /// <summary>
        /// Represents the logical name of an entity.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EntityName = 20,
    }

    /// <summary>
    /// Contains the parts of an entity's metadata that a request retrieves.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.FlagsAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EntityFilters", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    public enum EntityFilters : int {

        /// <summary>
        /// The entity's own metadata.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Entity = 1,

        /// <summary>
        /// The entity's attributes.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Attributes = 2,

        /// <summary>
        /// The entity's relationships.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Relationships = 8,
    }

    /// <summary>
    /// BulkOperationSource
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BulkOperationSource", Namespace="http://schemas.microsoft.com/crm/2011/Contracts")]
    public enum BulkOperationSource : int {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        QuickCampaign = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        CampaignActivity = 1,
    }
}
