/*
 * Turns a vertical ScrollRect into a paged list, with each active child of the content as one
 * page, and snaps the content to page positions after drags or button calls. Update rebuilds the
 * page count and per-page local positions when flagged dirty or when the active-child count
 * changes. While lerping, it eases the content toward lerpTarget and reports any page crossing.
 * During a drag, the handlers track the nearest page. On release, either a coroutine waits for
 * inertia to slow and then hands over to the Update lerp, or a target page is chosen from the last
 * drag movement. ChangePage is the one place that updates CurrentPage, the pagination toggles, the
 * previous/next buttons and the OnPageChanged event.
 */
#region

using System.Collections;
using System.Collections.Generic;
using Lorsalio.UI.Binding;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

#endregion

namespace Lorsalio.UI
{
    [RequireComponent(typeof(ScrollRect))]
    public class ScrollRectVerticalSnap : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
    {
        /// <summary>
        /// Means "not yet calculated" for PageCount and "no explicit page, use the nearest" for
        /// slide indices.
        /// </summary>
        private const int invalidIndex = -1;

        [Tooltip("Allow scrolling")] [SerializeField]
        private bool EnableScroll = true;

        [Tooltip("Minimum speed of scroll")] [SerializeField]
        private float MinScrollSpeed = 2f;

        [Tooltip("Maximum speed of scroll")] [SerializeField]
        private float MaxScrollSpeed = 20f;

        /// <summary>
        /// Compared in UpdateLerpTarget with the last pointer movement divided by screen height, so
        /// 0.02 on a 1080-pixel screen needs about 21.6 pixels in that final movement.
        /// </summary>
        [Tooltip("Scroll delta sufficient to change page")] [SerializeField]
        private float PageChangeDelta = 0.02f;

        [Tooltip("Speed to snap back to page alignment")] [SerializeField]
        private float SnapSpeed = 7.5f;

        /// <summary>
        /// Compared as a squared distance against its own square, so the value is in content local
        /// units.
        /// </summary>
        [Tooltip("Distance deemed to be close enough to set page back to aligned")] [SerializeField]
        private float SnapTolerance = 0.005f;

        /// <summary>
        /// Only sets the Dragging flag; page tracking during a drag happens whatever the movement.
        /// </summary>
        [Tooltip("The delta movement that begins a drag")] [SerializeField]
        private float BeginDragDelta = 1f; // The minimum change needed before a drag will be considered to have started

        [Tooltip("The game object that contains toggles which suggest pagination. (optional)")] [SerializeField]
        private GameObject Pagination;

        [Tooltip("The game object that moves the list to the previous button. (optional)")] [SerializeField]
        private GameObject PreviousPageButton;

        [Tooltip("The game object that moves the list to the next button. (optional)")] [SerializeField]
        private GameObject NextPageButton;

        /// <summary>
        /// True snaps through normalizedPosition in one step; false goes through SetPage and the
        /// slide coroutine.
        /// </summary>
        [Tooltip("When reseting page use instant otherwise scroll")] [SerializeField]
        private bool InstantPageReset = true;

        // Normal scrolling optionality

        [Tooltip("Use the centre item as the selected one")] [SerializeField]
        private bool ScrollToCentre;

        /* For centring */
        [SerializeField] private GridLayoutGroup gridLayout;

        [Tooltip("Centre each page to the visible scroll rect")] [SerializeField]
        private bool CentrePagesToLayout;

        /// <summary>
        /// When true, the first ResetPages after PageCount is uncalculated deactivates and
        /// reactivates this object once.
        /// </summary>
        public bool EnableResetPageObject = true;

        public readonly Bindable<int> CurrentPage = new Bindable<int>();
        private RectTransform rectTransform;
        private RectTransform pagesRect;

        private Transform pagesContainer;
        /// <summary>
        /// Content local positions, one per page, with index 0 at the top. They are built by
        /// SetupPagePositions and read by every page lookup.
        /// </summary>
        private List<Vector3> pagePositions = new List<Vector3>();
        /// <summary>
        /// Content offsetMin.y captured while scrolled to the top; CurrentPageFraction divides by
        /// it.
        /// </summary>
        private int containerSize;
        /// <summary>
        /// Set by SetDirty and OnEnable, and consumed by the next Update, which calls ResetPages.
        /// </summary>
        private bool dirty;
        private int startingPage;

        private ScrollRect scrollRect;
        /// <summary>
        /// Vertical pointer movement accumulated since the drag began.
        /// </summary>
        private float DragDelta;
        /// <summary>
        /// Update moves the content toward lerpTarget only while lerping is true.
        /// </summary>
        private Vector3 lerpTarget;
        private bool lerping;
        /// <summary>
        /// While true, ChangePage skips the buttons and the event. SetPage sets it, and it is
        /// cleared when the Update lerp arrives.
        /// </summary>
        private bool settingPageManually;
        /// <summary>
        /// A slide requested while inactive is stored here and started by OnEnable with
        /// pendingSlideIndex.
        /// </summary>
        private bool willStartCoroutine;
        private int pendingSlideIndex = invalidIndex;

        public delegate void OnPageChangedDelegate(int pageIndex);

        public event OnPageChangedDelegate OnPageChanged;
        /// <summary>
        /// Starts at invalidIndex from Awake, so the first ResetPages also builds page positions.
        /// </summary>
        public int PageCount { get; private set; }

        public int StartingPage
        {
            get => startingPage;

            set
            {
                if (startingPage != value)
                {
                    startingPage = value;
                }
            }
        }

        public bool Dragging { get; private set; }


        /// <summary>
        /// Caches the ScrollRect, its content and this RectTransform. Every other method assumes
        /// these are set.
        /// </summary>
        private void Awake()
        {
            scrollRect = gameObject.GetComponent<ScrollRect>();
            pagesContainer = scrollRect.content;
            pagesRect = pagesContainer.gameObject.GetComponent<RectTransform>();

            rectTransform = GetComponent<RectTransform>();

            lerping = false;
            PageCount = invalidIndex;
        }

        private void OnEnable()
        {
            if (ScrollToCentre && gridLayout != null)
            {
                // Pads the grid so the first and last cells can sit in the middle of the view:
                // height 600 and cell 100 give 250 top and bottom.
                gridLayout.padding.top = (int)(rectTransform.rect.height / 2f - gridLayout.cellSize.y / 2f);
                gridLayout.padding.bottom = gridLayout.padding.top;
            }

            // We might need to align the page if the visibility of the object changes (say if the number of buttons above it change)
            SetDirty();

            // Starts a slide that was requested while the object was inactive, using the index
            // saved by UpdateScrollPosition.
            if (willStartCoroutine)
            {
                StartCoroutine(UpdateScrollPositionSlide(pendingSlideIndex));
                willStartCoroutine = false;
            }
        }

        public void SetDirty()
        {
            dirty = true;
        }

        public void ResetPages(bool pageCountChanged = false)
        {
            // Both flags are read before PageCount is overwritten below; shouldReenableGameObject
            // can only be true on the first calculation.
            bool countNotCalced = PageCount == invalidIndex;
            bool shouldReenableGameObject = EnableResetPageObject && countNotCalced;

            PageCount = CalculatePageCount();

            if (countNotCalced || pageCountChanged)
            {
                // Positions are rebuilt only on the first run or when the count changed; otherwise
                // the existing list is reused.
                SetupPagePositions();

                // if the page count changed then the starting page index may be out of range and hence wrong, so always start at 0
                if (pageCountChanged)
                {
                    // Resetting to 0 avoids a stored page past the new end, for example page 4
                    // after the count drops to 3.
                    startingPage = 0;
                }
            }

            // Snap to the starting page instantly
            if (InstantPageReset)
            {
                SnapToStartingPage();
            }
            else
            {
                SetPage(startingPage);
            }

            // We may need to refresh the object if the variable is set
            if (shouldReenableGameObject)
            {
                // The deactivation runs OnDisable, which stores the current page into
                // startingPage. The reactivation runs OnEnable, which marks dirty again, so the
                // next Update resets once more, this time without this toggle because PageCount is
                // now set.
                gameObject.SetActive(false);
                gameObject.SetActive(true);
            }
        }

        private void SetupPagePositions()
        {
            if (CentrePagesToLayout && PageCount > 0)
            {
                VerticalLayoutGroup layout = pagesContainer.GetComponent<VerticalLayoutGroup>();

                if (layout != null)
                {
                    // This limits paginatable objects to vertical layouts (intentionally)
                    RectTransform child = (RectTransform)pagesContainer.GetChild(0);
                    // Centres the first child in the view: view height 800 and child height 200
                    // give a top padding of 300. The bottom padding does the same for the last
                    // page.
                    layout.padding.top = (int)((rectTransform.rect.height - child.rect.height) * 0.5f);
                    RectTransform lastChild = (RectTransform)pagesContainer.GetChild(PageCount - 1);
                    layout.padding.bottom = (int)((rectTransform.rect.height - lastChild.rect.height) * 0.5f);
                    // Forces the layout now so the positions read below reflect the new padding.
                    layout.CalculateLayoutInputVertical();
                    layout.SetLayoutVertical();
                }
            }

            scrollRect.velocity = Vector2.zero;
            // Stopping inertia and moving to the top makes the content's current local position
            // the position of page 0.
            scrollRect.normalizedPosition =
                new Vector2(scrollRect.normalizedPosition.x,
                    1); // Ensure the scroll is set at the top page position before calculating the size and positions

            // Taken after the move to the top, so it is the reference that CurrentPageFraction
            // measures against.
            containerSize = (int)(pagesRect.offsetMin.y);

            Vector3 currentPos = pagesContainer.localPosition;

            pagePositions.Clear();

            if (PageCount > 0)
            {
                // Each page's position adds the heights of the pages before it: heights 200 and
                // 300 put page 1 at y+200 and page 2 at y+500.
                for (int i = 0; i < PageCount; i++)
                {
                    RectTransform child = (RectTransform)pagesContainer.GetChild(i);
                    pagePositions.Add(currentPos);
                    currentPos.y += child.rect.height;
                }
            }
        }

        /// <summary>
        /// Because startingPage is saved here, the next ResetPages returns to the page last shown.
        /// </summary>
        private void OnDisable()
        {
            // Set startingPage when panel closes so that it remembers the last page
            startingPage = CalculateCurrentPage();
        }

        public void Update()
        {
            // We want to either re-calculate the page count and size if the page had dirty flagged or if it was just found to be different this frame
            var newPageCount = PageCount != invalidIndex && PageCount != CalculatePageCount();
            if (dirty || newPageCount)
            {
                ResetPages(newPageCount);
                dirty = false;
            }

            if (lerping) // If attempting to align with current page
            {
                // The page is read before the move so a boundary crossed during this frame's lerp
                // can be reported.
                int page = CalculateCurrentPage();
                // The factor is SnapSpeed * deltaTime: 7.5 at 60 fps is 0.125, so each frame
                // covers about an eighth of the remaining distance.
                pagesContainer.localPosition = Vector3.Lerp(pagesContainer.localPosition, lerpTarget,
                    SnapSpeed * Time.deltaTime);

                // If we have lerped close enough to the target then stop lerping
                if ((pagesContainer.localPosition - lerpTarget).sqrMagnitude < SnapTolerance * SnapTolerance)
                {
                    pagesContainer.localPosition = lerpTarget;
                    lerping = false;
                    // Clearing this lets ChangePage update the buttons and raise the event again.
                    settingPageManually = false;
                }


                int newPage = CalculateCurrentPage();
                if (page != newPage)
                {
                    ChangePage(newPage);
                }
            }
        }

        public bool CanScroll
        {
            // Enables or disables the whole ScrollRect, not only paging.
            get => scrollRect.enabled;
            set => scrollRect.enabled = value;
        }

        public void NextPage()
        {
            // Starts from the nearest page. On the last page nothing happens; otherwise Update
            // performs the move through the lerp.
            int page = CalculateCurrentPage();
            if (page < PageCount - 1)
            {
                lerping = true;
                lerpTarget = pagePositions[page + 1];
                ChangePage(page + 1);
            }
        }


        public void PreviousPage()
        {
            int page = CalculateCurrentPage();
            if (page > 0)
            {
                lerping = true;
                lerpTarget = pagePositions[page - 1];
                ChangePage(page - 1);
            }
        }

        /// <summary>
        /// Only records the page; nothing moves until the next ResetPages or snap uses
        /// startingPage.
        /// </summary>
        public void SetStartingPage(int page)
        {
            CurrentPage.Value = page;
            startingPage = page;
        }

        private void SnapToStartingPage()
        {
            if (scrollRect != null)
            {
                Vector2 pos = new Vector2(scrollRect.normalizedPosition.x, 1);
                if (PageCount > 1)
                {
                    // Normalized y of 1 is the top, so page k of N maps to 1 - k/(N-1): page 2 of
                    // 5 gives 0.5. With one page, the view stays at the top.
                    pos.y -= (float)startingPage / (PageCount - 1);
                }

                scrollRect.normalizedPosition = pos;
                ChangePage(startingPage);
            }
        }


        private Vector3 FindClosestFrom(Vector3 start, List<Vector3> positions)
        {
            // Returns the stored page position nearest to start by squared distance, or zero when
            // no pages exist.
            Vector3 closest = Vector3.zero;
            var distance = float.PositiveInfinity;

            foreach (Vector3 position in pagePositions)
            {
                float testDist = Vector3.SqrMagnitude(position - start);
                if (testDist < distance)
                {
                    distance = testDist;
                    closest = position;
                }
            }

            return closest;
        }

        // Finds the fractional page the container is on
        private float CurrentPageFraction()
        {
            float scrollOffsetY = pagesContainer.gameObject.GetComponent<RectTransform>().offsetMin.y;

            // Apply half the padding offset
            scrollOffsetY -= 0.5f * containerSize / (float)PageCount;

            // With containerSize 1000, 4 pages and offset 1000: 1000 - 125 = 875, then (1 - 0.875)
            // * 4 = 0.5. The result is clamped to 0..PageCount-1.
            var currPage = Mathf.Clamp((1f - (scrollOffsetY / (float)containerSize)) * PageCount, 0,
                PageCount - 1);
            return currPage;
        }

        private int CalculatePageCount()
        {
            // Counts only children active in the hierarchy; while this object is inactive, every
            // child reads inactive and the count is 0.
            int childCount = pagesContainer.childCount;

            int calcPageCount = 0;

            // count active children only
            for (int i = 0; i < childCount; i++)
            {
                if (pagesContainer.GetChild(i).gameObject.activeInHierarchy)
                {
                    calcPageCount++;
                }
            }

            return calcPageCount;
        }

        private int CalculateCurrentPage()
        {
            // Compares only the y axis with each stored page position and returns the nearest
            // index, or 0 when the list is empty.
            float y = pagesContainer.localPosition.y;
            float distance = float.PositiveInfinity;
            int position = 0;
            for (int i = 0; i < pagePositions.Count; i++)
            {
                float testDist = Mathf.Abs(pagePositions[i].y - y);
                if (testDist < distance)
                {
                    distance = testDist;
                    position = i;
                }
            }

            return position;
        }

        public void SetPage(int pageIndex)
        {
            // ChangePage runs with the flag cleared, so the buttons and event reflect the
            // requested page. Setting it afterwards makes ChangePage calls during the slide skip
            // them until the lerp settles.
            settingPageManually = false;
            ChangePage(pageIndex);
            UpdateScrollPosition(pageIndex);
            settingPageManually = true;
        }


        private void ChangePage(int currentPage)
        {
            CurrentPage.Value = currentPage;

            if (Pagination)
            {
                for (int i = 0; i < PageCount; i++)
                {

                    // Expects Pagination to have at least PageCount children, each with a Toggle,
                    // in page order.
                    Toggle toggle = Pagination.transform.GetChild(i).GetComponent<Toggle>();

                    toggle.isOn = currentPage == i;
                }
            }

            if (!settingPageManually)
            {
                if (PreviousPageButton)
                {
                    PreviousPageButton.SetActive(currentPage > 0);
                }

                if (NextPageButton)
                {
                    NextPageButton.SetActive(currentPage < PageCount - 1);
                }

                // The event fires only when a handler is attached and the page is not above
                // PageCount.
                if (OnPageChanged != null && currentPage <= PageCount)
                {
                    OnPageChanged(currentPage);
                }
            }
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            // Stops the Update lerp so it does not pull against the drag.
            lerping = false;

            DragDelta = eventData.delta.y;
        }

        public void OnDrag(PointerEventData eventData)
        {
            DragDelta += eventData.delta.y;

            if (Mathf.Abs(DragDelta) >= BeginDragDelta)
            {
                Dragging = true;
            }

            // Reports a page change as soon as the content sits nearest a different page during
            // the drag.
            int oldPage = (int)CurrentPage;
            int newPage = CalculateCurrentPage();
            if (newPage != oldPage)
            {
                ChangePage(newPage);
            }
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            Dragging = false;

            if (EnableScroll)
            {
                // Without an index, the slide settles on whichever page is nearest once inertia
                // slows.
                UpdateScrollPosition();
            }
            else
            {
                // With scrolling off, the last pointer movement decides the target page.
                UpdateLerpTarget(eventData.delta.y);
            }
        }

        private void UpdateScrollPosition(int index = invalidIndex)
        {
            // Unity cannot start a coroutine on an inactive object, so the request is deferred to
            // OnEnable.
            if (gameObject.activeInHierarchy)
            {
                StartCoroutine(UpdateScrollPositionSlide(index));
            }
            else
            {
                // We set this so the scroll position can start after the panel reopens (which it will quickly) rather than staying shut
                willStartCoroutine = true;
                pendingSlideIndex = index;
            }
        }

        /// <summary>
        /// The first loop only measures: each frame it records how far the ScrollRect's own inertia
        /// moved the content, and keeps waiting while that exceeds MaxScrollSpeed. If the last
        /// movement is still above MinScrollSpeed, the second loop pushes the content toward the
        /// nearest page by that same distance per frame while the would-be lerp step exceeds
        /// MaxScrollSpeed. The Update lerp then finishes the alignment.
        /// </summary>
        private IEnumerator UpdateScrollPositionSlide(int index = invalidIndex)
        {
            if (PageCount <= 0)
            {
                yield break;
            }

            bool sliding = true;
            float slideDelta = 0f;
            float lerpDelta = 0f;

            Vector3 slidePosition = pagesContainer == null ? Vector3.zero : pagesContainer.localPosition;

            // Keeps the Update lerp from moving the content while the coroutine is measuring.
            lerping = false;
            while (sliding)
            {
                if (index == invalidIndex)
                {
                    lerpTarget = FindClosestFrom(pagesContainer.localPosition, pagePositions);
                }
                else
                {
                    lerpTarget = pagePositions[index];
                }

                var lerpPosition =
                    Vector3.Lerp(pagesContainer.localPosition, lerpTarget, SnapSpeed * Time.deltaTime);


                lerpDelta = lerpPosition.y - pagesContainer.localPosition.y;

                slideDelta = pagesContainer.localPosition.y - slidePosition.y;
                slidePosition = pagesContainer.localPosition;

                // keep at speed until within set range of max speed
                sliding = Mathf.Abs(slideDelta) > MaxScrollSpeed;

                yield return null;
            }

            if (Mathf.Abs(slideDelta) > MinScrollSpeed) // allow for nearly
            {
                while (Mathf.Abs(lerpDelta) > MaxScrollSpeed)
                {
                    lerpTarget = FindClosestFrom(pagesContainer.localPosition, pagePositions);

                    var lerpPosition = Vector3.Lerp(pagesContainer.localPosition, lerpTarget, SnapSpeed * Time.deltaTime);
                    lerpDelta = lerpPosition.y - pagesContainer.localPosition.y;

                    // The step size is the last inertia movement, for example 15 units each frame,
                    // in the direction of the nearest page.
                    pagesContainer.localPosition = pagesContainer.localPosition + new Vector3(0f,
                        Mathf.Sign(lerpDelta) * Mathf.Abs(slideDelta), 0f);

                    yield return null;
                }
            }

            lerping = true;
        }

        private void UpdateLerpTarget(float deltaHeight)
        {
            // Converts the last pointer movement to a fraction of screen height: 30 pixels on a
            // 1080 screen gives about 0.028, which exceeds the default 0.02.
            var page = deltaHeight / Screen.height;

            if (Mathf.Abs(page) > PageChangeDelta)
            {
                var position = CurrentPageFraction();

                // Moving up with the fractional part at 0.5 or more and pages remaining targets
                // the next index. Moving down with the fraction at 0.5 or less and position above
                // 1 targets the previous index. Anything else snaps to the nearest page.
                if (page > 0 && position % 1f >= 0.5f && position < PageCount - 1)
                {
                    lerpTarget = pagePositions[(int)position + 1];
                }
                else if (page < 0 && position % 1f <= 0.5f && position > 1)
                {
                    lerpTarget = pagePositions[(int)position - 1];
                }
                else
                {
                    lerpTarget = FindClosestFrom(pagesContainer.localPosition, pagePositions);
                }
            }
            else
            {
                lerpTarget = FindClosestFrom(pagesContainer.localPosition, pagePositions);
            }

            lerping = true;
        }
    }
}
