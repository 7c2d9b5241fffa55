/*
 * A dynamic list of reports shown through report views, with no added behaviour.
 */
using Lorsalio.UI;
using UnityEngine;

namespace MileRa
{
	public class ReportListView : DynamicListView<ReportView, Report>
	{
		
	}
}
