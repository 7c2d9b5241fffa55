using System.Collections;
using System.Collections.Generic;
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa {
	/// <summary>
	/// Dynamic list of any kind.  Generic for maximum flexibility<br></br>
	/// Limited by Size in the inspector
	/// </summary>
	public class RefreshableDynamicListView : ListBehaviour {
		public delegate void OnRefreshHandler ();
		public event OnRefreshHandler RefreshHandlers;

		public void CallRefreshHandlers ()
		{
			if (RefreshHandlers != null) {
				RefreshHandlers ();
			}
		}
	}

	public abstract class AccessibleDynamicListView : RefreshableDynamicListView {
		public abstract object GetItem (int index);
	}

	public abstract class DynamicListView<T, TItem> : AccessibleDynamicListView where T : ItemView<TItem> {
		[SerializeField]
		protected T ViewPrefab;
		[SerializeField]
		protected ItemViewBase[] specialisedViewPrefabs;

		[SerializeField]
		protected Transform Container;
		[SerializeField]
		protected int maxItems;

		[SerializeField]
		protected GameObject overflowPrefab;

		[SerializeField]
		protected bool overflowObjectFirst = false;

		[SerializeField]
		protected bool shouldPoolObjects = false;

		[SerializeField]
		protected bool shouldStaggerSpawning = false;

		[SerializeField] protected bool defaultSorting = true;
		[SerializeField] protected float staggerTime = 0.3f;

		private Coroutine refreshCoroutine;

		protected GameObject overflowObject;
		protected Dictionary<System.Type, List<GameObject>> objectPools;
		protected List<T> views = new List<T> ();

		protected List<T> sortedViews = new List<T> ();

		/// <summary>
		/// The actual items being bound
		/// </summary>
		protected List<TItem> items = new List<TItem> ();

		public readonly Bindable<bool> Overflowing = new Bindable<bool> ();
		public readonly Bindable<bool> NetworkBusy = new Bindable<bool> ();
		public readonly Bindable<int> ListSize = new Bindable<int> ();
		public readonly Bindable<bool> Empty = new Bindable<bool> ();

		public virtual List<TItem> Items
		{
			get { return items; }
			set
			{
				items.Clear ();

				if (value != null)
				{
					for (var i = 0; i < value.Count; i++)
					{
						var item = value[i];

						if (IncludeItem (item))
						{
							items.Add (item);
						}
					}
				}

				Refresh ();
			}
		}

		public virtual bool IncludeItem (TItem item)
		{
			return true;
		}

		public override object GetItem (int index)
		{
			if (index >= 0 && index < items.Count) {
				return items [index];
			}
			return null;
		}

		protected override void Awake ()
		{
			base.Awake ();
		}

		public List<T> Views { get { return views; } }

		private Dictionary<System.Type, GameObject> cachedViewSpecialisations;
		private Dictionary<System.Type, GameObject> viewSpecialisations {
			get
			{
				if (cachedViewSpecialisations == null)
				{
					cachedViewSpecialisations = new Dictionary<System.Type, GameObject> ();
					if (specialisedViewPrefabs != null)
					{
						foreach (var viewSpecialisation in specialisedViewPrefabs)
						{
							cachedViewSpecialisations [viewSpecialisation.ItemType] = viewSpecialisation.gameObject;
						}
					}
				}

				return cachedViewSpecialisations;
			}
		}

		/// <summary>
		/// Refresh the values of all views
		/// </summary>
		public void RefreshAllViews ()
		{
			foreach (var view in views)
			{
				if (view != null)
				{
					view.Refresh ();
				}
			}
		}

		protected void GetViews ()
		{
			views.Clear ();
			sortedViews.Clear ();

			T[] allViews = Container.GetComponentsInChildren<T> (true);

			views.AddRange (allViews);
			sortedViews.AddRange (allViews);
		}

		/// <summary>
		/// Refreshes the list<br></br>
		/// Kicks off either a staggered or un-staggered refresh
		/// It's kind of sad that we have to set the method protected instead of private ;_;
		/// </summary>
		protected virtual void Refresh ()
		{
			if (Container == null)
				return;

			GetViews ();

			// Figure out how many things we need to instantiate.
			var itemCount = 0;
			// A maxItems of zero or less means no limit.
			var max = maxItems > 0 ? maxItems : int.MaxValue;
			var overflowing = false;

			overflowing = items.Count > max;

			if (overflowing)
			{
				// When an overflow prefab exists one slot is given up for it, e.g. max 10 with 15
				// items shows 9 rows plus the overflow object.
				itemCount = overflowPrefab == null ? max : max - 1;
			}
			else
			{
				itemCount = items.Count;
			}

			if (shouldStaggerSpawning)
			{
				// Stop the existing refresh, if there is one
				if (refreshCoroutine != null)
				{
					StopCoroutine (refreshCoroutine);
				}
				// A refresh that is still staggering is stopped first so two coroutines never
				// activate views of the same list.
				refreshCoroutine = StartCoroutine (StaggeredRefresh (itemCount, overflowing));
			}
			else
			{
				NonStaggeredRefresh (itemCount, overflowing);
			}
		}

		/// <summary>
		/// Set the values of the views.<br></br>
		/// Can take awhile. Don't want this to run on frames<br></br>
		/// </summary>
		protected virtual void RefreshViews(int itemCount, bool overflowing, bool removeAllViews)
		{
			// Items are sorted in place, and only when the first item implements IComparable of
			// the item type.
			if (defaultSorting && items.Count > 0 && items[0] is System.IComparable<TItem>)
			{
				items.Sort();
			}

			int replacementStartIndex = itemCount;

			// Finds the first index where the existing view was built from a different prefab than
			// the item now needs; views from there on are removed so they get rebuilt.
			for (int i = 0; i < items.Count; i++) {
				Object matchedPrefab = GetPrefabForItem (items [i]);
				if (i < views.Count) {
					if (GetPrefabForItem (views[i].Item) != matchedPrefab) {
						replacementStartIndex = i;
						break;
					}
				}
			}

			// Every existing view is considered for removal.
			int viewCount = views.Count;
			if (removeAllViews)
			{
				for (int i = views.Count - 1; i >= 0; i--)
					ActivateView(i, false);
			}
			else if (viewCount > replacementStartIndex) {
				for (int i = viewCount - 1; i >= replacementStartIndex; i--)
					ActivateView(i, false);
			}

			// Create the views.
			if (views.Count < itemCount)
			{
				// New views are bound to the item at the current view count, which grows by one on
				// each pass because InstantiateView adds to views.
				var viewsToCreate = itemCount - views.Count;
				for (var i = 0; i < viewsToCreate; i++)
				{
					InstantiateView(items[views.Count]);
				}
			}

			// Update the values of the views
			for (var i = 0; i < itemCount; i++)
			{
				var view = views[i];
				view.Item = items[i];
				ProcessView(views[i]);
			}

			// Sibling order follows the sorted views only when the views themselves are
			// comparable.
			if(defaultSorting && sortedViews.Count > 0 && sortedViews[0] is System.IComparable<T>)
			{
				sortedViews.Sort();

				for (int i = 0; i < sortedViews.Count; i++)
				{
					sortedViews[i].transform.SetSiblingIndex(i);
				}
			}
			
			ListSize.Value = itemCount;
			Overflowing.Value = overflowing;

			if (overflowing && overflowObject == null && overflowPrefab != null)
			{
				overflowObject = Instantiate(overflowPrefab);
				overflowObject.transform.SetParent(Container, false);
				overflowObject.SetActive(true);

				// An overflow object that is itself a list of the same type receives the full item
				// list.
				var list = overflowObject.GetComponent<DynamicListView<T, TItem>>();

				if (list != null)
				{
					list.Items = Items;
				}
			}
			else if (overflowing && overflowObject != null)
			{
				overflowObject.transform.SetAsLastSibling();
				overflowObject.SetActive(true);

				var list = overflowObject.GetComponent<DynamicListView<T, TItem>>();

				if (list != null)
				{
					list.Items = Items;
				}
			}
			else if (!overflowing && overflowObject != null)
			{
				overflowObject.SetActive(false);
			}

			Empty.Value = itemCount == 0;

			CallRefreshHandlers();
			
			// Check if this list is busy, pug the binding if the value changes
			var busy = false;

			for (var i = 0; i < itemCount; i++)
			{
				var netObj = items[i] as NetworkItem;

				if (netObj != null && netObj.NetworkBusy)
				{
					busy = true;
				}
			}

			NetworkBusy.Value = busy;

			// Runs last so the overflow object keeps the first sibling slot after the sibling
			// reordering above.
			if (overflowObject != null && overflowObjectFirst)
			{
				overflowObject.transform.SetSiblingIndex(0);
			}
		}

		/// <summary>
		/// The regular refresh function, items are instantiated in an instant - harsh but more performant
		/// </summary>
		/// <param name="itemCount"></param>
		/// <param name="overflowing"></param>
		protected void NonStaggeredRefresh (int itemCount, bool overflowing)
		{
			// Update the values of all views
			RefreshViews (itemCount, overflowing, false);

			// Activate the Views
			for (var i = 0; i < itemCount; i++)
			{
				ActivateView (i, true);

				// Now that all items are active, fire their activation handler
				views[i].RunActivation ();
			}
		}

		/// <summary>
		/// Spawns each item in staggered every 1/3 of a second - we don't want to yield until we've gotten all
		/// our messages
		/// So we pool the views until we need to yield
		/// </summary>
		/// <param name="itemCount"></param>
		/// <param name="overflowing"></param>
		/// <returns></returns>
		protected IEnumerator StaggeredRefresh (int itemCount, bool overflowing)
		{
			var refreshTime = new WaitForSeconds(staggerTime);

			// Update the values of all views
			RefreshViews(itemCount, overflowing, true);

			// Activate views one by one
			for (var i = 0; i < itemCount; i++)
			{
				ActivateView (i, true);

				// Now that all items are active, fire their activation handler
				views[i].RunActivation();

				// Leave it be for a second
				yield return refreshTime;
			}

			refreshCoroutine = null;
		}

		/// <summary>
		/// Use this if you need to make modifications to the view once the item is in place
		/// </summary>
		/// <param name="view"></param>
		protected virtual void ProcessView (T view) { }

		/// <summary>
		/// Gets the prefab associated with a given item
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		protected virtual Object GetPrefabForItem (TItem item)
		{
			if (item != null && viewSpecialisations != null)
			{
				// Find a matching viewSpecialisation
				foreach (var key in viewSpecialisations.Keys)
				{
					// Matching uses the exact runtime type, so subclasses of a specialised type
					// get the default prefab.
					if (item.GetType () == key)
					{
						return viewSpecialisations[key];
					}
				}
			}

			return ViewPrefab.gameObject;
		}

		protected virtual void OnDestroy ()
		{
			if (objectPools != null)
			{
				foreach (var poolKey in objectPools.Keys)
				{
					var pool = objectPools[poolKey];

					for (var i = 0; i < pool.Count; i++)
					{
						Object.Destroy (pool[i]);
					}

					pool.Clear ();
				}

				objectPools.Clear ();
				objectPools = null;
			}
		}

		protected virtual void RemoveView (T view)
		{
			// Views are detached from the container before pooling or destroying so they stop
			// counting as children.
			view.gameObject.transform.SetParent (null, false);

			if (shouldPoolObjects) {
				// Pools are keyed by the view's ItemType while lookups in InstantiateView use the
				// item's runtime type.
				var viewType = view.ItemType;

				objectPools = objectPools ?? new Dictionary<System.Type, List<GameObject>> ();

				List<GameObject> internalPool;

				if (!objectPools.TryGetValue (viewType, out internalPool))
				{
					internalPool = new List<GameObject> ();
					objectPools [viewType] = internalPool;
				}

				internalPool.Add (view.gameObject);

				view.gameObject.SetActive (false);
			} else {
				Destroy (view.gameObject);
			}

			views.Remove (view);
			sortedViews.Remove (view);

		}

		private T InstantiateView(TItem item)
		{
			GameObject newView = null;
			var gotFromPool = false;

			// If we're pooling objects, check if there's an object of the right type in our object pools
			if (shouldPoolObjects && objectPools != null && objectPools.ContainsKey(item.GetType())) {
				List<GameObject> internalPool;

				objectPools.TryGetValue (item.GetType (), out internalPool);

				var prefabForThisItem = GetPrefabForItem(item);
				// Check for objects in the internal pool that don't match the required prefab
				var objsToDelete = internalPool.FindAll (
					delegate(GameObject gameObj) {
						if (gameObj == null) {
							return true;
						}
						var view = gameObj.GetComponent<T> ();
						if (view == null) {
							return true;
						}
						var viewItem = view.Item;
						return GetPrefabForItem (viewItem) != prefabForThisItem;
					}
				);
				// If there are objects that don't match the prefab, remove them from the pool
				if (objsToDelete.Count > 0)
				{
					foreach (var objDel in objsToDelete)
						internalPool.Remove (objDel);
				}
				if (internalPool.Count > 0)
				{
					var poolLastIndex = internalPool.Count - 1;
					newView = internalPool [poolLastIndex];
					internalPool.RemoveAt (poolLastIndex);
					gotFromPool = true;
				}
			}

			// If no views are available in the pool, instantiate a new one
			if (!gotFromPool) {
				newView = Instantiate (GetPrefabForItem (item)) as GameObject;
			}
			newView.transform.SetParent (Container, false);

			var view = newView.GetComponent<T> ();
			views.Add (view);
			sortedViews.Add(view);

			ViewAdded(view, item);
			return view;
		}

		protected virtual void ViewAdded (T view, TItem item)
		{
		}

		/// <summary>
		/// Activates and Deactivates views - when we're activating, it sets up a new view
		/// Deactivation stops the display but puts the object in the pool
		/// </summary>
		/// <param name="viewIndex"></param>
		/// <param name="active"></param>
		/// <returns></returns>
		protected virtual T ActivateView(int viewIndex, bool active)
		{
			if (active)
			{
				T view = default(T);
				// An index past the existing views creates a new one, binding a default item when
				// the index is also past the items.
				if (viewIndex >= views.Count)
				{
					var item = viewIndex < items.Count ? items[viewIndex] : default(TItem);
					view = InstantiateView(item);
				}
				else
				{
					view = views[viewIndex];
				}

				view.gameObject.SetActive(active);
				return view;
			}
			// Deactivation removes the view from both lists, so any index past the removed one
			// shifts down.
			RemoveView(views[viewIndex]);
			return default(T);
		}
	}
}
