/*
 * Shows an entity class by wrapping the given enum value in a new EntityClass item and writing the
 * class name into the Name label.
 */
using UnityEngine ;
using Lorsalio.UI ;
using Lorsalio.UI.Binding ;

namespace MileRa
{
    public class EntityClassView : NetworkItemView<EntityClass>
    {
        public void Set(EntityClasses entityClass)
        {
            Item = new EntityClass(entityClass) ;
            Labels[LabelTypes.Name].Value = Item.Class.ToString() ;
        }
    }
}
