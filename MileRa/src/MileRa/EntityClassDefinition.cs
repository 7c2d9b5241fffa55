/*
 * Holds an entity class and its sort order. The constructor overwrites the field defaults of None
 * and -1 with the server values.
 */
namespace MileRa
{
    public class EntityClassDefinition
    {
        public EntityClasses Type = EntityClasses.None;
        public int SortOrder = -1;
        
        public EntityClassDefinition(Lorsalio.Server.EntityClassDefinition entityDef)
        {
            Type = (EntityClasses) entityDef.type;
            SortOrder = entityDef.sortOrder;
        }
    }
}
