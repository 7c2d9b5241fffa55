using System;
using System.Collections.Generic;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
	[Serializable] public class CardStorePageParameters : GuiPageParameters
	{
		public StoreBundleItemTypes DefaultFilter;

		public CardStorePageParameters(StoreBundleItemTypes defaultFilter)
		{
			DefaultFilter = defaultFilter;
		}
	}

	/// <summary>
	/// Store tab view: each item type has its own grid and entry prefab, and only the active type's
	/// grid is shown and filled.
	/// </summary>
	public class CardStorePage : MonoBehaviour
	{
		[SerializeField] private StoreBundleItemTypes defaultFilter = StoreBundleItemTypes.Gold;

		[SerializeField] private ScrollRect   scrollRect         = null;
		[SerializeField] private Transform    resourceStoreGrid  = null;
		[SerializeField] private Transform    goldStoreGrid      = null;
		[SerializeField] private Transform    cardStoreGrid      = null;
		[SerializeField] private GameObject   resourceStoreEntry = null;
		[SerializeField] private GameObject   goldStoreEntry     = null;
		[SerializeField] private GameObject   cardStoreEntry     = null;
		[SerializeField] private bool         useDefaultFilter   = false;

		/// <summary>
		/// Filled in Awake only for grids and prefabs that are assigned; indexing with a missing
		/// type throws.
		/// </summary>
		private Dictionary<StoreBundleItemTypes, Transform>  layoutGroups      = new Dictionary<StoreBundleItemTypes, Transform>();
		private Dictionary<StoreBundleItemTypes, GameObject> storeEntryPrefabs = new Dictionary<StoreBundleItemTypes, GameObject>();

		private GuiPage          parentGuiPage;
		private float            lastScrollPosition = 0f;
		private List<StoreBundleView> storeBundleViews = new List<StoreBundleView>();
		
		public readonly Bindable<StoreBundleItemTypes> StoreFilter = new Bindable<StoreBundleItemTypes>( StoreBundleItemTypes.Resource );
		public readonly Bindable<bool> waitingForTransaction = new Bindable<bool>(false);

		private void Awake()
		{
			if ( goldStoreGrid != null )
			{
				layoutGroups.Add( StoreBundleItemTypes.Gold, goldStoreGrid );
			}

			if ( resourceStoreGrid != null )
			{
				layoutGroups.Add( StoreBundleItemTypes.Resource, resourceStoreGrid );
			}

			if ( cardStoreGrid != null )
			{
				layoutGroups.Add( StoreBundleItemTypes.DrawPack, cardStoreGrid );
			}

			if ( goldStoreEntry != null )
			{
				storeEntryPrefabs.Add( StoreBundleItemTypes.Gold, goldStoreEntry );
			}

			if ( resourceStoreEntry != null )
			{
				storeEntryPrefabs.Add( StoreBundleItemTypes.Resource, resourceStoreEntry );
			}

			if ( cardStoreEntry != null )
			{
				storeEntryPrefabs.Add( StoreBundleItemTypes.DrawPack, cardStoreEntry );
			}
			
			parentGuiPage = gameObject.GetComponentInParent<GuiPage>();
		}

		private void OnEnable()
		{
			// set the initial filter, either from the page parameters, or from the default filter set in the unity inspector
			CardStorePageParameters parameters = (CardStorePageParameters) gameObject.GetComponentInParent<GuiPage>().PageParameters;
			if ( parameters != null )
			{
				StoreFilter.Value = parameters.DefaultFilter;
				StoreFilter.MarkChanged();
			}
			else if ( useDefaultFilter )
			{
				// Without parameters and without useDefaultFilter, the previous StoreFilter stays,
				// which starts as Resource.
				StoreFilter.Value = defaultFilter;
			}
			
			// only instantiate objects if we have both the store bundle prefab AND a layout to put it onto
			if ( layoutGroups.TryGetWithDefault( StoreFilter.Value, null ) != null &&
				 storeEntryPrefabs.TryGetWithDefault( StoreFilter.Value, null ) != null )
			{
				InstantiateStoreBundles();
			}

			// Cleared before subscribing so a lock left from an earlier showing does not carry
			// over.
			waitingForTransaction.Value = false;
			StoreBundleView._onBeginTransaction += OnBeginTransaction;
			StoreBundleView._onEndTransaction += OnEndTransaction;
			if (StoreBundleView.GetCurrentTransaction() != null) // If we open the page, and already have a transaction becuase we were redirected, then lock everything immediately.
			{
				WaitForTransaction();
			}
		}

		// instantiates a store bundle view of the current type (based on the specified filter)
		void InstantiateStoreBundles()
		{
			// Each bundle appears once, even if several of its items match the filter, because of
			// the break below.
			var bundles = new List<KeyValuePair<float, StoreBundleDefinition>>();
			foreach ( var bundle in MonoSingleton<StoreBundleState>.Instance.StoreBundles )
			{
				StoreBundleDefinition storeBundle = bundle.Value;

				foreach ( var item in storeBundle.Content )
				{
					if ( item.ItemType == StoreFilter.Value )
					{
						// if any of the items in the bundle are the correct filtered category, use the bundle definition as the description
						float sortingCost = storeBundle.SortingCost();
						bundles.Add(new KeyValuePair<float,StoreBundleDefinition>(sortingCost, storeBundle));
						break;
					}
				}
			}

			// Ascending by SortingCost; List.Sort is not stable, so bundles with equal cost may
			// swap order.
			bundles.Sort(delegate(KeyValuePair<float, StoreBundleDefinition> x, KeyValuePair<float, StoreBundleDefinition> y)
			{
				return x.Key.CompareTo(y.Key);
			});
			
			foreach (var toSort in bundles)
			{
				StoreBundleDefinition storeBundle = toSort.Value;
				
				var     newEntry = Instantiate( storeEntryPrefabs[StoreFilter.Value] );
				var storeBundleView = newEntry.GetComponentInChildren<StoreBundleView>();
				storeBundleView.Item           = storeBundle;
				newEntry.transform.SetParent( layoutGroups[StoreFilter.Value] );
				TransformUtils.ResetTransformToIdentity( storeBundleView.transform );
				// storeBundleViews is never cleared, so it keeps views from destroyed grids; the
				// lock loops walk all of them.
				storeBundleViews.Add(storeBundleView);
			}

			// toggles the layout group's visibility based on if it's supposed to be visible for the current page/tab
			foreach (var kvp in layoutGroups)
			{
				kvp.Value.gameObject.SetActive( kvp.Key == StoreFilter.Value ); 
			}
			
			// careful - order matters - when you set content it resets the scroller pos to zero because it thinks you have new content
			scrollRect.content = (RectTransform) layoutGroups[StoreFilter.Value];
			scrollRect.horizontalNormalizedPosition = 0f; // have to assign before you can assign lastScrollPosition - horizontal norm pos is auto-clamped to [0 .. 1]
			// Restores the position saved in OnDisable; the same value is used for whichever tab
			// is shown.
			scrollRect.horizontalNormalizedPosition = lastScrollPosition;
		}
		
		private void OnDisable()
		{
			lastScrollPosition = scrollRect.horizontalNormalizedPosition;
			
			// when we leave the page, save the last used store filter into our page parameters, so if we open the page again we go back to the right filter
			CardStorePageParameters parameters = (CardStorePageParameters) parentGuiPage.PageParameters;
			if ( parameters != null )
			{
				// Writing back into the shared parameters makes the next OnEnable reopen this tab.
				parameters.DefaultFilter = StoreFilter.Value;
			}
			
			// remove current children from the layout group 
			StoreBundleView._onBeginTransaction -= OnBeginTransaction;
			StoreBundleView._onEndTransaction -= OnEndTransaction;
			// Only the active grid is emptied; other grids were already emptied when the filter
			// was switched away.
			layoutGroups[StoreFilter.Value].gameObject.DestroyChildren();
		}
		
		/// <summary>
		/// Toggle callbacks: the off event of the tab being left is ignored so only the newly on
		/// tab triggers a rebuild.
		/// </summary>
		public void FilterResources( bool enabled )
		{
			if ( enabled )
			{
				SetFilter( StoreBundleItemTypes.Resource );
			}
		}
		
		public void FilterGold( bool enabled )
		{
			if ( enabled )
			{
				SetFilter( StoreBundleItemTypes.Gold );
			}
		}

		public void FilterCards( bool enabled )
		{
			if ( enabled )
			{
				SetFilter( StoreBundleItemTypes.DrawPack );
			}
		}

		void SetFilter( StoreBundleItemTypes newFilter )
		{
			// Must destroy using the old filter before changing it, or the old grid's entries
			// would stay.
			layoutGroups[StoreFilter.Value].gameObject.DestroyChildren();
			StoreFilter.Value = newFilter;
			InstantiateStoreBundles();
		}

		public void OnBeginTransaction()
		{
			WaitForTransaction();
		}

		private void WaitForTransaction()
		{
			waitingForTransaction.Value = true;

			foreach ( var storeBundleView in storeBundleViews )
			{
				storeBundleView.AnyTransactionInProgress.Value = true;
			}
		}
		
		public void OnEndTransaction(bool success)
		{
			waitingForTransaction.Value = false;
			
			foreach ( var storeBundleView in storeBundleViews )
			{
				storeBundleView.AnyTransactionInProgress.Value = false;
			}
		}
	}
}
