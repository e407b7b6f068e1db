using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ServiceModel;
using MEFedMVVM.ViewModelLocator;
using CRM.Tools.ODataQueryDesigner.CrmSdk;

namespace CRM.Tools.ODataQueryDesigner.Readers
{
    /// <summary>
    /// Exported for both design time and run time, so the designer can resolve this reader too.
    /// </summary>
    [ExportService(ServiceType.Both, typeof(IMetadataReader))]
    public class MetadataReader : IMetadataReader
    {
        /// <summary>
        /// The entities.
        /// </summary>
        private ObservableCollection<EntityClass> _entities;

        /// <summary>
        /// The entity.
        /// </summary>
        private EntityClass _entity;

        /// <summary>
        /// Initializes a new instance of the <see cref="MetadataReader"/> class.
        /// </summary>
        public MetadataReader()
        {
            this._entities = new ObservableCollection<EntityClass>();
            // An empty placeholder keeps _entity non-null before the first GetEntity call.
            this._entity = new EntityClass("", "");
        }

        /// <summary>
        /// Gets the entities.
        /// </summary>
        /// <returns>List of entities</returns>
        public ObservableCollection<EntityClass> GetEntities()
        {
            try
            {
                this._entities = new ObservableCollection<EntityClass>();
                Uri ServerUrl = new Uri(ClientScript.GetServerUrl());
                this.ExecuteRetrieveEntities(ServerUrl);

                // The collection is returned before the server answers. ExecuteAsync only starts
                // the request, so the caller gets an empty collection that fills later on the
                // completion callback. Bind to it rather than reading its count straight away.
                return this._entities;
            }
            catch (FaultException<OrganizationServiceFault> ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Retrieves an entity definition based on the logical name.
        /// </summary>
        /// <param name="LogicalName">the logical name</param>
        /// <param name="IncludeRelationships">also get the relationships?</param>
        /// <returns>returns an Entity.</returns>
        public EntityClass GetEntity(string LogicalName, bool IncludeRelationships)
        {
            try
            {
                this._entity = new EntityClass("", LogicalName);
                Uri ServerUrl = new Uri(ClientScript.GetServerUrl());
                this.ExecuteRetrieveEntity(LogicalName, IncludeRelationships, ServerUrl);

                // As with GetEntities, this entity is still empty when returned. Its attribute and
                // relationship lists fill in once ExecuteRetrieveEntity_ExecuteCompleted runs.
                return this._entity;
            }
            catch (FaultException<OrganizationServiceFault> ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Executes the retrieve entities.
        /// </summary>
        /// <param name="ServerUrl">The server URL.</param>
        private void ExecuteRetrieveEntities(Uri ServerUrl)
        {
            try
            {
                // call the remote service
                OrganizationServiceClient serviceProxy = (OrganizationServiceClient)WCFHelper.GetConnection(ServerUrl);

                OrganizationRequest request = new OrganizationRequest();
                request.RequestName = "RetrieveAllEntities";

                // request parameters 
                request.Parameters = new ParameterCollection();
                // EntityFilters.Entity asks only for entity-level metadata. Attributes and
                // relationships are fetched per entity by GetEntity.
                request.Parameters.Add(new DataModel.KeyValuePair<string, object>("EntityFilters", EntityFilters.Entity));
                request.Parameters.Add(new DataModel.KeyValuePair<string, object>("RetrieveAsIfPublished", false));

                serviceProxy.ExecuteCompleted += this.ExecuteRetrieveEntities_ExecuteCompleted;
                serviceProxy.ExecuteAsync(request, this._entities);
            }
            catch (FaultException<OrganizationServiceFault> ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Executes the retrieve entities_ execute completed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="response">The response.</param>
        private void ExecuteRetrieveEntities_ExecuteCompleted(object sender, ExecuteCompletedEventArgs response)
        {
            try
            {
                // The first result is taken to hold the metadata collection. Casting to another
                // type throws here.
                var entityMetadatas = (ObservableCollection<EntityMetadata>)response.Result.Results[0].Value;
                var query = from a in entityMetadatas orderby a.SchemaName select new { a.SchemaName, a.LogicalName };
                foreach (var a in query)
                {
                    // The entity set name used by the data service is the schema name plus "Set",
                    // so "Account" becomes "AccountSet". Entities are listed in schema-name order,
                    // in the collection that the GetEntities call of this reply returned.
                    ((ObservableCollection<EntityClass>)response.UserState).Add(new EntityClass(a.SchemaName + "Set", a.LogicalName));
                }
            }
            catch (FaultException<OrganizationServiceFault> ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Executes the retrieve entity.
        /// </summary>
        /// <param name="EntityLogicalName">Name of the entity logical.</param>
        /// <param name="IncludeRelationships">if set to <c>true</c> [include relationships].</param>
        /// <param name="ServerUrl">The server URL.</param>
        private void ExecuteRetrieveEntity(string EntityLogicalName, bool IncludeRelationships, Uri ServerUrl)
        {
            try
            {
                // call the remote service
                OrganizationServiceClient serviceProxy = (OrganizationServiceClient)WCFHelper.GetConnection(ServerUrl);

                OrganizationRequest request = new OrganizationRequest();
                request.RequestName = "RetrieveEntity";

                // request parameters 
                request.Parameters = new ParameterCollection();
                // Entity Logical name
                request.Parameters.Add(new DataModel.KeyValuePair<string, object>("LogicalName", EntityLogicalName));
                // Entity filters
                if (IncludeRelationships)
                    request.Parameters.Add(new DataModel.KeyValuePair<string, object>("EntityFilters", EntityFilters.Attributes | EntityFilters.Relationships));
                else
                    request.Parameters.Add(new DataModel.KeyValuePair<string, object>("EntityFilters", EntityFilters.Attributes));
                // Dummy guid
                request.Parameters.Add(new DataModel.KeyValuePair<string, object>("MetadataId", Guid.Empty));
                // Publish or Draft
                request.Parameters.Add(new DataModel.KeyValuePair<string, object>("RetrieveAsIfPublished", false));

                serviceProxy.ExecuteCompleted += this.ExecuteRetrieveEntity_ExecuteCompleted;
                serviceProxy.ExecuteAsync(request, this._entity);
            }
            catch (FaultException<OrganizationServiceFault> ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Executes the retrieve entity_ execute completed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="response">The response.</param>
        private void ExecuteRetrieveEntity_ExecuteCompleted(object sender, ExecuteCompletedEventArgs response)
        {
            try
            {
                // The callback fills the entity that the GetEntity call of this reply returned,
                // even when GetEntity was called again before this reply arrived.
                EntityClass entity = (EntityClass)response.UserState;

                var responseResults = (EntityMetadata)response.Result.Results[0].Value;
                if (responseResults.Attributes != null)
                {
                    // "(Select All)" is added ahead of the sorted attributes, so it always comes
                    // first. It goes only into Attributes, not into the sort or filter lists. It
                    // is added even when the entity has no other attributes.
                    entity.Attributes.Add(new AttributeClass(new AttributeMetadata() { SchemaName = "(Select All)" }));
                    // Attributes with AttributeOf set are left out, so only attributes that are
                    // not tied to another attribute are listed.
                    var query = from a in responseResults.Attributes orderby a.SchemaName where a.AttributeOf == null select a;
                    foreach (var a in query)
                    {
                        entity.Attributes.Add(new AttributeClass(a));
                        // Each list gets its own AttributeClass instance, so a change made through
                        // one list does not show in the others.
                        entity.SortByAttributes.Add(new AttributeClass(a));
                        entity.FilterAttributes.Add(new AttributeClass(a));
                    }

                    // A first filter row starts with a copy of the filter attributes. It is
                    // created only when there is at least one attribute to offer.
                    if (entity.FilterAttributes.Count > 0)
                    {
                        FilterClass filter = new FilterClass();
                        filter.Attributes = new AttributeClass[entity.FilterAttributes.Count];
                        entity.FilterAttributes.CopyTo(filter.Attributes, 0);
                        entity.Filters.Add(filter);
                    }
                }

                if (responseResults.OneToManyRelationships != null)
                {
                    // Only relationships valid for advanced find are kept.
                    // IsValidForAdvancedFind.Value throws if that flag comes back without a value.
                    // The related entity recorded is the referencing side.
                    var query = from a in responseResults.OneToManyRelationships orderby a.SchemaName where a.IsValidForAdvancedFind.Value.Equals(true) select new { a.SchemaName, EntityLogicalName = a.ReferencingEntity };
                    foreach (var a in query)
                    {
                        entity.Relationships_OneToMany.Add(new RelationshipClass(a.SchemaName, a.EntityLogicalName));
                    }
                }

                if (responseResults.ManyToOneRelationships != null)
                {
                    // For many-to-one relationships the related entity is the referenced side.
                    var query = from a in responseResults.ManyToOneRelationships orderby a.SchemaName where a.IsValidForAdvancedFind.Value.Equals(true) select new { a.SchemaName, EntityLogicalName = a.ReferencedEntity };
                    foreach (var a in query)
                    {
                        entity.Relationships_ManyToOne.Add(new RelationshipClass(a.SchemaName, a.EntityLogicalName));
                    }
                }

                if (responseResults.ManyToManyRelationships != null)
                {
                    // For many-to-many relationships the related entity is the other side from
                    // this entity.
                    var query = from a in responseResults.ManyToManyRelationships orderby a.SchemaName where a.IsValidForAdvancedFind.Value.Equals(true) select new { a.SchemaName, EntityLogicalName = a.Entity1LogicalName == entity.LogicalName ? a.Entity2LogicalName : a.Entity1LogicalName };
                    foreach (var a in query)
                    {
                        entity.Relationships_ManyToMany.Add(new RelationshipClass(a.SchemaName, a.EntityLogicalName));
                    }
                }

                this._entity = entity;
            }
            catch (FaultException<OrganizationServiceFault> ex)
            {
                throw ex;
            }
        }
    }
}
