/*
 * A view model for one row of a query filter editor, plus the value converters its bindings use.
 * Choosing an attribute builds the operator list for that attribute's type, and the operator and
 * type together decide whether the value is typed as text or picked from an option list. Row
 * actions arrive through the write-only FilterAction property: select and deselect change this
 * row, while ungroup and delete are handed to the owner through events. The events are invoked
 * directly, so the owner attaches handlers before the row is used. Setting GroupLogicalOperator
 * switches the row between showing an action menu and showing its logical operator.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Data;

using MEFedMVVM.Common;

using CRM.Tools.ODataQueryDesigner.CrmSdk;

namespace CRM.Tools.ODataQueryDesigner
{
    public class FilterClass : NotifyPropertyChangedBase
    {
        /// <summary>
        /// Set from outside; no member of this class reads it.
        /// </summary>
        public AttributeClass[] Attributes { get; set; }
        /// <summary>
        /// The filter's comparison value, written by either the text box or the option list; the
        /// attribute setter resets it to an empty string.
        /// </summary>
        public string Value { get; set; }
        private AttributeClass _attributeSelected;
        /// <summary>
        /// Built on the first read of AttributeValues after an attribute is chosen, then cleared
        /// and refilled on each later read.
        /// </summary>
        private ObservableCollection<AttributeTextValue> _attributeValues;
        private ObservableCollection<string> _filterOperators;
        private string _filterOperator;
        public string LogicalOperator { get; set; }
        public string[] LogicalOperators { get; set; }

        public event EventHandler FilterAttributeSelectedEvent;
        public event EventHandler DeleteFilterEvent;
        public event EventHandler UnGroupFiltersEvent;

        /// <summary>
        /// Rebuilt on every read of FilterActions, so it only holds the most recent result.
        /// </summary>
        private string[] _filterActions;
        public bool IsSelected { get; set; }
        public bool IsPrimaryGroupAttribute { get; set; }
        /// <summary>
        /// Not read by any member of this class.
        /// </summary>
        public bool IsFinalGroupAttribute { get; set; }
        /// <summary>
        /// An empty or null value means the row is not in a group; any other value changes the
        /// action menu and the visibility properties.
        /// </summary>
        private string _groupLogicalOperator;


        #region Properties and Methods

        public AttributeClass SelectedAttribute
        {
            get
            {
                return _attributeSelected;
            }
            set
            {
                // Reference comparison means picking the same attribute object again does nothing,
                // so the typed value and chosen operator survive.
                if (!ReferenceEquals(_attributeSelected, value))
                {
                    _attributeSelected = value;
                    // Cleared because a value entered for the old attribute may not suit the new
                    // attribute's type or options.
                    this.Value = "";

                    //Populate the FilterOperatorsCollecion
                    if (_attributeSelected != null)
                    {
                        // A new collection is assigned rather than the old one being cleared, so
                        // the FilterOperators setter sees a new reference and raises its
                        // notifications.
                        FilterOperators = new ObservableCollection<string>();
                        FilterOperators.Add("Equals");
                        FilterOperators.Add("Does Not Equal");

                        // Every list starts with the two equality operators and ends with the two
                        // data-presence operators. For example, a Money attribute gets 8 entries,
                        // a String attribute 10, a DateTime attribute 6, and a Boolean attribute,
                        // which hits the default branch, gets 4.
                        switch (_attributeSelected.AttributeType)
                        {
                            case AttributeTypeCode.String:
                            case AttributeTypeCode.Memo:
                                FilterOperators.Add("Contains");
                                FilterOperators.Add("Does Not Contain");
                                FilterOperators.Add("Begins With");
                                FilterOperators.Add("Does Not Begin With");
                                FilterOperators.Add("Ends With");
                                FilterOperators.Add("Does Not End With");
                                break;
                            case AttributeTypeCode.Integer:
                            case AttributeTypeCode.Decimal:
                            case AttributeTypeCode.Double:
                            case AttributeTypeCode.Money:
                                FilterOperators.Add("Is Greater Than");
                                FilterOperators.Add("Is Greater That or Equal To");
                                FilterOperators.Add("Is Less Than");
                                FilterOperators.Add("Is Less Than or Equal To");
                                break;
                            case AttributeTypeCode.DateTime:
                                FilterOperators.Add("On Or After");
                                FilterOperators.Add("On Or Before");
                                break;
                            default:
                                break;
                        }
                        // The attribute-selected event that follows is raised only when the new
                        // attribute is not null.
                        FilterOperators.Add("Contains Data");
                        FilterOperators.Add("Does Not Contain Data");

                        //Raise the FilterAttributeSelected event
                        FilterAttributeSelectedEvent(this, null);
                    }
                    // "Equals" is present in every list built above. When the attribute is set to
                    // null, the previous operator list is kept and only the operator is reset.
                    this.FilterOperator = "Equals";
                    OnPropertyChanged(() => this.SelectedAttribute);
                    OnPropertyChanged(() => this.FilterOperators);
                    OnPropertyChanged(() => this.FilterOperator);
                    OnPropertyChanged(() => this.LogicalOperators);
                    OnPropertyChanged(() => this.LogicalOperator);
                    // The four visibility properties are computed from the selected attribute and
                    // operator, so they are re-announced for the bindings to re-read them.
                    OnPropertyChanged(() => this.AttributeListVisibilityLevel);
                    OnPropertyChanged(() => this.SelectFilterVisibilityLevel);
                    OnPropertyChanged(() => this.TextValueVisibilityLevel);
                    OnPropertyChanged(() => this.OptionSetValueVisibilityLevel);
                }
            }
        }

        /// <summary>
        /// Builds the option list from the attribute's metadata on every read, reusing one
        /// collection. Types without options produce an empty collection. With no attribute
        /// selected, it returns whatever was built last, or null if nothing was ever built.
        /// </summary>
        public ObservableCollection<AttributeTextValue> AttributeValues
        {
            get
            {
                if (_attributeSelected != null)
                {
                    if (_attributeValues == null)
                        _attributeValues = new ObservableCollection<AttributeTextValue>();
                    else
                        _attributeValues.Clear();
                    switch (_attributeSelected.AttributeType)
                    {
                        case AttributeTypeCode.Boolean:
                            // Boolean values are stored as the strings "false" and "true", paired
                            // with the labels of the metadata's false and true options.
                            BooleanAttributeMetadata boolAttribute = (BooleanAttributeMetadata)_attributeSelected.Metadata;
                            _attributeValues.Add(new AttributeTextValue("false", boolAttribute.OptionSet.FalseOption.Label.UserLocalizedLabel.Label));
                            _attributeValues.Add(new AttributeTextValue("true", boolAttribute.OptionSet.TrueOption.Label.UserLocalizedLabel.Label));
                            break;
                        case AttributeTypeCode.Picklist:
                            PicklistAttributeMetadata picklistAttribute = (PicklistAttributeMetadata)_attributeSelected.Metadata;
                            // Each option becomes a pair of its numeric value as a string and its
                            // user-localized label. For example, an option with value 1 becomes
                            // Value "1" with that option's label as Name.
                            foreach (var opt in picklistAttribute.OptionSet.Options)
                                _attributeValues.Add(new AttributeTextValue(opt.Value.ToString(), opt.Label.UserLocalizedLabel.Label));
                            break;
                        case AttributeTypeCode.State:
                            StateAttributeMetadata stateAttribute = (StateAttributeMetadata)_attributeSelected.Metadata;
                            foreach (var opt in stateAttribute.OptionSet.Options)
                                _attributeValues.Add(new AttributeTextValue(opt.Value.ToString(), opt.Label.UserLocalizedLabel.Label));
                            break;
                        case AttributeTypeCode.Status:
                            StatusAttributeMetadata statusAttribute = (StatusAttributeMetadata)_attributeSelected.Metadata;
                            foreach (var opt in statusAttribute.OptionSet.Options)
                                _attributeValues.Add(new AttributeTextValue(opt.Value.ToString(), opt.Label.UserLocalizedLabel.Label));
                            break;
                        default:
                            break;
                    }
                }
                return _attributeValues;
            }
        }

        public ObservableCollection<string> FilterOperators
        {
            get
            {
                return _filterOperators;
            }
            set
            {
                // Notifications fire only for a new collection reference; adding to the existing
                // collection is left to the collection's own change events.
                if (!ReferenceEquals(_filterOperators, value))
                {
                    _filterOperators = value;
                    OnPropertyChanged(() => this.FilterOperators);
                    OnPropertyChanged(() => this.FilterOperator);
                }
            }
        }

        /// <summary>
        /// The operator used by the filter for comparing the value
        /// </summary>
        public string FilterOperator
        {
            get
            {
                return _filterOperator;
            }
            // No equality check, so every assignment re-raises both value visibility properties,
            // since they hide the value input for the data-presence operators.
            set
            {
                _filterOperator = value;
                OnPropertyChanged(() => this.TextValueVisibilityLevel);
                OnPropertyChanged(() => this.OptionSetValueVisibilityLevel);
            }
        }

        /// <summary>
        /// Shows the attribute picker only until an attribute is chosen;
        /// SelectFilterVisibilityLevel below is its exact opposite.
        /// </summary>
        public string AttributeListVisibilityLevel
        {
            get
            {
                return this.SelectedAttribute == null ? "Visible" : "Collapsed";
            }
        }

        public string SelectFilterVisibilityLevel
        {
            get
            {
                return this.SelectedAttribute != null ? "Visible" : "Collapsed";
            }
        }

        /// <summary>
        /// Shows the action menu whenever FilterActions returns a list.
        /// LogicalOperatorVisibilityLevel below is its complement, so exactly one of the two is
        /// visible.
        /// </summary>
        public string FilterActionsVisibilityLevel
        {
            get
            {
                return this.FilterActions != null ? "Visible" : "Collapsed";
            }
        }

        public string LogicalOperatorVisibilityLevel
        {
            get
            {
                return this.FilterActions == null ? "Visible" : "Collapsed";
            }
        }

        /// <summary>
        /// Visible only for Boolean, Picklist, State and Status attributes with an operator that
        /// needs a value. For example, a Picklist with "Equals" gives Visible, while the same
        /// attribute with "Contains Data" gives Collapsed.
        /// </summary>
        public string OptionSetValueVisibilityLevel
        {
            get
            {
                string visibility = "Collapsed";

                // A null operator passes this test, so before any operator is set the result
                // depends only on the attribute type.
                if (this._filterOperator != "Contains Data" &&
                    this._filterOperator != "Does Not Contain Data")
                {
                    if (this._attributeSelected != null)
                    {
                        switch (this._attributeSelected.AttributeType)
                        {
                            case AttributeTypeCode.Boolean:
                            case AttributeTypeCode.Picklist:
                            case AttributeTypeCode.State:
                            case AttributeTypeCode.Status:
                                visibility = "Visible";
                                // Reading this property announces AttributeValues and Value, so
                                // each re-evaluation of the visibility also makes the bound option
                                // list rebuild itself from the metadata.
                                OnPropertyChanged(() => this.AttributeValues);
                                OnPropertyChanged(() => this.Value);
                                break;
                        }
                    }
                }
                return visibility;
            }
        }

        /// <summary>
        /// Visible for the seventeen listed types when the operator needs a value. Any other type
        /// stays Collapsed; for example, a String with "Begins With" gives Visible.
        /// </summary>
        public string TextValueVisibilityLevel
        {
            get
            {
                string visibility = "Collapsed";

                if (this._filterOperator != "Contains Data" &&
                    this._filterOperator != "Does Not Contain Data")
                {
                    if (this._attributeSelected != null)
                    {
                        switch (this._attributeSelected.AttributeType)
                        {
                            // Boolean and option set types take their value from the option
                            // list alone, so they are not listed here.
                            case AttributeTypeCode.BigInt:
                            case AttributeTypeCode.CalendarRules:
                            case AttributeTypeCode.Customer:
                            case AttributeTypeCode.DateTime:
                            case AttributeTypeCode.Decimal:
                            case AttributeTypeCode.Double:
                            case AttributeTypeCode.EntityName:
                            case AttributeTypeCode.Integer:
                            case AttributeTypeCode.Lookup:
                            case AttributeTypeCode.ManagedProperty:
                            case AttributeTypeCode.Memo:
                            case AttributeTypeCode.Money:
                            case AttributeTypeCode.Owner:
                            case AttributeTypeCode.PartyList:
                            case AttributeTypeCode.String:
                            case AttributeTypeCode.Uniqueidentifier:
                            case AttributeTypeCode.Virtual:
                                visibility = "Visible";
                                OnPropertyChanged(() => this.Value);
                                break;
                        }
                    }
                }
                return visibility;
            }
        }
        #endregion

        #region ButtonActionsMenu

        /// <summary>
        /// Three cases decide the menu. A group's primary row gets Ungroup and Delete whatever its
        /// group operator. An ungrouped row gets a Select or Deselect toggle that follows
        /// IsSelected, plus Delete. Any other grouped row gets null, which hides the menu and shows
        /// the logical operator instead.
        /// </summary>
        public string[] FilterActions
        {
            get
            {
                if (IsPrimaryGroupAttribute)
                {
                    _filterActions = new[] { "Ungroup", "Delete" };
                }
                else if (string.IsNullOrEmpty(GroupLogicalOperator))
                {
                    _filterActions = new string[2];
                    if (IsSelected)
                        _filterActions[0] = "Deselect";
                    else
                        _filterActions[0] = "Select";
                    _filterActions[1] = "Delete";
                }
                else
                {
                    _filterActions = null;
                }

                return _filterActions;
            }
        }

        /// <summary>
        /// The getter always returns null, so any non-null choice differs from it and is acted on.
        /// Raising FilterAction afterwards makes the binding re-read null, which clears the
        /// selection so the same action can be picked again.
        /// </summary>
        public string FilterAction
        {
            set
            {
                if (value != null && FilterAction != value)
                {
                    switch (value)
                    {
                        // IsSelected drives RowColour. The FilterActions notification raised after
                        // the switch swaps the menu's first entry to "Deselect".
                        case "Select":
                            IsSelected = true;
                            OnPropertyChanged(() => this.IsSelected);
                            OnPropertyChanged(() => this.RowColour);
                            break;
                        case "Deselect":
                            IsSelected = false;
                            OnPropertyChanged(() => this.IsSelected);
                            OnPropertyChanged(() => this.RowColour);
                            break;
                        // Ungrouping and deleting affect other rows, so this row only raises the
                        // events and leaves the work to the owner.
                        case "Ungroup":
                            UnGroupFiltersEvent(this, null);
                            break;
                        case "Delete":
                            DeleteFilterEvent(this, null);
                            break;
                    }

                    OnPropertyChanged(() => this.FilterAction);
                    OnPropertyChanged(() => this.FilterActions);
                }
            }
            get
            {
                return null;
            }
        }

        /// <summary>
        /// FilterActions, both action and operator visibility levels, and RowColour depend on this
        /// value, so a change re-announces all of them along with the attribute-related properties.
        /// </summary>
        public string GroupLogicalOperator
        {
            set
            {
                if (_groupLogicalOperator != value)
                {
                    _groupLogicalOperator = value;
                    OnPropertyChanged(() => this.RowColour);
                    OnPropertyChanged(() => this.FilterActions);
                    OnPropertyChanged(() => this.FilterAction);
                    OnPropertyChanged(() => this.SelectedAttribute);
                    OnPropertyChanged(() => this.FilterOperators);
                    OnPropertyChanged(() => this.FilterOperator);
                    OnPropertyChanged(() => this.AttributeListVisibilityLevel);
                    OnPropertyChanged(() => this.SelectFilterVisibilityLevel);
                    OnPropertyChanged(() => this.FilterActionsVisibilityLevel);
                    OnPropertyChanged(() => this.LogicalOperatorVisibilityLevel);
                    OnPropertyChanged(() => this.GroupLogicalOperator);
                }
            }
            get
            {
                return _groupLogicalOperator;
            }
        }

        /// <summary>
        /// Returns a hex colour string for selected rows and "White" for all others.
        /// </summary>
        public string RowColour
        {
            get
            {
                return IsSelected ? "#FFBADDE9" : "White";
            }
        }
        #endregion

        /// <summary>
        /// The logical operator starts as "AND", the first of the two choices offered.
        /// </summary>
        public FilterClass()
        {
            this.LogicalOperator = "AND";
            this.LogicalOperators = new string[] { "AND", "OR" };

        }
    }

    /// <summary>
    /// Pairs a stored filter value (Value) with the text shown for it (Name).
    /// </summary>
    public class AttributeTextValue
    {
        public AttributeTextValue(string Value, string Name)
        {
            this.Value = Value;
            this.Name = Name;
        }
        public string Value { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Binds an enum property to a check or radio control. Convert gives true when the value's text
    /// matches the parameter exactly; for example, a value whose name is "OR" with parameter "OR"
    /// gives true. A null value or null parameter passes through unchanged.
    /// </summary>
    public class EnumBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null || parameter == null)
                return value;
            return value.ToString() == parameter.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null || parameter == null)
                return value;
            // Parsing ignores case. Only a checked button sets its enum value back; a button that
            // another one unchecks sends false, which sets nothing.
            if (!true.Equals(value))
                return DependencyProperty.UnsetValue;
            return Enum.Parse(targetType, (string)parameter, true);
        }
    }

    /// <summary>
    /// Convert passes values through unchanged. ConvertBack turns a selected AttributeTextValue
    /// into its Value string, so picking an option stores, for example, "1" rather than the pair
    /// object.
    /// </summary>
    public class AttributeTextValueConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return value;
            return ((AttributeTextValue)value).Value;
        }
        #endregion
    }

    /// <summary>
    /// Shows an AttributeClass by its SchemaName. The exact type comparison means any other type,
    /// including a subclass, passes through unchanged, and ConvertBack returns its input as is.
    /// </summary>
    public class ObjectConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            object returnVal = value;
            if (value != null)
                if (value.GetType() == typeof(AttributeClass))
                    returnVal = ((AttributeClass)value).SchemaName;

            return returnVal;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
        #endregion
    }
}
