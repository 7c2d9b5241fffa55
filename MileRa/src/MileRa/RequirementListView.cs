/*
 * Lists prerequisites; with filterOutMetRequirements set, only unmet ones stay, so 3 of 5 is kept
 * and 5 of 5 dropped.
 */
namespace MileRa {
	using UnityEngine;

	public class RequirementListView : DynamicListView<RequirementView, Prerequisite> {
		[SerializeField]
		private bool filterOutMetRequirements;

		public override bool IncludeItem(Prerequisite item) {
			if ( filterOutMetRequirements ) { 
				return item.CurrentCount() < item.TargetCount();
			}
			else {
				return base.IncludeItem(item);
			}
		}
	}
}
