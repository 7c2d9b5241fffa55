/*
 * Shows details of one battle skill and lets the player bookmark it. The skill comes from
 * SkillInfoPageParameters or, failing that, from a synthesis dialog's skill when that skill is not
 * fake. Bookmarkable is recomputed on show and on every bookmark update, and it stays false when
 * there is no skill bookmark or one already exists.
 */
using Lorsalio.UI;
using UnityEngine;
using Lorsalio.UI.Binding;

namespace MileRa {
    public class SkillInfoPage : GuiPageContent {
        [SerializeField]
        protected SkillView skillView;

        private BookmarkDataTypeSkill skillBookmark;

        public readonly Bindable<bool> IsFake = new Bindable<bool>();
        public readonly Bindable<bool> Bookmarkable = new Bindable<bool>();

        public override void OnShow(GuiPageParameters parameters) {
            BattleSkill skill = null;
            SkillInfoPageParameters skillInfoPageParameters = parameters as SkillInfoPageParameters;
            if (skillInfoPageParameters != null) {
                skill = skillInfoPageParameters.Skill;
            } else {
                // A fake synthesis skill is skipped, so IsFake and the bookmark are not set from
                // it.
                SynthesisSelectDialogParameters synthesisSelectDialogParameters = parameters as SynthesisSelectDialogParameters;
                if (synthesisSelectDialogParameters != null) {
                    if (!synthesisSelectDialogParameters.synthesisSkill.IsFake) {
                        skill = synthesisSelectDialogParameters.synthesisSkill;
                    }
                }
            }

            if (skill != null) {
                IsFake.Value = skill.IsFake;
                skillBookmark = new BookmarkDataTypeSkill(skill);
                if (skillView != null) {
                    skillView.Skill = skill;
                }
            }

            // Computed once right away, then on every bookmark change until OnHide unsubscribes.
            UpdatePins();
            BookmarkState.BookmarksUpdated += UpdatePins;
        }

        public override void OnHide(GuiPageParameters parameters)
        {
            BookmarkState.BookmarksUpdated -= UpdatePins;
        }

        public void BookmarkSkill () {
            if (Bookmarkable.Value && skillBookmark != null) {
                // The bookmark prompt uses the skill's name label, localised through the string
                // table.
                var localNameKey = skillView.Skill.Entity.Definition.Labels[LabelTypes.Name];
                var localName = Lorsalio.Localisation.StringTable.GetString(localNameKey);
                MonoSingleton<BookmarkState>.Instance.PromptAddBookmark(skillBookmark, localName);
                // Cleared at once, so the button disables before BookmarksUpdated recomputes the
                // value through UpdatePins.
                Bookmarkable.Value = false;
            }
        }

        public void UpdatePins () {
            Bookmarkable.Value = !(skillBookmark == null || MonoSingleton<BookmarkState>.Instance.HasBookmark(skillBookmark));
       }
    }
}
