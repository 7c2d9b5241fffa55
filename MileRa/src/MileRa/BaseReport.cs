/*
 * Extends the shared report with base-specific fields from the same message: the map location
 * copied into a Unity Vector2, plus the tile and base IDs, set after the base constructor has run.
 */
using Lorsalio.Localisation;
using Lorsalio.Utils;
using UnityEngine;
using ReportMessage = Lorsalio.Server.Report;

namespace MileRa
{
	/// <summary>
	/// The parent type for all reports.
	/// </summary>
	public class BaseReport : Report
	{
		public BaseReport(ReportMessage report)
			: base(report)
		{
			Location = new Vector2(report.baseReport.location.x, report.baseReport.location.y);
			mapTileId = report.baseReport.tileId;
			baseId = report.baseReport.baseId;
		}

		public Vector2 Location { get; private set; }
		public string mapTileId { get; private set; }
		public string baseId { get; private set; }
	}
}
