/*
 * Shows a card and a battle skill taken from ResearchPageParameters, filling each view only if it
 * is assigned. While the page is shown it watches entity updates. It can close itself once the
 * shown skill's entity has no further level.
 */
using System.Collections.Generic;
using Lorsalio.UI;
using UnityEngine;

namespace MileRa {
    public class ResearchPage : GuiPageContent {
        [SerializeField]
        protected CardView cardView;

        [SerializeField]
        protected SkillView skillView;

        [SerializeField]
        protected bool closeOnFullResearch = false;

        public override void OnShow(GuiPageParameters parameters) {
            ResearchPageParameters researchCardPageParameters = parameters as ResearchPageParameters;

            if (researchCardPageParameters != null) {
                if (cardView != null) {
                    cardView.Item = researchCardPageParameters.Card;
                    cardView.RefreshImmediate();
                }
                if (skillView != null) {
                    skillView.Skill = researchCardPageParameters.Skill;
                    skillView.RefreshImmediate();
                }
            }

            // Registered on show and removed on hide, so updates are handled only while the page
            // is visible.
            EntityState.EntitiesUpdated.Add(OnEntitiesUpdated);
        }
        public override void OnHide(GuiPageParameters parameters) {
            EntityState.EntitiesUpdated.Remove(OnEntitiesUpdated);
        }

        private void OnEntitiesUpdated(List<Entity> entities) {
            if (closeOnFullResearch && skillView != null && skillView.Skill != null) {
                foreach (Entity entity in entities) {
                    if (entity.ID == skillView.Skill.Entity.ID) {
                        // A null NextLevelDefinition on the matching entity means no further level
                        // exists. With closeOnFullResearch set, the current page is then closed.
                        if (entity.NextLevelDefinition == null) {
                            DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.None);
                        }
                    }
                }
            }
        }
    }
}
