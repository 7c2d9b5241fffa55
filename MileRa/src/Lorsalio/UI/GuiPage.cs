using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;
using UnityEngine.Events;

using Lorsalio;
using Lorsalio.UI;
using MileRa;

namespace Lorsalio.UI
{
	[System.Serializable]
	public class NamedReference
	{
		public string m_referenceName;
		public GameObject m_referenceValue;
	}

	/// <summary>
	/// Represents a gui page in the game
	/// </summary>
	[RequireComponent(typeof(Canvas))]
	[RequireComponent(typeof(CanvasGroup))]
	[RequireComponent(typeof(CanvasScaler))]
	[RequireComponent(typeof(GraphicRaycaster))]
	public class GuiPage : MonoBehaviour
	{
		/// <summary>
		/// Interface used to register on page
		/// </summary>
		public static Action<GuiPageIdentifier> OnPush = delegate {};

		public static Action<GuiPageIdentifier> OnPop = delegate {};

		[SerializeField]
		private bool prohibitBackButtonUse = false;

		/// <summary>
		/// The identifier for this gui page
		/// </summary>
		[SerializeField]
		private GuiPageIdentifier identifier = GuiPageIdentifier.None;

		[SerializeField]
		private int sortOrderOffset = 0;

		/// <summary>
		/// What type of page this is
		/// </summary>
		[SerializeField]
		private PageType pageType = PageType.Menu;

		/// <summary>
		/// Events to execute when page is shown/hidden or page's save state is loaded or saved
		/// </summary>
		[FormerlySerializedAs("m_onShow")]
		[SerializeField]
		private UnityEvent onShow = new UnityEvent();

		[SerializeField]
		[FormerlySerializedAs("m_onHide")]
		private UnityEvent onHide = new UnityEvent();

		[FormerlySerializedAs("m_onReset")]
		[SerializeField]
		private UnityEvent onReset = new UnityEvent();

		/// <summary>
		/// Parameters used to transition between two pages it has to contain within
		/// </summary>
		[FormerlySerializedAs("m_pageParameters")]
		[SerializeField]
		private GuiPageParameters pageParameters = null;

		/// <summary>
		/// Renderer attached to the page
		/// </summary>
		private Canvas canvas = null;

		/// <summary>
		/// Content contained within the page
		/// </summary>
		private GuiPageContent[] content = null;

		/// <summary>
		/// Whether or not the page is open and on screen
		/// </summary>
		public bool IsOpen { get; private set; }

		/// <summary>
		/// Get the identifier for this page
		/// </summary>
		public GuiPageIdentifier Identifier { get { return identifier; } }

		public PageType PageType { get { return pageType; } }

		/// <summary>
		/// Whether or not this pages interface should be active whenever a menu is opened
		/// </summary>
		[SerializeField]
		[Tooltip("Whether page input should be disabled whenever a menu is visible")]
		private bool blockIfMenuVisible = true;

		/// <summary>
		/// Whether or not this pages interface should be active whenever a menu is opened
		/// </summary>
		[Tooltip("Whether page input should be disabled whenever a menu is visible")]
		[SerializeField]
		private bool blockIfDialogVisible = false;

		/// <summary>
		/// Whether or not this will allow toasts to trigger while in it
		/// </summary>
		[SerializeField]
		[Tooltip("Should toast messages be allowed to trigger while in this scene")]
		private bool blockToastTriggering = false;

		[SerializeField]
		private GuiPageSortOrder sortOrder = GuiPageSortOrder.Menu;

		/// <summary>
		/// Should this scene not be unloaded?
		/// </summary>
		[Tooltip("Never unload this page (usually due to perforamnce reasons)")]
		public bool DoNotUnload = false;

		/// <summary>
		/// Should this scene be run without cleaning up first, reserved only for loading menus.
		/// </summary>
		[Tooltip("Don't run cleanup when loading this page - reserved for loading menus")]
		public bool DoNotRunCleanup = false;

		/// <summary>
		/// Should all asset bundles be required before showing this page?
		/// </summary>
		[SerializeField]
		private bool requireAllAssetBundles = false;

		[SerializeField]
		[FormerlySerializedAs("m_objectsToActivate")]
		private List<GameObject> objectsToActivate = new List<GameObject>();

		[SerializeField]
		private List<GameObject> objectsToDestroy = new List<GameObject>();

		/// <summary>
		/// Whether or not this page will interrupt a FTUE modal if it is open and this page is to be displayed above it.
		/// FTUE models are *usually* shown above everything, meaning your page will be hidden behind it. Setting this to True
		/// bypasses that behaviour.
		/// </summary>
		[Tooltip("Should this dialog be shown above any running FTUE")]
		public bool ShouldInterruptFTUE = false;

		[FormerlySerializedAs("m_namedReferences")]
		[SerializeField]
		private List<NamedReference> namedReferences = new List<NamedReference>();

		[SerializeField]
		[FormerlySerializedAs("m_onEditorLoad")]
		private UnityEvent onEditorLoad = new UnityEvent();

		[SerializeField]
		[FormerlySerializedAs("m_onEditorSave")]
		private UnityEvent onEditorSave = new UnityEvent();

		public UnityEvent OnShow { get { return onShow; } }

		public UnityEvent OnHide { get { return onHide; } }

		public UnityEvent OnReset { get { return onReset; } }

		/// <summary>
		/// Handles collecting a list of parameters from the current page - which will
		/// be sent to the page we are transitioning to
		/// </summary>
		public GuiPageParameters PageParameters { get { return pageParameters; } }

		public List<GameObject> ObjectsToActivate { get { return objectsToActivate; } }

		public bool ProhibitBackButtonUse { get { return this.prohibitBackButtonUse; } }

		/// <summary>
		/// Hide this page
		/// </summary>
		public void Hide()
		{
			// An open page hides once: a content's OnHide that closes the dialogs (the disconnect
			// dialog's callback shuts the game down) would otherwise hide it again without end.
			if(!IsOpen)
			{
				return;
			}
			IsOpen = false;

			// Load events are unsubscribed first so a page load during onHide cannot change this
			// page's interactivity.
			GuiPageLoader.PageLoadStarted -= OnPageLoadStart;
			GuiPageLoader.PageLoadComplete -= OnPageLoadComplete;

			onHide.Invoke();

			for(int i = 0; i < content.Length; i++)
			{
				content[i].OnHide(pageParameters);
			}

			SetObjectsActive(false);

			if(blockIfMenuVisible)
			{
				MenuSystem.Instance.OnSystemOpened -= SetUninteractable;
				MenuSystem.Instance.OnSystemClosed -= SetInteractable;
			}

			if(blockIfDialogVisible)
			{
				DialogSystem.Instance.OnSystemOpened -= SetUninteractable;
				DialogSystem.Instance.OnSystemClosed -= SetInteractable;
			}

			// Parameters are cleared after the content OnHide calls, which still receive them.
			pageParameters = null;

			if(Identifier == GuiPageIdentifier.s_dialog_hero_level_up)
			{
				// This page is always unloaded after it is hidden, so it is loaded again each time
				// it is shown.
				GuiPageLoader.Instance.UnloadPage(Identifier, false);
			}
		}

		/// <summary>
		/// Set this page to visible if it is not already visible
		/// </summary>
		public void Show()
		{
			// A lower order drawn first; the offset lets pages in one sort group be layered.
			this.canvas.sortingOrder = (int)this.sortOrder + sortOrderOffset;
			// IsOpen is set at once, even when showing waits for the download to finish.
			IsOpen = true;

			if(requireAllAssetBundles && BundleRegistry.downloadState != BundleRegistry.DownloadStates.DownloadComplete)
			{
				StartCoroutine(WaitForAssetDownload());
			}
			else
			{
				ShowPage();
			}

		}

		/// <summary>
		/// Called when a menu or overlay has been pushed onto the screen. 
		/// </summary>
		public void Push()
		{
			if(OnPush != null)
			{
				OnPush(identifier);
			}
		}

		/// <summary>
		/// Called when a menu or overlay has been popped off the stack.
		/// </summary>
		public void Pop()
		{
			if(OnPop != null)
			{
				OnPop(identifier);
			}
		}

		/// <summary>
		/// Waits for the asset bundles to be downloaded, showing a spinner if needed, and then
		/// handles showing the page once downloaded completed.
		/// </summary>
		private IEnumerator WaitForAssetDownload()
		{
			GlobalSpinner.Instance.BeginSpinnerBlocking();

			// The localised text is built once, and the progress percent is added to it every
			// frame.
			string waitMessage = new Localisation.OptionallyLocalisedString(Strings.DOWNLOADING_ASSETS_WAIT).ToString();
			GlobalSpinner.Instance.SetMessage(waitMessage);

			while(BundleRegistry.downloadState != BundleRegistry.DownloadStates.DownloadComplete)
			{
				GlobalSpinner.Instance.SetMessage(string.Format("{0} {1:N0}%", waitMessage, BundleRegistry.Instance.LowPriorityDownloadProgress));
				yield return null;
			}

			GlobalSpinner.Instance.ClearMessage();
			GlobalSpinner.Instance.EndSpinnerBlocking();

			ShowPage();
		}

		private void ShowPage()
		{
			// This is called before callback etc so people can override this with their own hiding magic.
			SetInteractable();

			// While open, the page is non-interactable from the start of any page load until its
			// completion.
			GuiPageLoader.PageLoadStarted += OnPageLoadStart;
			GuiPageLoader.PageLoadComplete += OnPageLoadComplete;

			onShow.Invoke();

			SetObjectsActive(true);

			for(int i = 0; i < content.Length; i++)
			{
				content[i].OnShow(pageParameters);
			}

			if(blockIfMenuVisible)
			{
				MenuSystem.Instance.OnSystemOpened += SetUninteractable;
				MenuSystem.Instance.OnSystemClosed += SetInteractable;
			}

			if(blockIfDialogVisible)
			{
				DialogSystem.Instance.OnSystemOpened += SetUninteractable;
				DialogSystem.Instance.OnSystemClosed += SetInteractable;
			}

			if(blockToastTriggering)
			{
				// Every shown page sets the toast block, so the most recently shown page decides
				// it.
				ToastSystem.Instance.BlockToastTriggering(true);
			}
			else
			{
				ToastSystem.Instance.BlockToastTriggering(false);
			}
		}

		/// <summary>
		/// Show with a parameter container - allows this page to pick up knowledge of how it was navigated to, in case it needed to change
		/// its own behaviour based on this context
		/// </summary>
		public void Show(GuiPageParameters parameters)
		{
			pageParameters = parameters;
			Show();
		}

		/// <summary>
		/// Reset and save data for the page (deleting all data)
		/// </summary>
		public void Reset(GuiPageParameters parameters)
		{
			// A null argument keeps the current parameters instead of clearing them.
			if(parameters != null)
			{
				pageParameters = parameters;
			}

			onReset.Invoke();

			for(int i = 0; i < content.Length; i++)
			{
				content[i].OnReset(pageParameters);
			}
		}

		public void SetInteractable()
		{
			if(gameObject == null)
				return;

			if(GetComponent<CanvasGroup>() != null)
			{
				GetComponent<CanvasGroup>().interactable = true;
			}
			else
			{
				// Retries every half second until a CanvasGroup exists, and stops when one is
				// found.
				Invoke("SetInteractable", 0.5f);
			}
		}

		public void SetUninteractable()
		{
			GetComponent<CanvasGroup>().interactable = false;
		}

		public GameObject GetNamedReference(string referenceName)
		{
			if(string.IsNullOrEmpty(referenceName))
			{
				return null;
			}

			for(int i = 0; i < namedReferences.Count; i++)
			{
				if(namedReferences[i].m_referenceName == referenceName)
				{
					return namedReferences[i].m_referenceValue;
				}
			}

			return null;
		}

		public void OnEditorSceneLoad()
		{
			SetObjectsActive(true);
			SetInteractable();

			onEditorLoad.Invoke();
		}

		public void OnEditorSceneSave()
		{
			foreach(FTUEPhaseController phase in FindObjectsOfType<FTUEPhaseController>())
				phase.OnEditorSave();

			SetObjectsActive(false);
			SetUninteractable();

			onEditorSave.Invoke();
		}

		private void Awake()
		{
			this.canvas = GetComponent<Canvas>();
			this.content = GetComponentsInChildren<GuiPageContent>(true);

			// Registration waits for the loader instance, because pages can wake before it exists.
			StartCoroutine(DoRegister());
		}
				
		private void OnEnable()
		{
		}
		
		private IEnumerator DoRegister()
		{
			yield return StartCoroutine(GuiPageLoader.WaitOnInstance());
			GuiPageLoader.Instance.RegisterPage(this);
		}

		private void SetObjectsActive(bool active)
		{
			for(int i = 0; i < objectsToActivate.Count; i++)
			{
				if(objectsToActivate[i] != null)
				{
					objectsToActivate[i].SetActive(active);
				}
			}
		}

		private void OnPageLoadStart()
		{
			SetUninteractable();
		}

		private void OnPageLoadComplete()
		{
			SetInteractable();
		}

		private void OnDestroy()
		{
			for(int i = 0; i < objectsToDestroy.Count; i++)
			{
				Destroy(objectsToDestroy[i]);
			}

			// Handlers are removed again here because the page may be destroyed while open,
			// without Hide being called.
			GuiPageLoader.PageLoadStarted -= OnPageLoadStart;
			GuiPageLoader.PageLoadComplete -= OnPageLoadComplete;

			if(blockIfMenuVisible)
			{
				MenuSystem.Instance.OnSystemOpened -= SetUninteractable;
				MenuSystem.Instance.OnSystemClosed -= SetInteractable;
			}

			if(blockIfDialogVisible)
			{
				DialogSystem.Instance.OnSystemOpened -= SetUninteractable;
				DialogSystem.Instance.OnSystemClosed -= SetInteractable;
			}

			pageParameters = null;
		}
	}
}
