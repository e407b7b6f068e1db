/*
 * Holds one relationship's schema name, an entity logical name, a select-all flag and an optional
 * EntityClass. Only setting Entity raises a property-change notification, and it does so on every
 * set, even when the value is unchanged.
 */
using MEFedMVVM.Common;

namespace CRM.Tools.ODataQueryDesigner
{
    public class RelationshipClass : NotifyPropertyChangedBase
    {
        public RelationshipClass(string SchemaName, string EntityLogicalName)
        {
            this.SchemaName = SchemaName;
            this.EntityLogicalName = EntityLogicalName;
        }

        private string _schemaName;
        public string SchemaName
        {
            get { return _schemaName; }
            set { _schemaName = value; }
        }

        private string _entityLogicalName;
        public string EntityLogicalName
        {
            get { return _entityLogicalName; }
            set { _entityLogicalName = value; }
        }

        /// <summary>
        /// Unlike EntityClass.IsSelectAllAttributes, this flag is a plain field with no events or
        /// notification, so bound views are not told when it changes.
        /// </summary>
        private bool _isSelectAllAttributes;
        public bool IsSelectAllAttributes
        {
            get { return _isSelectAllAttributes; }
            set { _isSelectAllAttributes = value; }
        }

        private EntityClass _entity;
        public EntityClass Entity
        {
            get { return _entity; }
            set
            {
                _entity = value;
                OnPropertyChanged(() => Entity);
            }
        }
    }
}
