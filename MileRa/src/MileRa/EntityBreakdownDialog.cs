/*
 * Stores the entity and battle skill passed in the parameters in bindables for the UI to display.
 */
using Lorsalio;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa
{
    /// <summary>
    /// Parameter class for the EntityBreakdownDialog.
    /// </summary>
    public class EntityBreakdownParameters : GuiPageParameters
    {
        public Entity entity;
        public BattleSkill skill;
    }

    /// <summary>
    /// Information dialog for entities.
    /// </summary>
    public class EntityBreakdownDialog : GuiPageContent
    {
        public readonly Bindable<Entity> Entity = new Bindable<Entity>( );
        public readonly Bindable<BattleSkill> Skill = new Bindable<BattleSkill>( );

        /// <summary>
        /// Parameters of any other type leave the previous entity and skill in place.
        /// </summary>
        public override void OnShow( GuiPageParameters parameters )
        {
            var entityParameters = parameters as EntityBreakdownParameters;
            if ( entityParameters != null ) 
            {
                Skill.Value = entityParameters.skill;
                Entity.Value = entityParameters.entity;
            }
        }
    }
}
