using UnityEngine;
using UnityEngine.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using Lorsalio.Websocket;
using Lorsalio.Server;
using Lorsalio.UI;

namespace MileRa
{
	/// <summary>
	/// Handles a view into the card stats
	/// </summary>
	public class CardStatsView : NetworkItemView<CardStatsBreakdown>
	{
		#region Fields
			public readonly Bindable<bool> NetworkBusy = new Bindable<bool>();
			public readonly Bindable<bool> RequestingUpdatedStats = new Bindable<bool>();

			public readonly DictionaryWithNew<Stats, Bindable<float>> CurrentValues = 
				new DictionaryWithNew<Stats, Bindable<float>>();
			public readonly DictionaryWithNew<Stats, Bindable<float>> FutureValues = 
				new DictionaryWithNew<Stats, Bindable<float>>();
			public readonly DictionaryWithNew<Stats, Bindable<float>> DeltaValues =
				new DictionaryWithNew<Stats, Bindable<float>>();

			public readonly DictionaryWithNew<Stats, Bindable<int>> PointsAssigned =
				new DictionaryWithNew<Stats, Bindable<int>>();

			public readonly Bindable<int> TotalPointsAssigned = new Bindable<int>();
			public readonly Bindable<int> PointsAvailable = new Bindable<int>();
			public readonly Bindable<ResourceAmount> ResetTokenCost = new Bindable<ResourceAmount>();
			public readonly Bindable<ResourceAmount> PremiumCost = new Bindable<ResourceAmount>();
			public readonly Bindable<int> NumberOfResetTokensOwned = new Bindable<int>();

			/// <summary>
			/// When enabled, point removals are predicted immediately
			/// </summary>
			[SerializeField]
			private bool predictPointsRemoval;
			/// <summary>
			/// When enabled, point additions are predicted immediately.
			/// </summary>
			[SerializeField]
			private bool predictPointsAddition;
		#endregion Fields
		#region Properties
			/// <summary>
			/// Can spend points on a given stat
			/// </summary>
			/// <param name="stat">Stat to consider</param>
			public static bool CanSpendPointsOnStat(Stats stat)
			{
				// Only these four stats accept assigned points.
				return stat == MileRa.Stats.Attack ||
					stat == MileRa.Stats.Defence ||
					stat == MileRa.Stats.Intelligence ||
					stat == MileRa.Stats.Speed;
			}
		#endregion Properties
		#region Methods
			protected override void OnEnable() {
				// The handler is only attached while the view is enabled, so a disabled view gets
				// no prediction responses. OnDisable must keep removing it.
				GameServer4X._onCalculateStartingStats += OnPointsPredictionResponse;
				base.OnEnable();
			}
			protected override void OnDisable() {
				GameServer4X._onCalculateStartingStats -= OnPointsPredictionResponse;
				base.OnDisable();
			}

			/// <summary>
			/// Refresh this view
			/// </summary>
			public override void Refresh()
			{
				base.Refresh();
				// With no item, busy is cleared and none of the stat or cost values are touched.
				if(Item == null)
				{
					NetworkBusy.Value = false;
					return;
				}

				NetworkBusy.Value = (bool)Item.Card.NetworkBusy;

				// Refresh the stat values
				for(int i = 0; i < CardStatsBreakdown.ContainedStats.Length; ++i)
				{
					Stats stat = CardStatsBreakdown.ContainedStats[i];
					CardDetailStat detailedStat = Item.Get(stat);
					// The current value counts the bonus, so the predictions build on base plus
					// bonus.
					CurrentValues[stat].Value = detailedStat.BaseValue + detailedStat.StatBonus;

					// Set to zero
					PointsAssigned[stat].Value = 0;
				}

				// Calculate the cost to reset
				Resources resetType = Resources.CardStatsReset;
				int ownedResetTokens = PlayerState.me.GetResourceCurrentAmount(resetType);
				if(ownedResetTokens > 0)
				{
					// Only set when tokens are owned; otherwise the previous cost stays in place.
					ResetTokenCost.Value = new ResourceAmount(resetType, 1);
				}
				NumberOfResetTokensOwned.Value = ownedResetTokens;

				// The premium price is for one reset token's worth of the reset resource.
				PremiumCost.Value = ResourceDefinition.ConvertToPremiumCurrency(resetType, 1);

				InnerRefresh();

			}
			/// <summary>
			/// Inner refresh
			/// </summary>
			private void InnerRefresh()
			{
				// Refresh the remaining points
				if(predictPointsRemoval)
				{
					for(int i = 0; i < CardStatsBreakdown.ContainedStats.Length; ++i)
					{
						Stats stat = CardStatsBreakdown.ContainedStats[i];
						// Each stat is assigned minus its bonus, so the predicted value drops to
						// the base value. For example, base 10 and bonus 4 gives -4 assigned and a
						// prediction of 10.
						PointsAssigned[stat].Value = -Item.Get(stat).StatBonus;
					}
				}
				TotalPointsAssigned.Value = GetTotalPointsAssigned();

				if (predictPointsAddition)
				{
					// With addition prediction, assigned points come out of the unspent pool. For
					// example, 5 unspent and 2 assigned leaves 3.
					PointsAvailable.Value = Item.UnspentPoints - TotalPointsAssigned.Value;
				}
				else
				{
					// Without addition prediction, assigned points count back toward the pool. For
					// example, 3 unspent and a total of -2 assigned gives 5 available.
					PointsAvailable.Value = -TotalPointsAssigned.Value + 
						Item.UnspentPoints;
				}

				// Refresh the predictions
				PredictStatPointsChange();
			}
			/// <summary>
			/// Get the total assigned points
			/// </summary>
			/// <returns>The total changed points</returns>
			private int GetTotalPointsAssigned()
			{
				int total = 0;
				foreach(var kvp in PointsAssigned)
				{
					// Negative assignments lower the total.
					total += (int)kvp.Value;
				}
				return total;
			}
			/// <summary>
			/// Modify the stat points by a value
			/// </summary>
			/// <param name="stat">Stat to modify</param>
			/// <param name="increment">Value to change by</param>
			public void ModifyPoints(Stats stat, int increment)
			{
				// Modify the value
				PointsAssigned[stat].Value = Mathf.Max(PointsAssigned[stat].Value + increment, 0);
				// Refresh
				InnerRefresh();
			}

			/// <summary>
			/// Apply changes to the card's stats
			/// </summary>
			public void ApplyStatPoints()
			{
				var request = new SpendStatPoints();
				request.cardId = Item.Card.InventoryId;
				foreach(var kvp in PointsAssigned)
				{
					// Only stats with a nonzero assignment go into the request.
					if((int)kvp.Value != 0)
					{
						var stat = new Stat();
						stat.type = (int)kvp.Key;
						stat.value = (int)kvp.Value;
						request.stats.Add(stat);
					}
				}

				// Predict the stat changes immediately
				Item.Card.AssignStatPoints(request);


				// The card is marked busy after the local prediction is applied. The send callback
				// clears it whatever the status.
				Item.Card.NetworkBusy.Value = true;
				GameServer4X.Send(request, (messageId, status) => {
					Item.Card.NetworkBusy.Value = false;
				}, true);

				// The page closes straight away, without waiting for the server reply.
				DialogSystem.Instance.CloseCurrentPage();
			}
			/// <summary>
			/// Reset the stats on a card
			/// </summary>
			public void ResetStatPointsPremium()
			{
				MonoSingleton<StoreBundleState>.Instance.TryProcessTransaction(
					PremiumCost.Value, (success, wentToStore) => {
					if(success)
					{
						// The reset is only sent once the premium transaction reports success.
						ResetStatPoints(true);
					}
				});
			}
			/// <summary>
			/// Reset the stat points using a token
			/// </summary>
			public void ResetStatPointsSoft()
			{
				ResetStatPoints(false);
			}
			/// <summary>
			/// Reset the stat points
			/// </summary>
			/// <param name="premium">If the player should be charged for a premium reset</param>
			private void ResetStatPoints(bool premium)
			{
				var request = new ResetStatPoints();
				request.cardId = Item.Card.InventoryId;
				// This flag tells the server whether to charge premium currency or a token.
				request.spendPremium = premium;

				// Predict the stat reset
				Item.Card.ResetStatPoints();

				// Busy is set and cleared the same way as in ApplyStatPoints.
				Item.Card.NetworkBusy.Value = true;
				GameServer4X.Send(request, (messageId, status) => {
					Item.Card.NetworkBusy.Value = false;
				}, true);

				DialogSystem.Instance.CloseCurrentPage();
			}
			/// <summary>
			/// Reset the future stats to be the same as the current values
			/// </summary>
			/// <seealso cref="PredictStatPointsChange"/>
			private void ResetFutureValues()
			{
				for(int i = 0; i < CardStatsBreakdown.ContainedStats.Length; ++i)
				{
					Stats stat = CardStatsBreakdown.ContainedStats[i];
					FutureValues[stat].Value = CurrentValues[stat].Value;

					DeltaValues[stat].Value = 0;
				}
			}
			/// <summary>
			/// Predict the stat changes when points are assigned
			/// </summary>
			private void PredictStatPointsChange()
			{
				// Cancel if waiting for a stat prediction from the server
				if(RequestingUpdatedStats.Value)
				{
					// While a server prediction is pending, local prediction is skipped so it does
					// not overwrite the server's values.
					return;
				}

					if(Item == null)
					{
						return;
					}

					// Predict based on the player's server values
					for(int i = 0; i < CardStatsBreakdown.ContainedStats.Length; ++i)
					{
						Stats stat = CardStatsBreakdown.ContainedStats[i];
						// Add assigned points
						FutureValues[stat].Value = CurrentValues[stat].Value + PointsAssigned[stat].Value;

						DeltaValues[stat].Value = PointsAssigned[stat].Value;
					}
			}
			/// <summary>
			/// Call back when a points prediction is received
			/// </summary>
			/// <param name="response">Response from the server</param>
			private void OnPointsPredictionResponse(Lorsalio.Server.CalculateStartingStatsResponse response)
			{
				// Responses for other cards, or ones that spent no points, are ignored.
				if(Item != null  && response.cardId == Item.Card.InventoryId &&
					response.pointsSpent)
				{
					var stats = new CardStatsBreakdown(Item.Card, response);

					// Refresh the stat values
					for(int i = 0; i < CardStatsBreakdown.ContainedStats.Length; ++i)
					{
						Stats stat = CardStatsBreakdown.ContainedStats[i];

						FutureValues[stat].Value = stats.Get(stat).Total;

						// The delta is the server's predicted total minus the shown current value.
						DeltaValues[stat].Value = FutureValues[stat].Value - (float)CurrentValues[stat];
					}

					// Clearing this flag lets local predictions run again.
					RequestingUpdatedStats.Value = false;
				}
			}
		#endregion Methods
	}
}
