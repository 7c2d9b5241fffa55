/*
 * Uses the base VisibilityListView unchanged to lay out SkillThumbView items for battle skills.
 */
using Lorsalio.UI.Binding;
using UnityEngine;
using Lorsalio.Utils;
using UnityEngine.UI;

namespace MileRa
{
	public class SkillThumbListView : VisibilityListView<SkillThumbView, BattleSkill>
	{
		
	}
}
