using System.Collections.ObjectModel;

namespace CRM.Tools.ODataQueryDesigner.Readers
{
    /// <summary>
    /// Reads the organization's entity metadata. Both methods return at once and fill what they
    /// return when the server answers.
    /// </summary>
    public interface IMetadataReader
    {
        ObservableCollection<EntityClass> GetEntities();

        EntityClass GetEntity(string LogicalName, bool IncludeRelationships);
    }
}
