/*
 * Fetches the player's first ten reports of one report type from the server, then opens the battle
 * page for the battle log with the latest timestamp. The handler is added before sending and
 * removed on the first report update, so each request opens one page.
 */
using Lorsalio.Utils;
using Lorsalio.Server;
using Lorsalio.UI;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

namespace MileRa
{
	public class FTUERequestViewBattle : MonoBehaviour
	{
		private const int BattleLogReportType = -1691325444;

		public void RequestReports()
		{
			GameServer4X._onUpdatePlayerReports += OnPlayerReports;
			RequestPlayerReports reportsRequest = new RequestPlayerReports();
			reportsRequest.start = 0;
			reportsRequest.count = 10;
			reportsRequest.reportType = BattleLogReportType;
			GameServer4X.Send(reportsRequest, null, true);
		}

		private void OnPlayerReports(UpdatePlayerReports report)
		{
			GameServer4X._onUpdatePlayerReports -= OnPlayerReports;
			StartCoroutine(RequestMostRecentBattle());
		}

		private IEnumerator RequestMostRecentBattle()
		{
			// Reads ReportState at the end of the frame, after the update message arrives.
			yield return new WaitForEndOfFrame();
			if(MonoSingleton<ReportState>.Instance.Reports[ReportTypes.BattleLog].Count == 0)
			{
				HLOutput.LogError($"No battle reports in FTUE phase: {FTUEManager.Instance.Phase.Value}");
				// With no battle logs, an error is logged and no page opens.
				yield break;
			}
			// Key 0 is the default until a newer report is found.
			int mostRecent = 0;
			ulong mostRecentTimeStamp = 0;
			foreach(var report in MonoSingleton<ReportState>.Instance.Reports[ReportTypes.BattleLog])
			{
				// A strictly greater timestamp is required, so of equal timestamps the first one
				// found wins.
				if(report.Value.TimeStamp > mostRecentTimeStamp)
				{
					mostRecentTimeStamp = report.Value.TimeStamp;
					mostRecent = report.Key;
				}
			}

			BattleLogDisplayDialogParameters battleParams = new BattleLogDisplayDialogParameters(((BattleLogReport)MonoSingleton<ReportState>.Instance.Reports[ReportTypes.BattleLog][mostRecent]).battleLogId, false);
			GuiPageData pageData = new GuiPageData(GuiPageIdentifier.s_menu_battle_anamatic, battleParams);
			FTUEManager.Instance.LoadScenePageParams(pageData, this.gameObject.name);
		}
	}
}
