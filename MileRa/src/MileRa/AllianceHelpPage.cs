/*
 * Fills the alliance help panel with two kinds of view. A fixed pool of views shows other members'
 * requests that the player can contribute to, and there is one view per category in helpCategories
 * for the player's own work. OnEnable builds both sets. It then either asks the server for the
 * player's alliance when there is no alliance id, or fills the views at once. Alliance updates and
 * entity destroy or update events refill them later. OnDisable destroys the views and removes the
 * subscriptions, so each enable starts again from new objects.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using Lorsalio;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.Utils;
using Lorsalio.UI.Binding;
using Image = UnityEngine.UI.Image;

namespace MileRa
{
	public class AllianceHelpPage : MonoBehaviour 
	{
		// Editor assigned
		public GameObject HelpRequestPrefab;
		public GameObject HelpRequestRoot;

		public GameObject PlayerHelpRequestRoot;
		public GameObject PlayerHelpRequestPrefab;

		/// <summary>
		/// Set only in InitialiseHelpRequests: true when at least one pooled view is in use. It
		/// gates the help-all request.
		/// </summary>
		public Bindable<bool> CanHelpAll = new Bindable<bool>();
		
		// We just use the stack for storage of the AllianceHelpRequestViews
		private Stack<AllianceHelpRequestView> helpRequestViews;
		/// <summary>
		/// One shared, default-built request assigned to category views that have nothing to show.
		/// </summary>
		private static AllianceHelpRequest emptyHelpRequest = new AllianceHelpRequest(); 
		
		/// <summary>
		/// Keyed by the helpCategories keys. UpgradeQueues and the categories of help-request
		/// entities are indexed with these keys, and a missing key makes the Dictionary indexer
		/// throw KeyNotFoundException.
		/// </summary>
		private Dictionary<EntityCategories, AlliancePlayerHelpRequestView> playerHelpRequestViews;
		/// <summary>
		/// Maps each category to the page opened when that category's view button is pressed.
		/// </summary>
		private static Dictionary<EntityCategories, GuiPageIdentifier> helpCategories = new Dictionary<EntityCategories, GuiPageIdentifier>(){ { 
			EntityCategories.City, GuiPageIdentifier.s_menu_city_map },
			{ EntityCategories.MonsterSkill, GuiPageIdentifier.s_menu_card_inventory_page },
			{ EntityCategories.ResearchTree, GuiPageIdentifier.s_menu_research_categories } };

		
		/// <summary>
		/// Clears the help notifications and tells the server they were checked before building the
		/// views. The pool size comes from AllianceHelpMaxRequestsDisplayed.
		/// </summary>
		public void OnEnable()
		{		
			ClearAllNotifications();

			HLAssert.True(HelpRequestPrefab != null, "HelpRequestPrefab is invalid");
			HLAssert.True(HelpRequestRoot != null, "HelpRequestRoot is invalid");

			HLAssert.True(PlayerHelpRequestRoot != null, "PlayerHelpRequestRoot is invalid");
			HLAssert.True(PlayerHelpRequestPrefab != null, "PlayerHelpRequestPrefab is invalid");
			
			InitialiseHelpViews(GameDefinitions.GlobalSettingAsInt(GlobalSettings.AllianceHelpMaxRequestsDisplayed));

			playerHelpRequestViews = new Dictionary<EntityCategories, AlliancePlayerHelpRequestView>();

			foreach (var key in helpCategories)
			{
				var category = key.Key;
				var guiPageIdentifier = key.Value;


				var playerHelpRequestView = Instantiate(PlayerHelpRequestPrefab);
				var view = playerHelpRequestView.GetComponent<AlliancePlayerHelpRequestView>();
				view.TaskCategory.Value = category;
				view.OnButtonPress += () =>
				{
					MenuSystem.Instance.MoveToPage(new GuiPageData(guiPageIdentifier), false);
				};

				view.Item = emptyHelpRequest;				
				playerHelpRequestView.transform.SetParent(PlayerHelpRequestRoot.transform);
				playerHelpRequestView.transform.localScale = Vector3.one;
				// Resets the z position after parenting so the view sits at depth 0 in its parent.
				playerHelpRequestView.transform.localPosition = new Vector3(playerHelpRequestView.transform.localPosition.x, playerHelpRequestView.transform.localPosition.y, 0);
				playerHelpRequestViews.Add(category, view);
			}


			// With no alliance id, the server is asked for the alliance, and the views keep their
			// empty state until OnPlayerAllianceUpdated runs Initialise.
			if (string.IsNullOrEmpty(PlayerState.me.AllianceId))
			{
				GameServer4X.Send(new PlayerAllianceRequest());
			}
			else
			{
				Initialise();
			}

			AllianceState.OnPlayerAllianceUpdated += OnPlayerAllianceUpdated;
			
			EntityState.EntitiesDestroyed.Add(OnEntitiesDestroyed);
			EntityState.EntitiesUpdated.Add(OnEntitiesUpdated);
		}
		
		/// <summary>
		/// Returns every view under HelpRequestRoot to the stack, including inactive ones, and then
		/// destroys everything in the stack and all category views.
		/// </summary>
		public void OnDisable()
		{		
			ClearAllNotifications();

			foreach (var helpRequestView in HelpRequestRoot.GetComponentsInChildren<AllianceHelpRequestView>(true))
			{
				helpRequestViews.Push(helpRequestView);
			}

			foreach (var helpRequestView in helpRequestViews)
			{
				Destroy(helpRequestView.gameObject);
			}

			foreach (var playerHelpRequestView in playerHelpRequestViews.Values)
			{
				Destroy(playerHelpRequestView.gameObject);
			}
			
			AllianceState.OnPlayerAllianceUpdated -= OnPlayerAllianceUpdated;
			
			EntityState.EntitiesDestroyed.Remove(OnEntitiesDestroyed);
			EntityState.EntitiesUpdated.Remove(OnEntitiesUpdated);
		}

		public void OnHelpAllButtonPressed()
		{
			if (CanHelpAll.Value)
			{
				GameServer4X.Send(new RequestAllianceHelpContribution());
			}
		}

		private void OnPlayerAllianceUpdated()
		{
			Initialise();
		}

		private void OnEntitiesDestroyed(List<Entity> entities) 
		{
			InitialisePlayerHelpRequests();
		}

		private void OnEntitiesUpdated(List<Entity> entities)
		{
			InitialisePlayerHelpRequests();
		}
		
		private void Initialise()
		{
			InitialisePlayerHelpRequests();
			InitialiseHelpRequests();
		}

		/// <summary>
		/// For each category, the head of its upgrade queue becomes a help request unless its level
		/// is 0 or the player has already helped that entity; otherwise the view gets the empty
		/// request. For example, a queue head at level 3 that is not in HelpedEntities gives a
		/// request with level 3. Next, any alliance help request owned by the player replaces the
		/// view's item for its entity's category and scales its bar.
		/// </summary>
		private void InitialisePlayerHelpRequests()
		{
			ClearLocalNotifications();

			foreach (var key in playerHelpRequestViews)
			{
				var category = key.Key;
				var view = key.Value;

				var FIFOUpgradeQueue = MonoSingleton<EntityState>.Instance.UpgradeQueues[category];

				var hasQueuedItem = FIFOUpgradeQueue.Count > 0;

				// Clean if no data found in the backend
				var allianceHelpRequest = emptyHelpRequest;
				
				if (hasQueuedItem)
				{
					var queuedItem = FIFOUpgradeQueue[0];
					var queuedItemHasLevelAny = queuedItem.Level == 0;
					
					// Ignore when helping zero
					if (!queuedItemHasLevelAny)
					{
						var playerHelpedThis = PlayerState.me.HelpedEntities.Contains(queuedItem.Parent.ID);							// If checked already don't add it			
						if (!playerHelpedThis)
						{
							allianceHelpRequest = new AllianceHelpRequest()
							{
								startTime = queuedItem.StartTime.ToUnixTime(),
								endTime = queuedItem.EndTime.ToUnixTime(),
								type = ((int)queuedItem.Parent.Type),
								level = queuedItem.Level,
								id = queuedItem.Parent.ID,
							};
						}
					}					
				}
					
				view.Item = allianceHelpRequest;
			}
			
			// Add local player help requests
			var alliance = MonoSingleton<AllianceState>.Instance.GetAlliance(PlayerState.me.AllianceId);
			
			if (alliance != null)
			{
				foreach (var helpRequest in alliance.AllianceDefinition.helpRequests)
				{
					var isPlayerHelpRequest = helpRequest.playerId == PlayerState.me.PlayerId;
					
					if (isPlayerHelpRequest)
					{
						var entityDefinition = GameDefinitions.Entities[((Entities)helpRequest.type)];
						
						var view = playerHelpRequestViews[entityDefinition.Category];
						
						view.GetComponent<AlliancePlayerHelpRequestView>().Item = helpRequest;
						ScaleProgressBar(view.gameObject, helpRequest);
					}
				}
			}
		}

		/// <summary>
		/// Only the first active Filled image is scaled, to an x scale of contributionLimit /
		/// AllianceHelpMaxContributors. For example, a limit of 4 out of 10 gives 0.4; the 1.0f
		/// keeps integer division from rounding this to 0.
		/// </summary>
		private void ScaleProgressBar(GameObject prefabRoot, AllianceHelpRequest helpRequest)
		{
			foreach(var image in prefabRoot.GetComponentsInChildren<Image>())
			{
				if (image.type == Image.Type.Filled)
				{	
					image.rectTransform.localScale = new Vector3((((1.0f/GameDefinitions.GlobalSettingAsInt(GlobalSettings.AllianceHelpMaxContributors)))*(helpRequest.contributionLimit)),1,1); 
					break;
				}
			}
		}

		/// <summary>
		/// Needs a non-empty pool, because Stack.Pop throws InvalidOperationException when it is
		/// empty. Returns false once the pool is empty, so the caller stops.
		/// </summary>
		private bool InitialiseHelpView(AllianceHelpRequest helpRequest)
		{
			var helpRequestView = helpRequestViews.Pop();	
			helpRequestView.Item = helpRequest;
			helpRequestView.gameObject.SetActive(true);
			helpRequestView.transform.localPosition = new Vector3(helpRequestView.transform.localPosition.x, helpRequestView.transform.localPosition.y, 0);
			ScaleProgressBar(helpRequestView.gameObject, helpRequest);
			
			if (helpRequestViews.Count == 0)
			{
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// Creates the pool views inactive under HelpRequestRoot. They are reused, not recreated,
		/// on every refresh.
		/// </summary>
		private void InitialiseHelpViews(int total)
		{
			helpRequestViews = new Stack<AllianceHelpRequestView>();
			
			for (var i = 0; i < total; i++)
			{
				var newHelpRequestView = GameObject.Instantiate(HelpRequestPrefab);
				var helpRequestView = newHelpRequestView.GetComponent<AllianceHelpRequestView>();
				
				helpRequestViews.Push(helpRequestView);
				newHelpRequestView.transform.SetParent(HelpRequestRoot.transform);
				newHelpRequestView.transform.localScale = Vector3.one;
				newHelpRequestView.SetActive(false);
			}
		}
		
		
		/// <summary>
		/// First returns the active request views to the pool; GetComponentsInChildren skips
		/// inactive objects, so views already pooled are not pushed twice. Requests the player can
		/// contribute to then fill views in list order until the pool runs out. For example, with 5
		/// views and 2 requests shown, 3 remain and CanHelpAll is true; with none shown, 5 equals 5
		/// and it is false.
		/// </summary>
		private void InitialiseHelpRequests()
		{
			ClearLocalNotifications();

			foreach (var helpRequestView in GetComponentsInChildren<AllianceHelpRequestView>())
			{
				helpRequestView.gameObject.SetActive(false);
				helpRequestViews.Push(helpRequestView);
			}
			
			var alliance = MonoSingleton<AllianceState>.Instance.GetAlliance(PlayerState.me.AllianceId);
			
			if (alliance != null)
			{
				foreach (var helpRequest in alliance.AllianceDefinition.helpRequests)
				{			
					var canContribute = AllianceState.CanPlayerContribute(helpRequest);
					
					if (canContribute)
					{
						if (!InitialiseHelpView(helpRequest))
						{
							break;
						}
					}
				}
			}
			
			CanHelpAll.Value = GameDefinitions.GlobalSettingAsInt(GlobalSettings.AllianceHelpMaxRequestsDisplayed) != helpRequestViews.Count;
		}
		
		private void ClearLocalNotifications()
		{
			NotificationState.ClearUnseenNotifications(NotificationState.NotificationTypes.AllianceHelp);
		}

		/// <summary>
		/// Also tells the server the help requests were checked; this runs on both enable and
		/// disable.
		/// </summary>
		private void ClearAllNotifications()
		{
			ClearLocalNotifications();
			GameServer4X.Send(new NotifyAllianceHelpRequestsChecked());
		}
	}
}
