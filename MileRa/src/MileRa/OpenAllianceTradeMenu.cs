/*
 * Opens the alliance trade menu from a button, but only after AttemptTradingAction confirms the
 * player is in an alliance with a member list and has a trading post; otherwise a dialog explains
 * what is missing and the action never runs.
 */
using Lorsalio.UI;
using UnityEngine;

namespace MileRa
{
	[AddComponentMenu("Scripts/Open Alliance Trade (Button Handler)")]
	public class OpenAllianceTradeMenu : ButtonHandler
	{
		#region Utility Methods

		/// <summary>
		/// Any action can be passed in to reuse the same alliance and trading post checks.
		/// </summary>
		public static void AttemptTradingAction(System.Action action)
		{
			AllianceData alliance = PlayerState.me.Alliance;

			if (alliance == null || alliance.AllianceDefinition.members == null)
			{
				DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_alliance_required));
				return;
			}

			Entity entity = MonoSingleton<EntityState>.Instance.EntitiesByType[Entities.TradingPost];
			// A trading post at level 0 counts as not built.
			if (entity == null || entity.Level == 0)
			{
				GeneralInfoDialog.ShowDialog(Strings.ALLIANCE_TRADE_TRADING_POST_NEEDED, Strings.ALLIANCE_TRADING_TITLE, Strings.BUTTON_OK);
				return;
			}

			action();
		}

		public static void AttemptOpenTradingPage()
		{
			AttemptTradingAction(OpenTradingPage);
		}

		#endregion

		#region ButtonHandler Implementation

		protected override void OnClick()
		{
			AttemptOpenTradingPage();
		}

		#endregion

		#region Private Methods

		private static void OpenTradingPage()
		{
			MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_alliance_trade), false);
		}

		#endregion
	}
}
