/*
 * Button that, when clicked, tells its assigned MapOverviewDialog to switch to the
 * inspector-chosen SubPage. With no dialog assigned, clicking does nothing.
 */
using Lorsalio.UI;
using UnityEngine;

namespace MileRa {

	#region MapOverviewSubPageButtonHandler
	[AddComponentMenu("Lorsalio UI/Navigation/Map Overview SubPage (Button Handler)")]
	public class MapOverviewSubPageButtonHandler : ButtonHandler {
		[SerializeField] MapOverviewDialog overviewDialog;
		public MapOverviewDialog.MapOverviewSubPage SubPage;
		protected override void Awake() {
			base.Awake();
		}
        protected override void OnClick() {
            if (overviewDialog != null) {
                overviewDialog.SetSubPage(SubPage);
            }
        }
    }
	#endregion

}
