/*
 * Shows server notifications one at a time as animated toasts. While enabled, ToastOverlayManager
 * wraps each server toast in a ToastMessage and queues it in the shared ToastSystem. Its Update
 * takes the next message only when none is active and hands it to the small or big ToastOverlay.
 * The overlay copies the message into bindable fields, plays its show and reverse animations, and
 * finally expires the message, which is what lets the manager take the next one.
 */
using System.Collections;
using System.Collections.Generic;
using Lorsalio.UI.Binding;
using MileRa;
using UnityEngine;

namespace Lorsalio.UI
{
	public class ToastOverlay : ItemView<ToastMessage>
	{
		[SerializeField]
		[Tooltip("The component that queues any reward emittable resources for emission.")]
		public QueueEmittableResources rewardResourceQueueComponent;

		[SerializeField]
		[Tooltip("The component that queues any gift emittable resources for emission.")]
		public QueueEmittableResources giftResourceQueueComponent;

		private Animator animator;

		[SerializeField]
		[Tooltip("The amount of time in seconds which the toast will remain on screen, after the fade has ended.")]
		public float ToastDuration = 4f;

		[SerializeField]
		[Tooltip("The amount of time, in seconds, after the toast has ended, before the next one will be rendered.")]
		public float ToastCooldown = 1f;

		public readonly Bindable<bool> HasResources = new Bindable<bool>();
		public readonly Bindable<bool> HasResourcesWithoutPower = new Bindable<bool>();
		public readonly Bindable<List<ResourceAmount>> Contents = new Bindable<List<ResourceAmount>>();
		public readonly Bindable<List<ResourceAmount>> ContentsWithoutPower = new Bindable<List<ResourceAmount>>();
		public readonly Bindable<string> Title = new Bindable<string>();
		public readonly Bindable<string> Message = new Bindable<string>();
		public readonly Bindable<bool> HasBookmark = new Bindable<bool>();
		public readonly Bindable<BookmarkData> BookmarkData = new Bindable<BookmarkData>();
		public readonly Bindable<int> PowerGained = new Bindable<int>(0);
		public readonly Bindable<NotificationCategories> Category = new Bindable<NotificationCategories>();
		public readonly Bindable<NotificationTypes> Type = new Bindable<NotificationTypes>();

		protected override void Awake()
		{
			base.Awake();
			animator = gameObject.GetComponent<Animator>();
		}

		public override void Refresh()
		{
			if (Item != null)
			{
				HasResources.Value = Item.Resources;
				Contents.Value = Item.ResourceList;
				Type.Value = Item.Type;
				HasResourcesWithoutPower.Value = Item.ResourcesWithoutPower;
				ContentsWithoutPower.Value = Item.ResourceListWithoutPower;
				Title.Value = Item.Title.ToString();
				Message.Value = Item.Message.ToString();
				PowerGained.Value = Item.PowerAmount;
				HasBookmark.Value = Item.Linked;
				// Unlinked messages set BookmarkData to null, replacing any earlier toast's value.
				BookmarkData.Value = Item.Linked ? Item.LinkedBookmark : null;
				// The category comes from the toast definition for the message type, and that
				// category's definition supplies the images.
				Category.Value = GameDefinitions.ToastDefinitions[Item.Type].Category;

				ToastCategoryDefinition toastCategoryDefinition = GameDefinitions.ToastCategoryDefinitions[Category.Value];
				if (toastCategoryDefinition != null)
				{
					PopulateImages(toastCategoryDefinition.Images);
				}
			}
		}

		public void Trigger()
		{
			gameObject.SetActive(true);
			Refresh();
			StartCoroutine(DisplayToast());
		}

		public void Reset()
		{
			gameObject.SetActive(false);
		}

		private IEnumerator DisplayToast()
		{
			float halfDuration = ToastDuration / 2f;
			animator.speed = 1f;
			animator.Play("toast-message");
			// Updating by zero applies the first animation frame at once instead of on the next
			// frame.
			animator.Update(0f);
			yield return new WaitForSeconds(halfDuration);
			
			// An expired item means the message was expired elsewhere, for example by
			// CancelActiveToast, so the toast stops without the reverse animation or resource
			// emission.
			if (Item.HasExpired())
			{
				yield break;
			}
			animator.Play("toast-message-reverse");
			// Gift toasts queue gift resources, while other toasts queue reward resources only
			// when there are non-power resources; both wait for the end of the frame first.
			if (Item.Type == NotificationTypes.GiftReceived)
			{
				if (giftResourceQueueComponent != null)
				{
					yield return new WaitForEndOfFrame();
					giftResourceQueueComponent.Queue();
				}
			}
			else if (rewardResourceQueueComponent != null && HasResourcesWithoutPower.Value)
			{
				yield return new WaitForEndOfFrame();
				rewardResourceQueueComponent.Queue();
			}
			// With ToastDuration 4 and ToastCooldown 1, expiry comes 5 seconds after the start, so
			// the cooldown holds back the manager's next toast.
			yield return new WaitForSeconds(halfDuration + ToastCooldown);
			Item.Expire();
			gameObject.SetActive(false);
		}
	}

	public class ToastOverlayManager : MonoBehaviour
	{
		[SerializeField]
		public ToastOverlay BigToast;

		[SerializeField]
		public ToastOverlay LittleToast;

		private ToastMessage activeMessage;

		private void Start()
		{
		}

		private void OnEnable()
		{
			GameServer4X._onToast += OnToast;
		}

		private void OnDisable()
		{
			GameServer4X._onToast -= OnToast;
		}

		public void Update()
		{
			// Only one toast is active at a time; once it has expired, the next one is taken on
			// the following Update, not this one.
			if (activeMessage == null)
			{
				activeMessage = ToastSystem.Instance.ProcessToastQueue();
				if (activeMessage != null)
				{
					ShowActiveToast();
				}
			}
			else if (activeMessage.HasExpired())
			{
				activeMessage = null;
			}
		}

		public void ShowActiveToast()
		{
			if (activeMessage.SmallToast)
			{
				LittleToast.Item = activeMessage;
				LittleToast.Trigger();
			}
			else
			{
				BigToast.Item = activeMessage;
				BigToast.Trigger();
			}
		}

		/// <summary>
		/// Deactivating the overlays stops their running DisplayToast coroutines, and expiring the
		/// message lets Update move on.
		/// </summary>
		public void CancelActiveToast()
		{
			activeMessage.Expire();
			BigToast.Reset();
			LittleToast.Reset();
		}

		public void OnToast(Lorsalio.Server.Toast toastMessage)
		{
			var message = new ToastMessage(toastMessage);
			// Resources and a bookmark link are attached only when the server toast carries them.
			if (toastMessage.resources.Count > 0)
			{
				message.AddResources(toastMessage.resources);
			}
			if (toastMessage.bookmark != null)
			{
				var linkBookmark = new BookmarkData(toastMessage.bookmark);
				message.AddLink(linkBookmark);
			}
			ToastSystem.Instance.QueueToast(message);
		}
	}

	public sealed class ToastSystem
	{
		private bool blockToastTriggering;

		public static readonly ToastSystem Instance = new ToastSystem();

		private Queue<ToastMessage> toastQueue = new Queue<ToastMessage>();

		public void QueueToast(ToastMessage toastMessage)
		{
			toastQueue.Enqueue(toastMessage);
		}

		public ToastMessage ProcessToastQueue()
		{
			// While blocked, queued messages stay in order and are shown once unblocked.
			if (toastQueue.Count > 0 && !blockToastTriggering)
			{
				return toastQueue.Dequeue();
			}
			return null;
		}

		public void BlockToastTriggering(bool blockToastTriggering)
		{
			this.blockToastTriggering = blockToastTriggering;
		}
	}
}
