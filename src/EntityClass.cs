/*
 * Models one entity for the query designer: two names, attribute lists for selection, sorting and
 * filtering, three relationship lists and a list of filter rows. Both constructors create every
 * collection, then InitialiseEvents hooks each attribute or filter added later to this object's
 * handlers. Attribute events toggle IsSelectAllAttributes and re-raise entity-level events. Filter
 * events add a blank row when the last row gets an attribute (at most six rows), delete rows, and
 * dissolve groups held in FilterGroups. Setters notify through the base class, except for the two
 * names and FilterGroups.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using MEFedMVVM.Common;
using System.Linq;

namespace CRM.Tools.ODataQueryDesigner
{
    public class EntityClass : NotifyPropertyChangedBase
    {
        public EntityClass()
        {
            Attributes = new ObservableCollection<AttributeClass>();
            SortByAttributes = new ObservableCollection<AttributeClass>();
            FilterAttributes = new ObservableCollection<AttributeClass>();
            Filters = new ObservableCollection<FilterClass>();
            Relationships_OneToMany = new ObservableCollection<RelationshipClass>();
            Relationships_ManyToOne = new ObservableCollection<RelationshipClass>();
            Relationships_ManyToMany = new ObservableCollection<RelationshipClass>();
            // InitialiseEvents subscribes to _attributes and _filters, so it must run after they
            // are created. Collections assigned later through the Attributes or Filters setters do
            // not get these handlers.
            InitialiseEvents();
        }

        /// <summary>
        /// Same setup as the parameterless constructor, plus the two names, which are stored
        /// without change notification.
        /// </summary>
        public EntityClass(string SchemaNameSet, string LogicalName)
        {
            this.SchemaNameSet = SchemaNameSet;
            this.LogicalName = LogicalName;
            Attributes = new ObservableCollection<AttributeClass>();
            SortByAttributes = new ObservableCollection<AttributeClass>();
            FilterAttributes = new ObservableCollection<AttributeClass>();
            Filters = new ObservableCollection<FilterClass>();
            Relationships_OneToMany = new ObservableCollection<RelationshipClass>();
            Relationships_ManyToOne = new ObservableCollection<RelationshipClass>();
            Relationships_ManyToMany = new ObservableCollection<RelationshipClass>();
            InitialiseEvents();
        }

        /// <summary>
        /// Raised with this entity as sender and null args when SelectAllAttributes turns
        /// select-all on.
        /// </summary>
        public event EventHandler AllAttributesSelectedEvent;
        /// <summary>
        /// Raised when SelectAllAttributes is called while select-all is already on, after the flag
        /// has been reset to false.
        /// </summary>
        public event EventHandler AllAttributesUnSelectedEvent;
        /// <summary>
        /// Raised by UnSelectAnyAttribute when one attribute is deselected while select-all was on.
        /// </summary>
        public event EventHandler AnyAttributeUnSelectedEvent;

        private string _schemaNameSet;
        public string SchemaNameSet
        {
            get { return _schemaNameSet; }
            set { _schemaNameSet = value; }
        }

        private string _logicalName;
        public string LogicalName
        {
            get { return _logicalName; }
            set { _logicalName = value; }
        }

        bool _isSelectAllAttributes;
        ObservableCollection<AttributeClass> _attributes;
        ObservableCollection<AttributeClass> _sortByAttributes;
        ObservableCollection<AttributeClass> _filterAttributes;
        ObservableCollection<RelationshipClass> _relationships_OneToMany;
        ObservableCollection<RelationshipClass> _relationships_ManyToOne;
        ObservableCollection<RelationshipClass> _relationships_ManyToMany;

        ObservableCollection<FilterClass> _filters;
        /// <summary>
        /// Neither constructor creates this list; it stays null until FilterGroups is assigned.
        /// </summary>
        List<List<FilterClass>> _filterGroups;

        private void InitialiseEvents()
        {
            _attributes.CollectionChanged += ((object o, System.Collections.Specialized.NotifyCollectionChangedEventArgs a) =>
            {
                // Only Add actions are handled, and only NewItems[0] is wired, which matches the
                // single-item events that ObservableCollection.Add raises; removed items keep
                // their subscriptions.
                if (a.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)  // newly added
                {
                    AttributeClass attr = (AttributeClass)a.NewItems[0];
                    attr.IsAnyUnSelectedEvent += UnSelectAnyAttribute;
                    // Both the select-all and unselect-all requests from an attribute go to
                    // SelectAllAttributes, which toggles. The event that fires therefore depends
                    // on the current IsSelectAllAttributes value, not on which attribute event was
                    // raised.
                    attr.IsSelectAllEvent += SelectAllAttributes;
                    attr.IsUnSelectAllEvent += SelectAllAttributes;  // kick-of SelectAllAttributes event to notify others of the need to un-select all attributes
                }
            });
            _filters.CollectionChanged += ((object o, System.Collections.Specialized.NotifyCollectionChangedEventArgs a) =>
            {
                if (a.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)  // newly added
                {
                    // Rows created in FilterAttributeSelected are wired here as well, because they
                    // are added through _filters.Add.
                    FilterClass filter = (FilterClass)a.NewItems[0];
                    filter.FilterAttributeSelectedEvent += FilterAttributeSelected;
                    filter.DeleteFilterEvent += DeleteFilterRow;
                    filter.UnGroupFiltersEvent += UngroupFilters;
                }
            });
        }

        public ObservableCollection<FilterClass> Filters
        {
            get { return _filters; }
            set
            {
                if (_filters != value)
                {
                    _filters = value;
                    OnPropertyChanged(() => Filters);
                }
            }
        }

        /// <summary>
        /// Each inner list is one group whose first item is the primary filter; UngroupFilters
        /// matches groups by that first item. Setting this raises no change notification.
        /// </summary>
        public List<List<FilterClass>> FilterGroups
        {
            get { return _filterGroups; }
            set
            {
                _filterGroups = value;
            }
        }

        /// <summary>
        /// Appends a blank filter row only when the row that got an attribute is the last one, so
        /// there is always a free row, up to six. Example: with 3 rows, choosing in row 3 adds row
        /// 4; choosing in row 1 adds nothing; with 6 rows nothing is added. Nothing is added while
        /// FilterAttributes is empty.
        /// </summary>
        public void FilterAttributeSelected(object source, EventArgs args)
        {
            if (source != null)
            {
                FilterClass fc = (FilterClass)source;
                if (_filterAttributes.Count > 0 && _filters.Count < 6)
                {
                    if (fc == _filters[_filters.Count - 1])
                    {
                        FilterClass newFilter = new FilterClass();
                        // Each new row gets its own array filled from the current
                        // FilterAttributes, so later changes to FilterAttributes leave existing
                        // rows' choices unchanged.
                        newFilter.Attributes = new AttributeClass[_filterAttributes.Count];
                        _filterAttributes.CopyTo(newFilter.Attributes, 0); // copy list stuffs
                        _filters.Add(newFilter);
                        OnPropertyChanged(() => Filters);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the sending row from Filters; if the row is not there, Remove changes nothing.
        /// Any FilterGroups entry that holds the row is left untouched.
        /// </summary>
        public void DeleteFilterRow(object source, EventArgs args)
        {
            if (source != null)
            {
                FilterClass fc = (FilterClass)source;
                _filters.Remove(fc);
                OnPropertyChanged(() => Filters);
            }
        }

        /// <summary>
        /// Finds the first group whose primary (first) filter is the sender, clears the group flags
        /// and GroupLogicalOperator on every member, then drops that group from FilterGroups. A
        /// sender that is no group's primary changes nothing. The filters themselves stay in
        /// Filters, and FilterGroups must be assigned before this runs.
        /// </summary>
        public void UngroupFilters(object source, EventArgs args)
        {
            if (source != null)
            {
                FilterClass item = (FilterClass)source;
                List<FilterClass> selectedGroup = null;
                foreach (List<FilterClass> group in FilterGroups)
                {
                    if (group[0] == item)  // Primary
                    {
                        foreach (FilterClass f in group)
                        {
                            f.IsPrimaryGroupAttribute = false;
                            f.IsFinalGroupAttribute = false;
                            f.GroupLogicalOperator = null;
                        }
                        selectedGroup = group;
                        // The group is removed after the loop rather than inside it because
                        // List<T> throws if it is modified during foreach.
                        break;
                    }
                }
                if (selectedGroup != null)
                {
                    FilterGroups.Remove(selectedGroup);
                    OnPropertyChanged(() => Filters);
                }
            }
        }

        /// <summary>
        /// Deselecting one attribute matters only while select-all is on: it clears the flag and
        /// raises AnyAttributeUnSelectedEvent once. Later deselections while the flag is already
        /// off do nothing.
        /// </summary>
        public void UnSelectAnyAttribute(object source, EventArgs args)
        {
            if (IsSelectAllAttributes)
            {
                IsSelectAllAttributes = false;
                AnyAttributeUnSelectedEvent(this, null);
            }
        }

        /// <summary>
        /// Works as a toggle: off to on raises AllAttributesSelectedEvent, on to off raises
        /// AllAttributesUnSelectedEvent. The flag is set before each event, so handlers read the
        /// new state.
        /// </summary>
        public void SelectAllAttributes(object source, EventArgs args)
        {
            if (!IsSelectAllAttributes)
            {
                IsSelectAllAttributes = true;
                AllAttributesSelectedEvent(this, null);
            }
            else // reverse previous selection
            {
                IsSelectAllAttributes = false; // must be here
                AllAttributesUnSelectedEvent(this, null);
            }
        }

        public bool IsSelectAllAttributes
        {
            get { return _isSelectAllAttributes; }
            set
            {
                // The equality check keeps repeated sets of the same value from raising
                // PropertyChanged again.
                if (_isSelectAllAttributes != value)
                {
                    _isSelectAllAttributes = value;
                    OnPropertyChanged(() => IsSelectAllAttributes);
                }
            }
        }

        public ObservableCollection<AttributeClass> Attributes
        {
            get
            {
                return _attributes;
            }
            set
            {
                if (_attributes != value)
                {
                    _attributes = value;
                    OnPropertyChanged(() => Attributes);
                }
            }
        }
        /// <summary>
        /// Created empty by both constructors and only stored here; this class raises a
        /// notification when the list is replaced but never reads it.
        /// </summary>
        public ObservableCollection<AttributeClass> SortByAttributes
        {
            get
            {
                return _sortByAttributes;
            }
            set
            {
                if (_sortByAttributes != value)
                {
                    _sortByAttributes = value;
                    OnPropertyChanged(() => SortByAttributes);
                }
            }
        }
        /// <summary>
        /// FilterAttributeSelected reads this list: it must be non-empty for new filter rows to be
        /// added, and its contents at that moment fill each new row's Attributes.
        /// </summary>
        public ObservableCollection<AttributeClass> FilterAttributes
        {
            get
            {
                return _filterAttributes;
            }
            set
            {
                if (_filterAttributes != value)
                {
                    _filterAttributes = value;
                    OnPropertyChanged(() => FilterAttributes);
                }
            }
        }

        /// <summary>
        /// The three relationship lists start empty and are only stored and replaced in this class,
        /// each setter notifying when a different collection is assigned.
        /// </summary>
        public ObservableCollection<RelationshipClass> Relationships_OneToMany
        {
            get
            {
                return _relationships_OneToMany;
            }
            set
            {
                if (_relationships_OneToMany != value)
                {
                    _relationships_OneToMany = value;
                    OnPropertyChanged(() => Relationships_OneToMany);
                }
            }
        }
        public ObservableCollection<RelationshipClass> Relationships_ManyToOne
        {
            get
            {
                return _relationships_ManyToOne;
            }
            set
            {
                if (_relationships_ManyToOne != value)
                {
                    _relationships_ManyToOne = value;
                    OnPropertyChanged(() => Relationships_ManyToOne);
                }
            }
        }
        public ObservableCollection<RelationshipClass> Relationships_ManyToMany
        {
            get
            {
                return _relationships_ManyToMany;
            }
            set
            {
                if (_relationships_ManyToMany != value)
                {
                    _relationships_ManyToMany = value;
                    OnPropertyChanged(() => Relationships_ManyToMany);
                }
            }
        }
    }
}
