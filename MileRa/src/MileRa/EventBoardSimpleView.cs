#if HL4X
using MileRa;
using Lorsalio.UI.Binding;
using UnityEngine;
using System.Collections;
using Lorsalio;
using Lorsalio.UI;
#endif

namespace MileRa
{
    public class EventBoardSimpleView : AdditionalBuildingInfoView
    {
        [SerializeField]
        private Animator MainAnimator;
        [SerializeField]
        private Animator FadeAnimator;

        private Coroutine visibilityCheck;
        private WaitForSeconds waitForSeconds;

        public readonly Bindable<EventItem> Event = new Bindable<EventItem>();
        public readonly Bindable<bool> NoEventsToShow = new Bindable<bool>(false);


        [SerializeField]
        private string openAnimation = string.Empty;
        [SerializeField]
        private string openFadeInAnimation = string.Empty;

        [SerializeField]
        private string closeAnimation = string.Empty;
        [SerializeField]
        private string closeFadeOutAnimation = string.Empty;

        [SerializeField]
        private string singleFrameClosedAnimation = string.Empty;
        [SerializeField]
        private string singleFrameFadeAnimation = string.Empty;

        [SerializeField]
        private float timeBetweenDistanceChecks = 0.5F;


        [SerializeField]
        private float maxDistanceFromCentreToExpand = 0.5F;

        private bool compressed;

        protected override void Awake()
        {
            base.Awake();
            waitForSeconds = new WaitForSeconds(timeBetweenDistanceChecks);
        }

        public override void Refresh()
        {
            base.Refresh();

            Event.Value = EventState.Instance.GetMostImportantEvent();
            NoEventsToShow.Value = Event.Value == null;
        }

        public void Expand()
        {
            if (!NoEventsToShow && compressed)
            {
                MainAnimator.StopPlayback();
                FadeAnimator.StopPlayback();
                MainAnimator.Play(openAnimation);
                FadeAnimator.Play(openFadeInAnimation);

                compressed = false;
            }
        }

        public void Contract()
        {
            if (!compressed)
            {
                MainAnimator.StopPlayback();
                FadeAnimator.StopPlayback();
                MainAnimator.Play(closeAnimation);
                FadeAnimator.Play(closeFadeOutAnimation);

                compressed = true;
            }
        }

        public void InstantContract()
        {
            if (!compressed)
            {
                MainAnimator.StopPlayback();
                FadeAnimator.StopPlayback();
                MainAnimator.Play(singleFrameClosedAnimation);
                FadeAnimator.Play(singleFrameFadeAnimation);

                compressed = true;
            }
        }

        public void ShowEventBoardDialog()
        {
            Lorsalio.UI.DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_events), null);
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            EventState._eventsChanged += Refresh;

            if (visibilityCheck == null)
            {
                visibilityCheck = StartCoroutine(CheckVisibility());
            }
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            EventState._eventsChanged -= Refresh;

            if (visibilityCheck != null)
            {
                StopCoroutine(visibilityCheck);
                visibilityCheck = null;
            }
        }

        IEnumerator CheckVisibility()
        {
            Vector2 viewportPos = Vector2.zero;
            Vector2 viewportCentre = new Vector2(0.5F, 0.5F);
            float sqrMagnitude = 1.0F;
            yield return waitForSeconds;

            while (true)
            {
                if (ContextUIManager.Instance.GameCamera != null &&
                    !NoEventsToShow)
                {

                    // Determine how far from the centre of the viewport it is
                    viewportPos = ContextUIManager.Instance.GameCamera.Camera.WorldToViewportPoint(transform.position);
                    sqrMagnitude = (viewportCentre - viewportPos).sqrMagnitude;
                    if (sqrMagnitude <= maxDistanceFromCentreToExpand * maxDistanceFromCentreToExpand)
                    {
                        Expand();
                    }
                    else
                    {
                        Contract();
                    }
                }
                yield return waitForSeconds;
            }
        }
    }
} 
