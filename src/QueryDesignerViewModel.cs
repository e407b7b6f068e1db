/*
 * Builds an OData query URL for the organization data service from the entity, attributes,
 * relationships, sort keys and filters picked in the designer, and can run it as ATOM and JSON
 * requests and show the raw replies. Choosing SelectedEntity loads its metadata into Entity, whose
 * collections back the bound lists, while choosing a relationship loads its target entity on
 * demand. BuildODataQuery reads all these selections into select, expand, orderby and filter lists
 * and hands them to ODataBuilder. The ODataQuery setter then recomputes the length limit and the
 * execute flags. Execute_Click clears both result buffers and fires both requests, whose callbacks
 * go through the dispatcher before they touch shared state.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Browser;
using System.Windows.Input;
using CRM.Tools.ODataQueryDesigner.Helpers;
using CRM.Tools.ODataQueryDesigner.Readers;
using MEFedMVVM.Common;
using MEFedMVVM.Services.Contracts;
using MEFedMVVM.ViewModelLocator;

namespace CRM.Tools.ODataQueryDesigner
{
    /// <summary>
    /// Exported under the name "QueryDesignerViewModel"; the constructor marked
    /// ImportingConstructor receives its metadata reader and dispatcher from composition.
    /// </summary>
    [ExportViewModel("QueryDesignerViewModel")]
    public class QueryDesignerViewModel : NotifyPropertyChangedBase
    {
        /// <summary>
        /// Schema name of the row that stands for selecting every attribute; every loop that builds
        /// select lists or applies select-all skips entries with this name, so it never reaches a
        /// query.
        /// </summary>
        private const string SelectAllSchemaName = "(Select All)";
        /// <summary>
        /// Appended to the server URL both for the generated query and for the service address
        /// handed to the download methods.
        /// </summary>
        private const string OrganizationDataPath = "/xrmservices/2011/OrganizationData.svc";

        #region Fields

        /// <summary>
        /// Holds whatever context is current on the constructing thread, which can be null when
        /// that thread has none.
        /// </summary>
        private SynchronizationContext _syncContext;
        private ICommand _generate_Click;
        private ICommand _execute_Click;
        private ICommand _openBrowser_Click;
        private ICommand _addGroupAND_Click;
        private ICommand _addGroupOR_Click;
        private ObservableCollection<EntityClass> _entities;
        private EntityClass _entity;
        private EntityClass _selectedEntity;
        private RelationshipClass _selectedOneToManyRelationship;
        private RelationshipClass _selectedManyToOneRelationship;
        private RelationshipClass _selectedManyToManyRelationship;
        private AttributeClass _selectedSortBy1Attribute;
        private AttributeClass _selectedSortBy2Attribute;
        private SortDirection _sortBy1Direction;
        private SortDirection _sortBy2Direction;
        /// <summary>
        /// Source of the entity list and of per-entity metadata; its GetEntity results become
        /// Entity and each relationship's Entity.
        /// </summary>
        private IMetadataReader _dataReader;
        private IDispatcherService _dispatcher;
        private string _ODataQuery;
        private int? _skipNext;
        private int? _top;
        /// <summary>
        /// Replaced with a new instance on every execution of the matching request.
        /// </summary>
        private AtomRequestCreator RequestCreatorATOM;
        private JSONRequestCreator RequestCreatorJSON;
        private string _resultXml;
        /// <summary>
        /// Reply text accumulates in these two builders; the execute command clears both before
        /// each run, and a failed request appends the exception message instead of a body.
        /// </summary>
        private StringBuilder _jsonResultXml;
        private StringBuilder _atomResultXml;
        private string _queryLength;
        /// <summary>
        /// The execute flag follows the length check in the ODataQuery setter; the browser flag is
        /// turned off there and back on only when a request completes.
        /// </summary>
        private bool _isAllowedToExecuteREST;
        private bool _isAllowedToOpenBrowser;

        #endregion

        #region Properties

        /// <summary>
        /// These plain properties raise no change notification of their own; code that assigns them
        /// calls OnPropertyChanged afterwards, and any new assignment must do the same for the view
        /// to update.
        /// </summary>
        public string ResultXml
        {
            get { return _resultXml; }
            set { _resultXml = value; }
        }

        public StringBuilder JSONResultXml
        {
            get { return _jsonResultXml; }
            set { _jsonResultXml = value; }
        }

        public StringBuilder ATOMResultXml
        {
            get { return _atomResultXml; }
            set { _atomResultXml = value; }
        }

        public string QueryLength
        {
            get { return _queryLength; }
            set { _queryLength = value; }
        }

        public bool IsAllowedToExecuteREST
        {
            get { return _isAllowedToExecuteREST; }
            set { _isAllowedToExecuteREST = value; }
        }

        public bool IsAllowedToOpenBrowser
        {
            get { return _isAllowedToOpenBrowser; }
            set { _isAllowedToOpenBrowser = value; }
        }

        /// <summary>
        /// Derived from SelectedEntity, so it is announced from the SelectedEntity setter rather
        /// than from a setter of its own.
        /// </summary>
        public bool IsAllowedToGenerate
        {
            get { return SelectedEntity != null; }
        }

        #endregion

        /// <summary>
        /// Starts with both flags off and empty result buffers, and loads the entity list once. It
        /// also sets a blank Entity, so the list properties, which read through _entity, have an
        /// object to read before any entity is chosen.
        /// </summary>
        [ImportingConstructor]
        public QueryDesignerViewModel(IMetadataReader dataReader, IDispatcherService dispatcher)
        {
            _dataReader = dataReader;
            _dispatcher = dispatcher;
            ATOMResultXml = new StringBuilder();
            JSONResultXml = new StringBuilder();
            IsAllowedToExecuteREST = false;
            IsAllowedToOpenBrowser = false;
            _syncContext = SynchronizationContext.Current;
            _entities = _dataReader.GetEntities();
            _entity = new EntityClass();
        }

        #region Entity

        /// <summary>
        /// Replaced from ProcessSelectedEntityMetaData. The setter wires the select-all handlers
        /// onto the new entity and then announces every list property, because each one reads
        /// straight through _entity and would otherwise keep showing the previous entity's
        /// collections.
        /// </summary>
        public EntityClass Entity
        {
            get { return _entity; }
            private set
            {
                _entity = value;
                if (_entity != null)
                {
                    // Select all marks every real attribute selected and leaves the select-all row
                    // itself alone, identified by its name.
                    _entity.AllAttributesSelectedEvent += (o, a) =>
                    {
                        foreach (AttributeClass attribute in _entity.Attributes)
                        {
                            if (attribute.SchemaName != SelectAllSchemaName) attribute.UpdateSelected = true;
                        }
                    };
                    _entity.AllAttributesUnSelectedEvent += (o, a) =>
                    {
                        foreach (AttributeClass attribute in _entity.Attributes)
                        {
                            if (attribute.SchemaName != SelectAllSchemaName) attribute.UpdateSelected = false;
                        }
                    };
                    // Deselecting any single attribute clears the first entry of the list, so a
                    // leading select-all row no longer shows as checked.
                    _entity.AnyAttributeUnSelectedEvent += (o, a) =>
                    {
                        _entity.Attributes[0].UpdateSelected = false;
                    };
                }
                OnPropertyChanged(() => Entity);
                OnPropertyChanged(() => AttributeList);
                OnPropertyChanged(() => SortByAttributesList);
                OnPropertyChanged(() => FiltersList);
                OnPropertyChanged(() => OneToMany_RelationshipList);
                OnPropertyChanged(() => ManyToOne_RelationshipList);
                OnPropertyChanged(() => ManyToMany_RelationshipList);
            }
        }

        /// <summary>
        /// Order matters here: metadata must be loaded into Entity before BuildODataQuery runs,
        /// because the builder reads attributes, relationships and filters from Entity, not from
        /// the value passed in. The query is rebuilt at once, so picking an entity yields a query
        /// without pressing Generate.
        /// </summary>
        public EntityClass SelectedEntity
        {
            get { return _selectedEntity; }
            set
            {
                _selectedEntity = value;
                ProcessSelectedEntityMetaData(_selectedEntity.LogicalName);
                ODataQuery = string.Format("{0}{1}{2}", ClientScript.GetServerUrl(), OrganizationDataPath, BuildODataQuery());
                OnPropertyChanged(() => IsAllowedToGenerate);
                OnPropertyChanged(() => SelectedEntity);
            }
        }

        /// <summary>
        /// Loaded once in the constructor; the private setter is the only other way to replace it.
        /// </summary>
        public ObservableCollection<EntityClass> EntityList
        {
            get { return _entities; }
            private set
            {
                _entities = value;
                OnPropertyChanged(() => EntityList);
            }
        }

        /// <summary>
        /// This property and the list properties after it read and write straight through the
        /// current Entity, so their contents change whenever Entity is replaced, and the Entity
        /// setter announces them.
        /// </summary>
        public ObservableCollection<AttributeClass> AttributeList
        {
            get { return _entity.Attributes; }
            private set
            {
                _entity.Attributes = value;
                OnPropertyChanged(() => AttributeList);
            }
        }

        public ObservableCollection<AttributeClass> SortByAttributesList
        {
            get { return _entity.SortByAttributes; }
            private set
            {
                _entity.SortByAttributes = value;
                OnPropertyChanged(() => SortByAttributesList);
            }
        }

        public ObservableCollection<FilterClass> FiltersList
        {
            get { return _entity.Filters; }
            private set
            {
                _entity.Filters = value;
                OnPropertyChanged(() => FiltersList);
            }
        }

        public ObservableCollection<RelationshipClass> OneToMany_RelationshipList
        {
            get { return _entity.Relationships_OneToMany; }
            private set
            {
                _entity.Relationships_OneToMany = value;
                OnPropertyChanged(() => OneToMany_RelationshipList);
            }
        }

        public ObservableCollection<RelationshipClass> ManyToOne_RelationshipList
        {
            get { return _entity.Relationships_ManyToOne; }
            private set
            {
                _entity.Relationships_ManyToOne = value;
                OnPropertyChanged(() => ManyToOne_RelationshipList);
            }
        }

        public ObservableCollection<RelationshipClass> ManyToMany_RelationshipList
        {
            get { return _entity.Relationships_ManyToMany; }
            private set
            {
                _entity.Relationships_ManyToMany = value;
                OnPropertyChanged(() => ManyToMany_RelationshipList);
            }
        }

        #endregion

        #region Relationships

        /// <summary>
        /// Loads the related entity's metadata on first selection only, while its Entity is still
        /// null, and wires the same select-all handlers as the main entity. Relationships that are
        /// never selected keep a null Entity, which is why AddRelationshipSelection passes over
        /// them.
        /// </summary>
        public RelationshipClass SelectedOneToManyRelationship
        {
            get { return _selectedOneToManyRelationship; }
            set
            {
                _selectedOneToManyRelationship = value;
                if (_selectedOneToManyRelationship != null && _selectedOneToManyRelationship.Entity == null)
                {
                    _selectedOneToManyRelationship.Entity = _dataReader.GetEntity(_selectedOneToManyRelationship.EntityLogicalName, false);
                    // The handlers are added once, when the related entity is loaded; selecting
                    // the same relationship again reuses its cached Entity and its handlers.
                    _selectedOneToManyRelationship.Entity.AllAttributesSelectedEvent += (o, a) =>
                    {
                        foreach (AttributeClass attribute in _selectedOneToManyRelationship.Entity.Attributes)
                        {
                            if (attribute.SchemaName != SelectAllSchemaName) attribute.UpdateSelected = true;
                        }
                    };
                    _selectedOneToManyRelationship.Entity.AllAttributesUnSelectedEvent += (o, a) =>
                    {
                        foreach (AttributeClass attribute in _selectedOneToManyRelationship.Entity.Attributes)
                        {
                            if (attribute.SchemaName != SelectAllSchemaName) attribute.UpdateSelected = false;
                        }
                    };
                    _selectedOneToManyRelationship.Entity.AnyAttributeUnSelectedEvent += (o, a) =>
                    {
                        _selectedOneToManyRelationship.Entity.Attributes[0].UpdateSelected = false;
                    };
                }
                OnPropertyChanged(() => SelectedOneToManyRelationship);
                // Announced together with the selection because the attribute list getter reads
                // from whichever relationship is selected.
                OnPropertyChanged(() => OneToMany_RelationshipAttributeList);
            }
        }

        /// <summary>
        /// Returns null when no relationship is selected or its entity is not loaded yet; the
        /// setter assumes both are present.
        /// </summary>
        public ObservableCollection<AttributeClass> OneToMany_RelationshipAttributeList
        {
            get
            {
                if (_selectedOneToManyRelationship != null && _selectedOneToManyRelationship.Entity != null)
                    return _selectedOneToManyRelationship.Entity.Attributes;
                return null;
            }
            set
            {
                _selectedOneToManyRelationship.Entity.Attributes = value;
                OnPropertyChanged(() => OneToMany_RelationshipAttributeList);
            }
        }

        /// <summary>
        /// Same on-demand load and handler wiring as the one-to-many selection, applied to the
        /// many-to-one list.
        /// </summary>
        public RelationshipClass SelectedManyToOneRelationship
        {
            get { return _selectedManyToOneRelationship; }
            set
            {
                _selectedManyToOneRelationship = value;
                if (_selectedManyToOneRelationship != null && _selectedManyToOneRelationship.Entity == null)
                {
                    _selectedManyToOneRelationship.Entity = _dataReader.GetEntity(_selectedManyToOneRelationship.EntityLogicalName, false);
                    _selectedManyToOneRelationship.Entity.AllAttributesSelectedEvent += (o, a) =>
                    {
                        foreach (AttributeClass attribute in _selectedManyToOneRelationship.Entity.Attributes)
                        {
                            if (attribute.SchemaName != SelectAllSchemaName) attribute.UpdateSelected = true;
                        }
                    };
                    _selectedManyToOneRelationship.Entity.AllAttributesUnSelectedEvent += (o, a) =>
                    {
                        foreach (AttributeClass attribute in _selectedManyToOneRelationship.Entity.Attributes)
                        {
                            if (attribute.SchemaName != SelectAllSchemaName) attribute.UpdateSelected = false;
                        }
                    };
                    _selectedManyToOneRelationship.Entity.AnyAttributeUnSelectedEvent += (o, a) =>
                    {
                        _selectedManyToOneRelationship.Entity.Attributes[0].UpdateSelected = false;
                    };
                }
                OnPropertyChanged(() => SelectedManyToOneRelationship);
                OnPropertyChanged(() => ManyToOne_RelationshipAttributeList);
            }
        }

        public ObservableCollection<AttributeClass> ManyToOne_RelationshipAttributeList
        {
            get
            {
                if (_selectedManyToOneRelationship != null && _selectedManyToOneRelationship.Entity != null)
                    return _selectedManyToOneRelationship.Entity.Attributes;
                return null;
            }
            set
            {
                _selectedManyToOneRelationship.Entity.Attributes = value;
                OnPropertyChanged(() => ManyToOne_RelationshipAttributeList);
            }
        }

        /// <summary>
        /// Same on-demand load and handler wiring as the one-to-many selection, applied to the
        /// many-to-many list.
        /// </summary>
        public RelationshipClass SelectedManyToManyRelationship
        {
            get { return _selectedManyToManyRelationship; }
            set
            {
                _selectedManyToManyRelationship = value;
                if (_selectedManyToManyRelationship != null && _selectedManyToManyRelationship.Entity == null)
                {
                    _selectedManyToManyRelationship.Entity = _dataReader.GetEntity(_selectedManyToManyRelationship.EntityLogicalName, false);
                    _selectedManyToManyRelationship.Entity.AllAttributesSelectedEvent += (o, a) =>
                    {
                        foreach (AttributeClass attribute in _selectedManyToManyRelationship.Entity.Attributes)
                        {
                            if (attribute.SchemaName != SelectAllSchemaName) attribute.UpdateSelected = true;
                        }
                    };
                    _selectedManyToManyRelationship.Entity.AllAttributesUnSelectedEvent += (o, a) =>
                    {
                        foreach (AttributeClass attribute in _selectedManyToManyRelationship.Entity.Attributes)
                        {
                            if (attribute.SchemaName != SelectAllSchemaName) attribute.UpdateSelected = false;
                        }
                    };
                    _selectedManyToManyRelationship.Entity.AnyAttributeUnSelectedEvent += (o, a) =>
                    {
                        _selectedManyToManyRelationship.Entity.Attributes[0].UpdateSelected = false;
                    };
                }
                OnPropertyChanged(() => SelectedManyToManyRelationship);
                OnPropertyChanged(() => ManyToMany_RelationshipAttributeList);
            }
        }

        public ObservableCollection<AttributeClass> ManyToMany_RelationshipAttributeList
        {
            get
            {
                if (_selectedManyToManyRelationship != null && _selectedManyToManyRelationship.Entity != null)
                    return _selectedManyToManyRelationship.Entity.Attributes;
                return null;
            }
            set
            {
                _selectedManyToManyRelationship.Entity.Attributes = value;
                OnPropertyChanged(() => ManyToMany_RelationshipAttributeList);
            }
        }

        #endregion

        #region Sorting

        /// <summary>
        /// Assigning the attribute that is already selected raises no notification. The selection
        /// is read only when BuildODataQuery runs, so changing it does not rebuild ODataQuery by
        /// itself.
        /// </summary>
        public AttributeClass SelectedSortBy1Attribute
        {
            get { return _selectedSortBy1Attribute; }
            set
            {
                if (_selectedSortBy1Attribute != value)
                {
                    _selectedSortBy1Attribute = value;
                    OnPropertyChanged(() => SelectedSortBy1Attribute);
                }
            }
        }

        public AttributeClass SelectedSortBy2Attribute
        {
            get { return _selectedSortBy2Attribute; }
            set
            {
                if (_selectedSortBy2Attribute != value)
                {
                    _selectedSortBy2Attribute = value;
                    OnPropertyChanged(() => SelectedSortBy2Attribute);
                }
            }
        }

        /// <summary>
        /// The direction is written into the sort entry through its ToString name, so the enum's
        /// member names are what appear in the query text.
        /// </summary>
        public SortDirection SortBy1Direction
        {
            get { return _sortBy1Direction; }
            set
            {
                if (_sortBy1Direction != value)
                {
                    _sortBy1Direction = value;
                    OnPropertyChanged(() => SortBy1Direction);
                }
            }
        }

        public SortDirection SortBy2Direction
        {
            get { return _sortBy2Direction; }
            set
            {
                if (_sortBy2Direction != value)
                {
                    _sortBy2Direction = value;
                    OnPropertyChanged(() => SortBy2Direction);
                }
            }
        }

        #endregion

        #region Query building

        /// <summary>
        /// Reads metadata for the chosen entity with the flag set to true, whereas the relationship
        /// loads pass false. The result goes in through the Entity setter, so the handlers and
        /// notifications follow it.
        /// </summary>
        private void ProcessSelectedEntityMetaData(string EntityLogicalName)
        {
            Entity = _dataReader.GetEntity(EntityLogicalName, true);
        }

        /// <summary>
        /// Returns the part after the service path: "/" plus the entity set name, then "?", then
        /// whatever ODataBuilder makes of the four lists. Select entries come from the main entity
        /// first, then from many-to-one, one-to-many and many-to-many relationships in that order.
        /// Orderby holds at most two keys. Each filter row yields one string that already ends with
        /// its connector to the next row. Example: set Xs with A and B selected and nothing else
        /// gives select [A, B] and three empty lists.
        /// </summary>
        private string BuildODataQuery()
        {
            string query = "/" + _selectedEntity.SchemaNameSet;
            List<string> selectList = new List<string>();
            List<string> expandList = new List<string>();
            List<string> orderByList = new List<string>();
            List<string> filterList = new List<string>();

            // An empty attribute list adds nothing; select-all adds the single wildcard "*"
            // instead of naming each attribute.
            if (Entity.Attributes.Count > 0)
            {
                if (Entity.IsSelectAllAttributes)
                {
                    selectList.Add("*");
                }
                else
                {
                    foreach (AttributeClass attribute in Entity.Attributes)
                    {
                        if (attribute.IsSelected && attribute.SchemaName != SelectAllSchemaName)
                        {
                            selectList.Add(attribute.SchemaName);
                        }
                    }
                }
            }

            // A relationship contributes only when its target entity was loaded by selecting it in
            // the view.
            AddRelationshipSelection(Entity.Relationships_ManyToOne, selectList, expandList);
            AddRelationshipSelection(Entity.Relationships_OneToMany, selectList, expandList);
            AddRelationshipSelection(Entity.Relationships_ManyToMany, selectList, expandList);

            // Sort 1 is added first, so it is the primary ordering key; a sort attribute with an
            // empty schema name is ignored.
            if (SelectedSortBy1Attribute != null && !string.IsNullOrEmpty(SelectedSortBy1Attribute.SchemaName))
            {
                orderByList.Add(SelectedSortBy1Attribute.SchemaName + " " + SortBy1Direction.ToString());
            }
            if (SelectedSortBy2Attribute != null && !string.IsNullOrEmpty(SelectedSortBy2Attribute.SchemaName))
            {
                orderByList.Add(SelectedSortBy2Attribute.SchemaName + " " + SortBy2Direction.ToString());
            }

            // Entries without a field, such as the trailing blank row, are skipped below.
            if (Entity.Filters.Count > 0)
            {
                string filterText;
                string attributeName = "";
                foreach (FilterClass filter in Entity.Filters)
                {
                    filterText = "";
                    if (filter.SelectedAttribute == null) continue;

                    // Opens a parenthesis for the first member of a group; the group's final
                    // member adds the closing one below.
                    if (filter.IsPrimaryGroupAttribute) filterText += "(";

                    // Complex-typed attributes are compared through a sub-property: Money,
                    // Picklist, State and Status through /Value, and Customer, Lookup and Owner
                    // through /Id. Example: Picklist P with Equals and value 1 gives "P/Value eq
                    // 1", because FormatValue leaves Picklist values unquoted.
                    switch (filter.SelectedAttribute.AttributeType.Value)
                    {
                        case CrmSdk.AttributeTypeCode.Money:
                        case CrmSdk.AttributeTypeCode.Picklist:
                        case CrmSdk.AttributeTypeCode.State:
                        case CrmSdk.AttributeTypeCode.Status:
                            attributeName = string.Format("{0}/{1}", filter.SelectedAttribute.SchemaName, "Value");
                            break;
                        case CrmSdk.AttributeTypeCode.Customer:
                        case CrmSdk.AttributeTypeCode.Lookup:
                        case CrmSdk.AttributeTypeCode.Owner:
                            attributeName = string.Format("{0}/{1}", filter.SelectedAttribute.SchemaName, "Id");
                            break;
                        default:
                            attributeName = filter.SelectedAttribute.SchemaName;
                            break;
                    }

                    // Case labels must match the operator strings exactly as the filter rows hold
                    // them, spelling included. An operator that matches no label adds no
                    // comparison, leaving only any parenthesis and connector for that row.
                    switch (filter.FilterOperator)
                    {
                        case "Equals":
                            filterText += string.Format("{0} eq {1}", attributeName, FormatValue(filter));
                            break;
                        case "Does Not Equal":
                            filterText += string.Format("{0} ne {1}", attributeName, FormatValue(filter));
                            break;
                        // substringof takes the value first and the field second, the reverse of
                        // startswith and endswith. Example: Contains on string field N with value
                        // ab gives "substringof('ab',N)".
                        case "Contains":
                            filterText += string.Format("substringof({0},{1})", FormatValue(filter), attributeName);
                            break;
                        case "Does Not Contain":
                            filterText += string.Format("not substringof({0},{1})", FormatValue(filter), attributeName);
                            break;
                        case "Begins With":
                            filterText += string.Format("startswith({0},{1})", attributeName, FormatValue(filter));
                            break;
                        case "Does Not Begin With":
                            filterText += string.Format("not startswith({0},{1})", attributeName, FormatValue(filter));
                            break;
                        case "Ends With":
                            filterText += string.Format("endswith({0},{1})", attributeName, FormatValue(filter));
                            break;
                        case "Does Not End With":
                            filterText += string.Format("not endswith({0},{1})", attributeName, FormatValue(filter));
                            break;
                        case "Is Greater Than":
                            filterText += string.Format("{0} gt {1}", attributeName, FormatValue(filter));
                            break;
                        case "Is Greater That or Equal To":
                        // The date operators share the ge and le forms with the numeric ones;
                        // FormatValue is what turns a DateTime value into a datetime literal.
                        case "On Or After":
                            filterText += string.Format("{0} ge {1}", attributeName, FormatValue(filter));
                            break;
                        case "Is Less Than":
                            filterText += string.Format("{0} lt {1}", attributeName, FormatValue(filter));
                            break;
                        case "Is Less Than or Equal To":
                        case "On Or Before":
                            filterText += string.Format("{0} le {1}", attributeName, FormatValue(filter));
                            break;
                        // Null checks ignore the entered value entirely.
                        case "Contains Data":
                            filterText += string.Format("{0} ne null", attributeName);
                            break;
                        case "Does Not Contain Data":
                            filterText += string.Format("{0} eq null", attributeName);
                            break;
                    }

                    // Finds the next row by position. hasNextFilter is false on the last row, or
                    // when the next row has no attribute, and then no connector is appended.
                    int nextIndex = Entity.Filters.IndexOf(filter) + 1;
                    bool hasNextFilter = Entity.Filters.Count > nextIndex && Entity.Filters[nextIndex].SelectedAttribute != null;

                    // Inside a group, the group's operator joins its members. The filter that
                    // closes a group joins the whole group to what follows by its own
                    // LogicalOperator, as an ungrouped filter does.
                    if (filter.IsFinalGroupAttribute)
                    {
                        filterText += ")";
                        if (hasNextFilter) filterText += filter.LogicalOperator == "AND" ? " and " : " or ";
                    }
                    else
                    {
                        // Rows inside a group use the group's operator, and ungrouped rows, whose
                        // GroupLogicalOperator is empty, use their own. Example: A and C grouped
                        // with AND, C's own operator OR, then ungrouped B: the pieces are "(A eq 1
                        // and ", "C eq 2) or " and "B eq 3".
                        string logicalOperator = string.IsNullOrEmpty(filter.GroupLogicalOperator) ? filter.LogicalOperator : filter.GroupLogicalOperator;
                        if (hasNextFilter) filterText += logicalOperator == "AND" ? " and " : " or ";
                    }
                    filterList.Add(filterText);
                }
            }

            // The lists are passed to BuildQuery as gathered, and the "?" is added here even when
            // every list is empty.
            query = query + "?" + ODataBuilder.BuildQuery(selectList, orderByList, filterList, expandList);
            return query;
        }

        /// <summary>
        /// Adds one relationship's selections. With select-all, the bare relationship name goes
        /// into both select and expand. Otherwise each selected attribute appears as
        /// relationship/attribute, and the relationship is expanded once. Example: relationship R
        /// with X and Y selected gives select entries R/X and R/Y and one expand entry R. A loaded
        /// relationship with nothing selected adds nothing.
        /// </summary>
        private void AddRelationshipSelection(ObservableCollection<RelationshipClass> relationships, List<string> selectList, List<string> expandList)
        {
            if (relationships.Count == 0) return;

            foreach (RelationshipClass relationship in relationships)
            {
                // A relationship whose target entity is missing or has no attributes is passed
                // over.
                if (relationship.Entity == null || relationship.Entity.Attributes == null || relationship.Entity.Attributes.Count == 0) continue;

                if (relationship.Entity.IsSelectAllAttributes)
                {
                    selectList.Add(relationship.SchemaName);
                    // The Contains check keeps expand free of repeats when the same schema name
                    // turns up in more than one relationship list.
                    if (!expandList.Contains(relationship.SchemaName)) expandList.Add(relationship.SchemaName);
                }
                else
                {
                    bool anySelected = false;
                    foreach (AttributeClass attribute in relationship.Entity.Attributes)
                    {
                        if (attribute.IsSelected && attribute.SchemaName != SelectAllSchemaName)
                        {
                            selectList.Add(relationship.SchemaName + "/" + attribute.SchemaName);
                            anySelected = true;
                        }
                    }
                    if (anySelected && !expandList.Contains(relationship.SchemaName))
                    {
                        expandList.Add(relationship.SchemaName);
                    }
                }
            }
        }

        /// <summary>
        /// Turns the typed-in value into an OData literal according to the attribute type. DateTime
        /// becomes datetime'...' in sortable form. Lookup-like and unique identifier types become
        /// guid'...'. Text types are single-quoted with embedded quotes doubled. Other types, and
        /// attributes without a type, are returned as typed.
        /// </summary>
        private string FormatValue(FilterClass Filter)
        {
            string value = Filter.Value;
            CrmSdk.AttributeTypeCode? attributeType = Filter.SelectedAttribute.AttributeType;
            if (!attributeType.HasValue) return value;

            switch (attributeType.Value)
            {
                case CrmSdk.AttributeTypeCode.DateTime:
                    // DateTime.Parse reads the text under the current culture and throws when it
                    // cannot, so an unreadable date stops the query build.
                    value = string.Format("datetime'{0}'", DateTime.Parse(Filter.Value).ToString("yyyy-MM-ddTHH:mm:ss"));
                    break;
                case CrmSdk.AttributeTypeCode.Customer:
                case CrmSdk.AttributeTypeCode.Lookup:
                case CrmSdk.AttributeTypeCode.Owner:
                case CrmSdk.AttributeTypeCode.Uniqueidentifier:
                    // The text is wrapped as it stands, with no check that it is a well-formed
                    // GUID.
                    value = string.Format("guid'{0}'", Filter.Value);
                    break;
                case CrmSdk.AttributeTypeCode.Memo:
                case CrmSdk.AttributeTypeCode.String:
                    // Example: it's becomes 'it''s', and a null value becomes ''.
                    value = string.Format("'{0}'", (Filter.Value ?? string.Empty).Replace("'", "''"));
                    break;
            }
            return value;
        }

        /// <summary>
        /// A new value recomputes the length text and the execute flag against a 2048-character
        /// limit, and turns the browser flag off until a request finishes. Example: a
        /// 2100-character query shows "Length: 2100/2048" and disables execution. Assigning the
        /// same text again changes nothing.
        /// </summary>
        public string ODataQuery
        {
            get { return _ODataQuery; }
            set
            {
                if (_ODataQuery != value)
                {
                    _ODataQuery = value;
                    QueryLength = string.Format("Length: {0}/2048", _ODataQuery.Length);
                    IsAllowedToExecuteREST = _ODataQuery.Length <= 2048;
                    IsAllowedToOpenBrowser = false;
                    OnPropertyChanged(() => IsAllowedToExecuteREST);
                    OnPropertyChanged(() => IsAllowedToOpenBrowser);
                    OnPropertyChanged(() => QueryLength);
                    OnPropertyChanged(() => ODataQuery);
                }
            }
        }

        public int? Top
        {
            get { return _top; }
            set { _top = value; }
        }

        public int? SkipNext
        {
            get { return _skipNext; }
            set { _skipNext = value; }
        }

        #endregion

        #region REST execution

        /// <summary>
        /// Issues one asynchronous GET for the query. The completion callback only queues an action
        /// on the dispatcher, and EndGetResponse runs inside that action's try block, so request
        /// failures surface there. Success appends the whole body to ATOMResultXml, and a
        /// WebException appends its message. In both cases the result text is set and opening in
        /// the browser becomes allowed.
        /// </summary>
        private void DownloadRawContentATOM(IDispatcherService Dispatcher, string ServiceURL, string Query)
        {
            RequestCreatorATOM = new AtomRequestCreator();
            // RelativeOrAbsolute accepts the absolute URL that ODataQuery holds once it has been
            // generated.
            Uri queryUri = new Uri(Query, UriKind.RelativeOrAbsolute);
            WebRequest getRequest = RequestCreatorATOM.CreateGET(queryUri);
            getRequest.BeginGetResponse(asResult =>
            {
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        // Disposing the response and the reader closes the stream after the body
                        // has been read.
                        using (WebResponse response = getRequest.EndGetResponse(asResult))
                        using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                        {
                            ATOMResultXml.Append(reader.ReadToEnd());
                        }
                        // ResultXml is shared with the JSON request, so after an execution it
                        // shows the outcome of whichever reply was handled last.
                        ResultXml = "Successful";
                        IsAllowedToOpenBrowser = true;
                        OnPropertyChanged(() => ResultXml);
                        OnPropertyChanged(() => IsAllowedToOpenBrowser);
                        OnPropertyChanged(() => ATOMResultXml);
                    }
                    catch (WebException ex)
                    {
                        ATOMResultXml.Append(ex.Message + "\r\n");
                        ResultXml = "Unsuccessful";
                        IsAllowedToOpenBrowser = true;
                        OnPropertyChanged(() => ResultXml);
                        OnPropertyChanged(() => IsAllowedToOpenBrowser);
                        OnPropertyChanged(() => ATOMResultXml);
                    }
                }), null);
            }, null);
        }

        /// <summary>
        /// Mirrors the ATOM download, but writes to JSONResultXml and catches every exception type,
        /// not only WebException.
        /// </summary>
        private void DownloadRawContentJSON(IDispatcherService Dispatcher, string ServiceURL, string Query)
        {
            RequestCreatorJSON = new JSONRequestCreator();
            Uri queryUri = new Uri(Query, UriKind.RelativeOrAbsolute);
            WebRequest getRequest = RequestCreatorJSON.CreateGET(queryUri);
            getRequest.BeginGetResponse(asResult =>
            {
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        using (WebResponse response = getRequest.EndGetResponse(asResult))
                        using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                        {
                            JSONResultXml.Append(reader.ReadToEnd());
                        }
                        ResultXml = "Successful";
                        IsAllowedToOpenBrowser = true;
                        OnPropertyChanged(() => ResultXml);
                        OnPropertyChanged(() => IsAllowedToOpenBrowser);
                        OnPropertyChanged(() => JSONResultXml);
                    }
                    catch (Exception ex)
                    {
                        JSONResultXml.Append(ex.Message + "\r\n");
                        ResultXml = "Unsuccessful";
                        IsAllowedToOpenBrowser = true;
                        OnPropertyChanged(() => ResultXml);
                        OnPropertyChanged(() => IsAllowedToOpenBrowser);
                        OnPropertyChanged(() => JSONResultXml);
                    }
                }), null);
            }, null);
        }

        /// <summary>
        /// Both wrappers build the service address from the server URL, but the request itself goes
        /// to Query as given.
        /// </summary>
        public void ExecuteRESTServiceATOM(IDispatcherService Dispatcher, string Query)
        {
            DownloadRawContentATOM(Dispatcher, ClientScript.GetServerUrl() + OrganizationDataPath, Query);
        }

        public void ExecuteRESTServiceJSON(IDispatcherService Dispatcher, string Query)
        {
            DownloadRawContentJSON(Dispatcher, ClientScript.GetServerUrl() + OrganizationDataPath, Query);
        }

        #endregion

        #region Commands

        /// <summary>
        /// Each command is created on first access and cached, so bindings always get the same
        /// instance. Generate clears the result text and rebuilds the query from the current
        /// selections, and does nothing more when no entity is chosen.
        /// </summary>
        public ICommand Generate_Click
        {
            get
            {
                if (_generate_Click == null)
                {
                    _generate_Click = new DelegateCommand<object>(o =>
                    {
                        ResultXml = "";
                        OnPropertyChanged(() => ResultXml);
                        if (SelectedEntity != null)
                            ODataQuery = string.Format("{0}{1}{2}", ClientScript.GetServerUrl(), OrganizationDataPath, BuildODataQuery());
                    });
                }
                return _generate_Click;
            }
        }

        public ICommand Execute_Click
        {
            get
            {
                if (_execute_Click == null)
                {
                    _execute_Click = new DelegateCommand<object>(o =>
                    {
                        // Both buffers are emptied first so text from an earlier run does not mix
                        // with the new replies; the two requests then run side by side and may
                        // complete in either order.
                        ATOMResultXml.Clear();
                        JSONResultXml.Clear();
                        ExecuteRESTServiceATOM(_dispatcher, ODataQuery);
                        ExecuteRESTServiceJSON(_dispatcher, ODataQuery);
                    });
                }
                return _execute_Click;
            }
        }

        public ICommand OpenBrowserWithQuery_Click
        {
            get
            {
                if (_openBrowser_Click == null)
                {
                    _openBrowser_Click = new DelegateCommand<object>(o =>
                    {
                        // new Uri needs an absolute address here; the query opens in a new browser
                        // window through the hosting page.
                        HtmlPage.Window.Navigate(new Uri(ODataQuery), "_blank");
                    });
                }
                return _openBrowser_Click;
            }
        }

        /// <summary>
        /// The AND and OR commands differ only in the operator string passed to the grouping
        /// method.
        /// </summary>
        public ICommand AddGroupAND_Click
        {
            get
            {
                if (_addGroupAND_Click == null)
                {
                    _addGroupAND_Click = new DelegateCommand<object>(o => CreateFilterGroupFromSelectedFilters("AND"));
                }
                return _addGroupAND_Click;
            }
        }

        public ICommand AddGroupOR_Click
        {
            get
            {
                if (_addGroupOR_Click == null)
                {
                    _addGroupOR_Click = new DelegateCommand<object>(o => CreateFilterGroupFromSelectedFilters("OR"));
                }
                return _addGroupOR_Click;
            }
        }

        #endregion

        #region Filter groups

        /// <summary>
        /// Groups the selected rows when at least two are selected. The first becomes primary and
        /// the last becomes final; each is stamped with GroupType, and each later member moves to
        /// sit right after the previous one, so the group is contiguous. Example: with rows A, B, C
        /// and A and C selected, the order becomes A, C, B, with A primary, C final and both
        /// carrying the operator.
        /// </summary>
        private void CreateFilterGroupFromSelectedFilters(string GroupType)
        {
            List<FilterClass> group = null;
            int selectedCount = 0;

            foreach (FilterClass filter in FiltersList)
            {
                if (filter.IsSelected) selectedCount++;
            }

            if (selectedCount > 1)
            {
                // The loop runs over a copy because members are removed from and reinserted into
                // FiltersList while it runs.
                List<FilterClass> filters = new List<FilterClass>();
                filters.AddRange(FiltersList);

                foreach (FilterClass filter in filters)
                {
                    if (!filter.IsSelected) continue;

                    // Clearing IsSelected leaves each grouped row unselected, ready for the next
                    // grouping.
                    filter.IsSelected = false;
                    if (group == null)
                    {
                        filter.IsPrimaryGroupAttribute = true;
                        group = new List<FilterClass>();
                    }
                    // The row being added is final when it completes the count; since at least two
                    // must be selected, the first row can never also be final.
                    if (selectedCount == group.Count + 1)
                    {
                        filter.IsFinalGroupAttribute = true;
                    }
                    filter.GroupLogicalOperator = GroupType;
                    group.Add(filter);

                    if (!filter.IsPrimaryGroupAttribute)
                    {
                        // Positions are looked up in the live list, which already reflects the
                        // moves made earlier in this loop.
                        int previousIndex = FiltersList.IndexOf(group[group.Count - 2]);
                        if (FiltersList.IndexOf(filter) != previousIndex + 1)
                        {
                            FiltersList.Remove(filter);
                            FiltersList.Insert(previousIndex + 1, filter);
                        }
                    }
                }

                // The group is also recorded in the entity's FilterGroups, created on first use;
                // query building reads only the row flags and GroupLogicalOperator.
                if (_entity.FilterGroups == null) _entity.FilterGroups = new List<List<FilterClass>>();
                _entity.FilterGroups.Add(group);
                // Announced so the view redraws the reordered rows.
                OnPropertyChanged(() => FiltersList);
            }
        }

        #endregion
    }
}
